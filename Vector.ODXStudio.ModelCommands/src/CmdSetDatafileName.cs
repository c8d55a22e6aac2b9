/*
 * Renames a datafile as an undoable command, where the name is the datafile's base member. Execute
 * records the current name before setting the new one, and Undo sets the recorded name back. Both
 * return false when no datafile was given.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDatafileName : Command
    {
        private string mOldDatafileName;

        private readonly string mNewDatafileName;
        private readonly VDatafile mDatafile;

        public CmdSetDatafileName(VDatafile iDatafile, string iNewDatafileName, ModelCategory iImpacts) : base(iDatafile, iImpacts)
        {
            mDatafile = iDatafile;
            mNewDatafileName = iNewDatafileName;
        }
        
        public override bool Execute()
        {
            if (mDatafile == null)
                return false;
                
                // The name is recorded before the write so that Undo can restore it.
                mOldDatafileName = mDatafile.GetBaseMember();
                mDatafile.SetBaseMember(mNewDatafileName);

            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mDatafile == null)
                return false;

            mDatafile.SetBaseMember(mOldDatafileName);
            
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Datafile Name";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;

            // Null or empty names are left out, so renaming from an empty name to x gives ' -> x'.
            if (!string.IsNullOrEmpty(mOldDatafileName)) 
                Comment += mOldDatafileName;

            Comment += " -> ";

            if (!string.IsNullOrEmpty(mNewDatafileName))
                Comment += mNewDatafileName;
        }
    }
}
