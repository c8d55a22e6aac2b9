/*
 * A concrete configuration item for the configuration ID. It adds nothing to the base item except
 * calling its own visitor method.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element CONFIG-ID-ITEM.
    /// </summary>
    public class VConfigIdItem : VConfigItem
    {
        public VConfigIdItem(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitConfigIdItem(this); }
    }
}
