/*
 * Changes the data format of a flash data or a data record as an undoable command. For flash data
 * the selection lives on a separate dataformat object, which also carries a user selection string
 * that is saved, set or reset together with the selection. For a data record the selection is read
 * and written on the record itself. Any other parent type makes Execute and Undo return false, and
 * the comment names the old and new formats.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDataformatSelection : Command
    {
        private VDataformatSelection mOldDataformatSelection;
        private readonly VDataformatSelection mNewDataformatSelection;
        /// <summary>
        /// Holds the user selection only when the old format was user defined; otherwise it is
        /// null.
        /// </summary>
        private string mOldUserSelection;
        private readonly VQualified mParent;

        public CmdSetDataformatSelection(VQualified iParent, VDataformatSelection iNewDataformatSelection, ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDataformatSelection = iNewDataformatSelection;
        }
        
        public override bool Execute()
        {
            if (mParent is VFlashdata)
            {
                mOldDataformatSelection = ((VFlashdata)mParent).GetDataformat().GetSelection();

                // This is cleared on each Execute so that a value from an earlier run is not
                // restored for a format that was not user defined.
                mOldUserSelection = null;
                if (mOldDataformatSelection.Equals(VDataformatSelection.USER_DEFINED_DATAFORMAT))
                    mOldUserSelection = ((VFlashdata)mParent).GetDataformat().GetUserSelection();

                ((VFlashdata)mParent).GetDataformat().SetSelection(mNewDataformatSelection);

                // Switching to a user-defined format stores the fixed text 'user_selection'; any
                // other format has its user selection reset.
                if (mNewDataformatSelection.Equals(VDataformatSelection.USER_DEFINED_DATAFORMAT))
                    ((VFlashdata)mParent).GetDataformat().SetUserSelection("user_selection");
                else ((VFlashdata)mParent).GetDataformat().ResetUserSelection();
            }
            else if (mParent is VDataRecord)
            {
                mOldDataformatSelection = ((VDataRecord)mParent).GetDataformat();
                ((VDataRecord)mParent).SetDataformat(mNewDataformatSelection);
            }
            else return false;
            
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VFlashdata)
            {
                ((VFlashdata)mParent).GetDataformat().SetSelection(mOldDataformatSelection);

                // Undo mirrors Execute: a user-defined old format gets its saved user selection
                // back, and any other format has the user selection reset.
                if (mOldDataformatSelection.Equals(VDataformatSelection.USER_DEFINED_DATAFORMAT))
                    ((VFlashdata)mParent).GetDataformat().SetUserSelection(mOldUserSelection);
                else ((VFlashdata)mParent).GetDataformat().ResetUserSelection();
            }
            else if (mParent is VDataRecord)
                ((VDataRecord)mParent).SetDataformat(mOldDataformatSelection);
            else return false;

            return true;
        }

        public override void InitializeCommandName()
        {
            // The name includes the parent's name from ModelHelpers.GetLongShortName.
            if (mParent is VFlashdata)
                CommandName = "Changing of Flashdata's '" + ModelHelpers.GetLongShortName(mParent) + "' Dataformat";
            else if (mParent is VDataRecord)
                CommandName = "Changing of Data Record's '" + ModelHelpers.GetLongShortName(mParent) + "' Dataformat";
            else
                CommandName = "Changing of Dataformat";
        }

        public override void InitializeComment()
        {
            // The comment starts with a space, and any selection other than the three named ones
            // is shown as 'Binary'. For example, changing from Intel-Hex to user defined gives '
            // Intel-Hex -> User defined'.
            Comment = " ";
            switch (mOldDataformatSelection)
            {
                case VDataformatSelection.INTEL_HEX_DATAFORMAT:
                    Comment += "Intel-Hex";
                    break;

                case VDataformatSelection.MOTOROLA_S_DATAFORMAT:
                    Comment += "Motorola-S";
                    break;

                case VDataformatSelection.USER_DEFINED_DATAFORMAT:
                    Comment += "User defined";
                    break;

                default:
                    Comment += "Binary";
                    break;
            }
            
            Comment += " -> ";

            switch (mNewDataformatSelection)
            {
                case VDataformatSelection.INTEL_HEX_DATAFORMAT:
                    Comment += "Intel-Hex";
                    break;

                case VDataformatSelection.MOTOROLA_S_DATAFORMAT:
                    Comment += "Motorola-S";
                    break;

                case VDataformatSelection.USER_DEFINED_DATAFORMAT:
                    Comment += "User defined";
                    break;

                default:
                    Comment += "Binary";
                    break;
            }
        }
    }
}
