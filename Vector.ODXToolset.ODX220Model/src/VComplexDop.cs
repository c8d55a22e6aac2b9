namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element COMPLEX-DOP.
    /// </summary>
    public abstract class VComplexDop : VDopBase
    {
        public VComplexDop(VOdxElement iParent)
            : base(iParent)
        {
        }
    }
}
