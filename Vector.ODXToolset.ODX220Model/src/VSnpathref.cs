namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SNPATHREF.
    /// </summary>
    public class VSnpathref : VOdxElement
    {
        public VSnpathref(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSnpathref(this); }
    }
}
