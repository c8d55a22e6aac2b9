namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of IDtcProxy choices; elements added take the list as parent.
    /// </summary>
    public class VDtcProxyCollection : VOdxElementCollection<IDtcProxy>
    {
        public VDtcProxyCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDtcProxyCollection(this); }
    }
}
