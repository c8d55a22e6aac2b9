/*
 * Configuration item that adds a sysparam string to its base, null until set and with no presence
 * flag or Reset, and dispatches itself to VisitSystemItem.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SYSTEM-ITEM.
    /// </summary>
    public class VSystemItem : VConfigItem
    {
        protected string mSysparam;

        public VSystemItem(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetSysparam() { return mSysparam; }
        public void SetSysparam(string iSysparam) { mSysparam = iSysparam; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSystemItem(this); }
    }
}
