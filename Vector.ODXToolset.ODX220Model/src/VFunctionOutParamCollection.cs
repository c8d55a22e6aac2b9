namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FUNCTION-OUT-PARAM elements; elements added take the list as parent.
    /// </summary>
    public class VFunctionOutParamCollection : VOdxElementCollection<VFunctionOutParam>
    {
        public VFunctionOutParamCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionOutParamCollection(this); }
    }
}
