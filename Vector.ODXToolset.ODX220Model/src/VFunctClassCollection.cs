namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FUNCT-CLASS elements; elements added take the list as parent.
    /// </summary>
    public class VFunctClassCollection : VOdxElementCollection<VFunctClass>
    {
        public VFunctClassCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctClassCollection(this); }
    }
}
