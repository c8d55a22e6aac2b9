namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of SCALE-CONSTR elements; elements added take the list as parent.
    /// </summary>
    public class VScaleConstrCollection : VOdxElementCollection<VScaleConstr>
    {
        public VScaleConstrCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitScaleConstrCollection(this); }
    }
}
