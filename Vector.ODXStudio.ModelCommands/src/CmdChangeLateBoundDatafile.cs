/*
 * Toggles the late-bound flag of one datafile as an undoable command. Execute and Undo run the
 * same flip, so they invert each other only when called alternately. The comment text is fixed in
 * the constructor from the flag's state at that moment.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    public class CmdChangeLateBoundDatafile : Command
    {
        private readonly VDatafile mDatafile;

        public CmdChangeLateBoundDatafile(VDatafile iDatafile, ModelCategory iImpacts)
            : base(iDatafile, iImpacts)
        {
            mDatafile = iDatafile;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mDatafile == null)
                return false;
            
            mDatafile.IsLateboundDatafile(!mDatafile.IsLateboundDatafile());
            return true;
        }

        public override bool Undo()
        {
            if (mDatafile == null)
                return false;

            mDatafile.IsLateboundDatafile(!mDatafile.IsLateboundDatafile());
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing of DataFile's LateBound";
        }

        public override void InitializeComment()
        {
            // When called from the constructor, this reads the flag before any toggle, so the text
            // reflects the flag as it was at construction time.
            Comment = mDatafile.IsLateboundDatafile() ? "false -> true" : "true -> false";
        }
    }
}
