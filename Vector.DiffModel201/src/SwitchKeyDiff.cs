/*
 * Keeps a left and a right switch key with the DiffResult of comparing them, directly on the
 * element diff base. Left and Right recast the base fields to VSwitchKey. Accept lets a diff-model
 * visitor see this diff, or lets an element visitor see one key picked by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for switch key
    /// </summary>
    public class SwitchKeyDiff : OdxElementDiff, IDiffElement
    {
        public new VSwitchKey Left
        {
            // Returns null if the stored left is not a VSwitchKey.
            get { return mLeft as VSwitchKey; }
            set { mLeft = value; }
        }

        public new VSwitchKey Right
        {
            get { return mRight as VSwitchKey; }
            set { mRight = value; }
        }

        public SwitchKeyDiff(VSwitchKey left, VSwitchKey right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SwitchKeyDiff(VSwitchKey left, VSwitchKey right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SwitchKeyDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSwitchKey(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitSwitchKey(Right);
            }
            else
            {
                visitor.VisitSwitchKey(Left);
            }
        }
    }
}
