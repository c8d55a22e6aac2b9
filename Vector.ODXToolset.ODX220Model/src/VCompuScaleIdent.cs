namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Base of the compu scale: the element type a compu scale list is counted by.
    /// </summary>
    public abstract class VCompuScaleIdent : VOdxElement
    {
        public VCompuScaleIdent(VOdxElement iParent)
            : base(iParent)
        {
        }
    }
}
