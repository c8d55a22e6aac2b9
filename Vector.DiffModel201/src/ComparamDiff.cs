/*
 * Represents the comparison of two comparam elements on top of QualifiedDiff, keeping both sides
 * in that base class's mLeft and mRight fields. Accept either passes this diff node to a diff
 * visitor, or passes one comparam to an element visitor, with the side picked by Result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for comparam
    /// </summary>
    public class ComparamDiff : QualifiedDiff, IDiffElement
    {
        public new VComparam Left
        {
            get { return mLeft as VComparam; }
            set { mLeft = value; }
        }

        public new VComparam Right
        {
            get { return mRight as VComparam; }
            set { mRight = value; }
        }

        /// <summary>
        /// Both sides go unchanged to QualifiedDiff, which stores them and the result.
        /// </summary>
        public ComparamDiff(VComparam left, VComparam right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ComparamDiff(VComparam left, VComparam right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ComparamDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComparam(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // For example, a Changed diff visits Left here, so the element visitor sees the older
            // element, not the newer one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitComparam(Right);
            }
            else
            {
                visitor.VisitComparam(Left);
            }
        }
    }
}
