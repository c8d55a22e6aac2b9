namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of STATE-TRANSITION elements; elements added take the list as parent.
    /// </summary>
    public class VStateTransitionCollection : VOdxElementCollection<VStateTransition>
    {
        public VStateTransitionCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitStateTransitionCollection(this); }
    }
}
