/*
 * Changes the def mode string of a dynamic identifier definition mode info and can restore it.
 * Execute first saves the current value, then writes NewDefMode and builds the comment. Undo
 * writes the saved value back, so it needs Execute to have run first.
 */
using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDefMode : Command
    {
        private string mOldDefMode;

        /// <summary>
        /// Gets and sets the new DefMode
        /// </summary>
        public string NewDefMode
        {
            get { return mNewDefMode; }
            // The new value can still be changed after construction. Execute uses whatever is set
            // when it runs, and only Execute rebuilds the comment.
            set { mNewDefMode = value; }
        }
        private string mNewDefMode;

        /// <summary>
        /// Gets the DynIdDefModeInfo container
        /// </summary>
        public VDynIdDefModeInfo DynIdDefModeInfo
        {
            get { return mDynIdDefModeInfo; }
        }
        private VDynIdDefModeInfo mDynIdDefModeInfo;

        public CmdSetDefMode(VDynIdDefModeInfo DynIdDefModeInfo, string newDefMode, ModelCategory impacts)
            : base(DynIdDefModeInfo, impacts)
        {
            mDynIdDefModeInfo = DynIdDefModeInfo;
            mNewDefMode = newDefMode;
        }

        public override bool Execute()
        {
            mOldDefMode = DynIdDefModeInfo.GetDefMode();
            DynIdDefModeInfo.SetDefMode(NewDefMode);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            DynIdDefModeInfo.SetDefMode(mOldDefMode);
            return true;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "Because this is intended!")]
        public override void InitializeCommandName()
        {
            CommandName = "Setting of DefMode";
        }

        public override void InitializeComment()
        {
            // With an old mode "A" and a new mode "B" this gives "A->B". Before Execute the old
            // part is null and concatenates as empty, giving "->B".
            Comment = mOldDefMode + "->" + mNewDefMode;
        }
    }
}
