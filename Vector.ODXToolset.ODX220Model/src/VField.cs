/*
 * Abstract base for FIELD data objects. It adds a choice between a basic structure link and an
 * environment data description link, plus a visibility flag. VEnvDataDescLink is one type that
 * fits the choice, because it implements the choice interface.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for abstract element FIELD.
    /// </summary>
    public abstract class VField : VComplexDop
    {
        protected IBasicStructureLinkEnvDataDescLinkChoice mBasicStructureLinkEnvDataDescLinkChoice;
        protected bool mIsVisible;

        public VField(VOdxElement iParent)
            : base(iParent)
        {
            // New fields start visible; only the IsVisible(bool) overload changes that.
            mIsVisible = true;
        }

        public IBasicStructureLinkEnvDataDescLinkChoice GetBasicStructureLinkEnvDataDescLinkChoice() { return mBasicStructureLinkEnvDataDescLinkChoice; }
        public void SetBasicStructureLinkEnvDataDescLinkChoice(IBasicStructureLinkEnvDataDescLinkChoice iBasicStructureLinkEnvDataDescLinkChoice) { mBasicStructureLinkEnvDataDescLinkChoice = iBasicStructureLinkEnvDataDescLinkChoice; }

        public bool IsVisible() { return mIsVisible; }
        public void IsVisible(bool iVisible) { mIsVisible = iVisible; }

        /// <summary>
        /// Only the link choice goes through CloneChild; the visibility flag is a plain value and
        /// is not touched here.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mBasicStructureLinkEnvDataDescLinkChoice = CloneChild(mBasicStructureLinkEnvDataDescLinkChoice);
        }
    }
}
