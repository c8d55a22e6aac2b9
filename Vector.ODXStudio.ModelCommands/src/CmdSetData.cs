/*
 * Sets the data string of an intern flash data or a data record as an undoable command. Execute
 * handles only these two parent types: it saves the current data and writes the new string. Undo
 * writes the saved string back, and any other parent type makes both return false.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetData : Command
    {
        private string mOldData;

        private readonly string mNewData;
        private readonly VQualified mParent;

        public CmdSetData(VQualified iParent, string iNewData, ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewData = iNewData;
        }

        public override bool Execute()
        {
            if (mParent is VInternFlashdata)
            {
                mOldData = ((VInternFlashdata)mParent).GetData();
                ((VInternFlashdata)mParent).SetData(mNewData);
            }
            else if (mParent is VDataRecord)
            {
                mOldData = ((VDataRecord)mParent).GetData();
                ((VDataRecord)mParent).SetData(mNewData);
            }
            else return false;

            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VInternFlashdata)
                ((VInternFlashdata)mParent).SetData(mOldData);
            else if (mParent is VDataRecord)
                ((VDataRecord)mParent).SetData(mOldData);
            else return false;

            return true;
        }

        public override void InitializeCommandName()
        {
            // The name includes the parent's name as returned by ModelHelpers.GetLongShortName; a
            // parent that matches neither type gets the generic name.
            if (mParent is VFlashdata)
                CommandName = "Setting of Intern Flashdata's '" + ModelHelpers.GetLongShortName(mParent) + "' Data";
            else if (mParent is VDataRecord)
                CommandName = "Setting of Data Record's '" + ModelHelpers.GetLongShortName(mParent) + "' Data";
            else 
                CommandName = "Setting of Data";
        }

        public override void InitializeComment()
        {
            // The comment does not show the data itself. A null or empty new string reads as a
            // deletion, and anything else reads as new data.
            if (string.IsNullOrEmpty(mNewData))
                Comment = "Delete Data";
            else Comment = "Set new Data";
        }
    }
}
