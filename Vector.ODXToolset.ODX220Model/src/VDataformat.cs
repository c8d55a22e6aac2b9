/*
 * Stores which flash data format applies, as an enum choice plus an optional free-text user
 * selection whose presence is tracked by null.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DATAFORMAT.
    /// </summary>
    public class VDataformat : VOdxElement
    {
        protected VDataformatSelection mSelection;
        protected string mUserSelection;

        public VDataformat(VOdxElement iParent)
            : base(iParent)
        {
            // New instances start as INTEL_HEX_DATAFORMAT, so a format is always set even when
            // none is assigned later.
            mSelection = VDataformatSelection.INTEL_HEX_DATAFORMAT;
        }

        public VDataformatSelection GetSelection() { return mSelection; }
        public void SetSelection(VDataformatSelection iSelection) { mSelection = iSelection; }

        public string GetUserSelection() { return mUserSelection; }
        public void SetUserSelection(string iUserSelection) { mUserSelection = iUserSelection; }
        /// <summary>
        /// Presence is judged only by null, and ResetUserSelection sets the value back to null.
        /// Neither call changes the enum selection.
        /// </summary>
        public bool HasUserSelection() { return mUserSelection != null; }
        public void ResetUserSelection() { mUserSelection = null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDataformat(this); }
    }
}
