/*
 * Pairs two extern flashdata elements with a DiffResult and hands either the pair or one element
 * to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for extern flashdata
    /// </summary>
    public class ExternFlashdataDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The as cast yields null when mLeft is unset or is not a VExternFlashdata; Right behaves
        /// the same with mRight.
        /// </summary>
        public new VExternFlashdata Left
        {
            get { return mLeft as VExternFlashdata; }
            set { mLeft = value; }
        }

        public new VExternFlashdata Right
        {
            get { return mRight as VExternFlashdata; }
            set { mRight = value; }
        }

        public ExternFlashdataDiff(VExternFlashdata left, VExternFlashdata right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ExternFlashdataDiff(VExternFlashdata left, VExternFlashdata right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains with null on both sides and an Unknown result.
        /// </summary>
        private ExternFlashdataDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitExternFlashdata(this);
        }

        /// <summary>
        /// Only an Added diff visits Right; every other result, Unknown included, visits Left,
        /// which is null for a diff built without a left element.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitExternFlashdata(Right);
            }
            else
            {
                visitor.VisitExternFlashdata(Left);
            }
        }
    }
}
