namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element STATE.
    /// </summary>
    public class VState : VQualified
    {
        public VState(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitState(this); }
    }
}
