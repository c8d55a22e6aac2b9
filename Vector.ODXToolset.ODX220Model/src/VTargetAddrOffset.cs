namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element TARGET-ADDR-OFFSET.
    /// </summary>
    public abstract class VTargetAddrOffset : VOdxElement
    {
        public VTargetAddrOffset(VOdxElement iParent)
            : base(iParent)
        {
        }
    }
}
