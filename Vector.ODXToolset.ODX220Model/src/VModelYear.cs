namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element MODEL-YEAR.
    /// </summary>
    public class VModelYear : VInfoComponent
    {
        public VModelYear(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitModelYear(this); }
    }
}
