namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element OEM.
    /// </summary>
    public class VOem : VInfoComponent
    {
        public VOem(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitOem(this); }
    }
}
