namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of STATE-TRANSITION-REF elements; elements added take the list as parent.
    /// </summary>
    public class VStateTransitionRefCollection : VOdxElementCollection<VStateTransitionRef>
    {
        public VStateTransitionRefCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStateTransitionRefCollection(this); }
    }
}
