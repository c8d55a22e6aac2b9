/*
 * Keeps the left and right intern flashdata with their DiffResult on a QualifiedDiff base, reads
 * them back typed, and forwards itself or one side to the matching visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for intern flashdata
    /// </summary>
    public class InternFlashdataDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast returns null for an mLeft that is not a VInternFlashdata.
        /// </summary>
        public new VInternFlashdata Left
        {
            get { return mLeft as VInternFlashdata; }
            set { mLeft = value; }
        }

        public new VInternFlashdata Right
        {
            get { return mRight as VInternFlashdata; }
            set { mRight = value; }
        }

        public InternFlashdataDiff(VInternFlashdata left, VInternFlashdata right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The result defaults to DiffResult.Unknown.
        /// </summary>
        public InternFlashdataDiff(VInternFlashdata left, VInternFlashdata right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private InternFlashdataDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInternFlashdata(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added passes Right to the element visitor, and any other result passes Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitInternFlashdata(Right);
            }
            else
            {
                visitor.VisitInternFlashdata(Left);
            }
        }
    }
}
