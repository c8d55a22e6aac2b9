namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element OPTION-ITEM.
    /// </summary>
    public class VOptionItem : VConfigItem
    {
        protected string mPhysicalDefaultValue;

        public VOptionItem(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetPhysicalDefaultValue() { return mPhysicalDefaultValue; }
        public void SetPhysicalDefaultValue(string iPhysicalDefaultValue) { mPhysicalDefaultValue = iPhysicalDefaultValue; }
        public bool HasPhysicalDefaultValue() { return mPhysicalDefaultValue != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitOptionItem(this); }
    }
}
