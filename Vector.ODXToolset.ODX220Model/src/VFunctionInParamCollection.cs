namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FUNCTION-IN-PARAM elements; elements added take the list as parent.
    /// </summary>
    public class VFunctionInParamCollection : VOdxElementCollection<VFunctionInParam>
    {
        public VFunctionInParamCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionInParamCollection(this); }
    }
}
