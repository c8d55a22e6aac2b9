namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of PRE-CONDITION-STATE-REF elements; elements added take the list as parent.
    /// </summary>
    public class VPreConditionStateRefCollection : VOdxElementCollection<VPreConditionStateRef>
    {
        public VPreConditionStateRefCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPreConditionStateRefCollection(this); }
    }
}
