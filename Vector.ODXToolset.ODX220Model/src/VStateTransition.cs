/*
 * Transition of a state chart, stored as short-name links to a source state and a target state
 * plus an external access method, all null until set. It holds links rather than state objects.
 * Cloning runs the base step and then passes the access method, the source link and the target
 * link through CloneChild, in that order.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element STATE-TRANSITION.
    /// </summary>
    public class VStateTransition : VQualified
    {
        protected VExternalAccessMethod mExternalAccessMethod;
        protected VStateLink mSourceSnref;
        protected VStateLink mTargetSnref;

        public VStateTransition(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VExternalAccessMethod GetExternalAccessMethod() { return mExternalAccessMethod; }
        public void SetExternalAccessMethod(VExternalAccessMethod iExternalAccessMethod) { mExternalAccessMethod = iExternalAccessMethod; }

        public VStateLink GetSourceSnref() { return mSourceSnref; }
        public void SetSourceSnref(VStateLink iSourceSnref) { mSourceSnref = iSourceSnref; }

        public VStateLink GetTargetSnref() { return mTargetSnref; }
        public void SetTargetSnref(VStateLink iTargetSnref) { mTargetSnref = iTargetSnref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStateTransition(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mExternalAccessMethod = CloneChild(mExternalAccessMethod);
            mSourceSnref = CloneChild(mSourceSnref);
            mTargetSnref = CloneChild(mTargetSnref);
        }
    }
}
