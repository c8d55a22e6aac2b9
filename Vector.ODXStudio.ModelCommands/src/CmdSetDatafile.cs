/*
 * Sets or clears the datafile of an extern flash data or a data record as an undoable command.
 * Execute saves the current datafile of either parent type before installing the new one, and
 * returns false for any other type. Undo puts the saved datafile back.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDatafile : Command
    {
        /// <summary>
        /// Execute sets this, and Undo writes it back, so Undo relies on Execute having run.
        /// </summary>
        private VDatafile mOldDatafile;

        private readonly VDatafile mNewDatafile;
        private readonly VQualified mParent;

        public CmdSetDatafile(VQualified iParent, VDatafile iNewDatafile, ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDatafile = iNewDatafile;
        }

        public override bool Execute()
        {
            if (mParent is VExternFlashdata)
            {
                mOldDatafile = ((VExternFlashdata)mParent).GetDatafile();
                ((VExternFlashdata)mParent).SetDatafile(mNewDatafile);
            }
            else if (mParent is VDataRecord)
            {
                mOldDatafile = ((VDataRecord)mParent).GetDatafile();
                ((VDataRecord)mParent).SetDatafile(mNewDatafile);
            }
            else return false;

            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VFlashdata)
                ((VExternFlashdata)mParent).SetDatafile(mOldDatafile);
            else if (mParent is VDataRecord)
                ((VDataRecord)mParent).SetDatafile(mOldDatafile);
            else return false;

            return true;
        }

        public override void InitializeCommandName()
        {
            // The name includes the parent's name from ModelHelpers.GetLongShortName; other parent
            // types get the generic name.
            if (mParent is VFlashdata)
                CommandName = "Setting of Extern Flashdata's '" + ModelHelpers.GetLongShortName(mParent) + "' Datafile";
            else if (mParent is VDataRecord)
                CommandName = "Setting of Data Record's '" + ModelHelpers.GetLongShortName(mParent) + "' Datafile";
            else 
                CommandName = "Setting of Datafile";
        }

        public override void InitializeComment()
        {
            // A null new datafile reads as a deletion. Otherwise the comment shows the base
            // members as 'old -> new', leaving the old side blank when there was none, for example
            // ' -> b.hex'.
            if (mNewDatafile == null) 
                Comment = "Delete Datafile";
            else
            {
                Comment = string.Empty;
                if (mOldDatafile != null) 
                    Comment += mOldDatafile.GetBaseMember();
                
                Comment += " -> ";
                Comment += mNewDatafile.GetBaseMember();
            }
        }
    }
}
