namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of IRowWrapper choices; elements added take the list as parent.
    /// </summary>
    public class VRowWrapperCollection : VOdxElementCollection<IRowWrapper>
    {
        public VRowWrapperCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitRowWrapperCollection(this); }
    }
}
