namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ODX.
    /// </summary>
    public class VOdx : VOdxElement
    {
        public VOdx(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitOdx(this); }
    }
}
