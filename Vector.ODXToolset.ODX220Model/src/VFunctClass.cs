namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element FUNCT-CLASS.
    /// </summary>
    public class VFunctClass : VQualified
    {
        public VFunctClass(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctClass(this); }
    }
}
