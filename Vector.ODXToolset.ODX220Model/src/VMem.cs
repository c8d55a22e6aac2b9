namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element MEM.
    /// </summary>
    public class VMem : VOdxElement
    {
        public VMem(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMem(this); }
    }
}
