namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of SUB-COMPONENT-PARAM-CONNECTOR elements; elements added take the list as parent.
    /// </summary>
    public class VSubComponentParamConnectorCollection : VOdxElementCollection<VSubComponentParamConnector>
    {
        public VSubComponentParamConnectorCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSubComponentParamConnectorCollection(this); }
    }
}
