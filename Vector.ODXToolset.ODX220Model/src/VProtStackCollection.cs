namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of PROT-STACK elements; elements added take the list as parent.
    /// </summary>
    public class VProtStackCollection : VOdxElementCollection<VProtStack>
    {
        public VProtStackCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitProtStackCollection(this); }
    }
}
