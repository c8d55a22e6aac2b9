/*
 * Holds a left and a right mem with their DiffResult, reads them back as VMem, and hands itself or
 * one side to the matching visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for mem
    /// </summary>
    public class MemDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The as-cast yields null for any other type in mLeft.
        /// </summary>
        public new VMem Left
        {
            get { return mLeft as VMem; }
            set { mLeft = value; }
        }

        public new VMem Right
        {
            get { return mRight as VMem; }
            set { mRight = value; }
        }

        public MemDiff(VMem left, VMem right, DiffResult result)
            : base(left, right, result)
        {
        }

        public MemDiff(VMem left, VMem right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private, and builds a diff with both sides null and an Unknown result.
        /// </summary>
        private MemDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMem(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added passes Right, and any other result passes Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitMem(Right);
            }
            else
            {
                visitor.VisitMem(Left);
            }
        }
    }
}
