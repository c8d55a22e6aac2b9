/*
 * Changes the sysparam string of either a VSystem or a VSystemItem as an undoable command. Each
 * constructor fills one of the two targets, and Execute and Undo test mSystem first, then
 * mSystemItem. The new value is not a constructor argument: callers set NewSysparam before
 * Execute, or null is written. Execute records the previous value for Undo and builds an
 * "old->new" comment.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetSysparam : Command
    {
        private string mOldSysparam;
        /// <summary>
        /// Not readonly because it is assigned through NewSysparam after construction.
        /// </summary>
        private string mNewSysparam;
        private readonly VSystem mSystem;
        private readonly VSystemItem mSystemItem;

        public string NewSysparam
        {
            get { return mNewSysparam; }
            set { mNewSysparam = value; }
        }

        public VSystem System
        {
            get { return mSystem; }
        }

        public VSystemItem SystemItem
        {
            get { return mSystemItem; }
        }

        public CmdSetSysparam(VSystem iSystem, ModelCategory impacts) : base(iSystem, impacts)
        {
            mSystem = iSystem;
        }

        public CmdSetSysparam(VSystemItem iSystemItem, ModelCategory impacts) : base(iSystemItem, impacts)
        {
            mSystemItem = iSystemItem;
        }

        public override bool Execute()
        {
            // Only one target is set, because each constructor assigns just one of the two fields.
            if (mSystem != null)
            {
                mOldSysparam = mSystem.GetSysparam();
                mSystem.SetSysparam(NewSysparam);
            }
            else if (mSystemItem != null)
            {
                mOldSysparam = mSystemItem.GetSysparam();
                mSystemItem.SetSysparam(NewSysparam);
            }
            else
            {
                // Reached only when the constructor was given null.
                return false;
            }

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            if (mSystem != null)
            {
                mSystem.SetSysparam(mOldSysparam);
            }
            else if (mSystemItem != null)
            {
                mSystemItem.SetSysparam(mOldSysparam);
            }
            else
            {
                // Without a target, no value was recorded and nothing can be restored.
                return false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Sysparam";
        }

        public override void InitializeComment()
        {
            Comment = mOldSysparam + "->" + mNewSysparam;
        }
    }
}
