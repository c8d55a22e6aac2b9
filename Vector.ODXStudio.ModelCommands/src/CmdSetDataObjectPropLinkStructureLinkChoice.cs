using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// The command of setting LinkChoice of DataObjectPropLink
    /// </summary>
    public class CmdSetDataObjectPropLinkStructureLinkChoice : Command
    {
        #region Nested Types

        #region Op_Data

        /// <summary>
        ///     The old LinkChioce of DataObjectPropLink.
        /// </summary>
        private IDataObjectPropLinkStructureLinkChoice mOldLinkChoice;

        /// <summary>
        ///     The new LinkChioce of DataObjectPropLink.
        /// </summary>
        private readonly IDataObjectPropLinkStructureLinkChoice mNewLinkChoice;
        #endregion

        #region Op_Code

        #region Op_Parent

        /// <summary>
        ///     The table row element.
        /// </summary>
        private readonly VTableRow mParent;
        #endregion

        #endregion

        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="iParent">The table row element.</param>
        /// <param name="iNewLinkChoice">The new LinkChioce of DataObjectPropLink.</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetDataObjectPropLinkStructureLinkChoice(VTableRow iParent, IDataObjectPropLinkStructureLinkChoice iNewLinkChoice, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewLinkChoice = iNewLinkChoice;
            // The comment is always empty, so building it here, before Execute, changes nothing.
            InitializeComment();
        }

        #endregion

        #region Inst_Op

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // The current link choice is kept so Undo can put it back; it may be null.
            mOldLinkChoice = mParent.GetDataObjectPropLinkStructureLinkChoice();
            mParent.SetDataObjectPropLinkStructureLinkChoice(mNewLinkChoice);
            return true;
        }

        /// <summary>
        /// Undo does not check for null the way Execute does, so it relies on Execute having
        /// succeeded first.
        /// </summary>
        public override bool Undo()
        {
            mParent.SetDataObjectPropLinkStructureLinkChoice(mOldLinkChoice);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of DataObjectPropLinkStructureLinkChoice";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
        #endregion
    }
}
