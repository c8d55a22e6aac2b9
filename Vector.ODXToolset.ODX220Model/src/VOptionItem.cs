/*
 * Extends the config item with a physical default value and read and write audiences, each with a
 * Has check based on null.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element OPTION-ITEM.
    /// </summary>
    public class VOptionItem : VConfigItem
    {
        /// <summary>
        /// Held as text; an immutable string can be shared by the memberwise copy.
        /// </summary>
        protected string mPhysicalDefaultValue;
        protected VAudience mReadAudience;
        protected VAudience mWriteAudience;

        public VOptionItem(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetPhysicalDefaultValue() { return mPhysicalDefaultValue; }
        public void SetPhysicalDefaultValue(string iPhysicalDefaultValue) { mPhysicalDefaultValue = iPhysicalDefaultValue; }
        public bool HasPhysicalDefaultValue() { return mPhysicalDefaultValue != null; }

        public VAudience GetReadAudience() { return mReadAudience; }
        public void SetReadAudience(VAudience iReadAudience) { mReadAudience = iReadAudience; }
        public bool HasReadAudience() { return mReadAudience != null; }

        public VAudience GetWriteAudience() { return mWriteAudience; }
        /// <summary>
        /// Passing null to a setter makes the matching Has check return false again.
        /// </summary>
        public void SetWriteAudience(VAudience iWriteAudience) { mWriteAudience = iWriteAudience; }
        public bool HasWriteAudience() { return mWriteAudience != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitOptionItem(this); }

        internal override void CloneChildren()
        {
            // Lets VConfigItem and its bases handle their children first; each audience that is a
            // VOdxElement is then copied with this clone as parent, and a null audience stays
            // null.
            base.CloneChildren();
            mReadAudience = CloneChild(mReadAudience);
            mWriteAudience = CloneChild(mWriteAudience);
        }
    }
}
