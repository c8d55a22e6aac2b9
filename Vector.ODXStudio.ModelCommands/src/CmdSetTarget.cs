/*
 * Undoable command that swaps the target row fragment of a table entry. The previous target is
 * read once, in the constructor. Undo therefore restores the value present when the command was
 * created, not the one present when Execute ran.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region Target
    public class CmdSetTarget : Command
    {
        private readonly VTableEntry.VRowFragment mOldTarget;
        private readonly VTableEntry.VRowFragment mNewTarget;
        private readonly VTableEntry mParent;

        public CmdSetTarget(VTableEntry iParent, VTableEntry.VRowFragment iNewTarget, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewTarget = iNewTarget;
            // Read here rather than in Execute, so mParent must not be null at construction.
            mOldTarget = mParent.GetTarget();

            InitializeComment();
        }

        public override bool Execute()
        {
            mParent.SetTarget(mNewTarget);
            return true;
        }
        public override bool Undo()
        {
            mParent.SetTarget(mOldTarget);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Table Entry's Target";
        }

        /// <summary>
        /// Comment is not assigned by this command.
        /// </summary>
        public override void InitializeComment()
        {
        }
    }
    #endregion
}
