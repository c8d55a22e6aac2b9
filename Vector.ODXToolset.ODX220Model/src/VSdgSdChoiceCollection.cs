namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of ISdgSdChoice choices; elements added take the list as parent.
    /// </summary>
    public class VSdgSdChoiceCollection : VOdxElementCollection<ISdgSdChoice>
    {
        public VSdgSdChoiceCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSdgSdChoiceCollection(this); }
    }
}
