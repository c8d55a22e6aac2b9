/*
 * Holds one left and one right out param if link plus their DiffResult, and gives typed access to
 * both sides over the base fields. For the in/out param if choice it acts as the out branch.
 * IsOutParamIfSnref is true and GetAsOutParamIfSnref returns this, while the in branch reports
 * false and null. Callers can therefore test before taking a typed diff. Two Accept overloads send
 * either the diff itself or one compared link to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for out param if link
    /// </summary>
    public class OutParamIfLinkDiff : OdxElementDiff, IInParamIfSnrefOutParamIfSnrefChoiceDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left with new, so code holding this object as OdxElementDiff reaches the
        /// base property instead. The getter uses as and yields null when the stored object is of
        /// another type.
        /// </summary>
        public new VOutParamIfLink Left
        {
            get { return mLeft as VOutParamIfLink; }
            set { mLeft = value; }
        }

        public new VOutParamIfLink Right
        {
            get { return mRight as VOutParamIfLink; }
            set { mRight = value; }
        }

        public OutParamIfLinkDiff(VOutParamIfLink left, VOutParamIfLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public OutParamIfLinkDiff(VOutParamIfLink left, VOutParamIfLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Builds an empty diff with both sides null and an Unknown result.
        /// </summary>
        private OutParamIfLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitOutParamIfLink(this);
        }

        /// <summary>
        /// Passes Right only when Result is Added. Every other result, Unknown included, passes
        /// Left, which is null if the diff was built with a null left side.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitOutParamIfLink(Right);
            }
            else
            {
                visitor.VisitOutParamIfLink(Left);
            }
        }

        public bool IsInParamIfSnref()
        {
            return false;
        }

        public InParamIfLinkDiff GetAsInParamIfSnref()
        {
            return null;
        }

        public bool IsOutParamIfSnref()
        {
            return true;
        }

        public OutParamIfLinkDiff GetAsOutParamIfSnref()
        {
            return this;
        }
    }
}
