namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of LINKED-DTC-DOP elements; elements added take the list as parent.
    /// </summary>
    public class VLinkedDtcDopCollection : VOdxElementCollection<VLinkedDtcDop>
    {
        public VLinkedDtcDopCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitLinkedDtcDopCollection(this); }
    }
}
