/*
 * Undoable command that sets or removes the SDG of a base function node. Execute refuses a null
 * node, saves the node's current SDG and sets the new one, which may be null. Undo puts the saved
 * SDG back. The comment depends only on the new SDG, so it is built in the constructor.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetSdg : Command
    {
        #region Fields

        private VSdg mOldSdg;
        private readonly VSdg mNewSdg;
        private readonly VBaseFunctionNode mBaseFunctionNode;

        #endregion

        #region Methods

        public CmdSetSdg(VBaseFunctionNode iBaseFunctionNode, VSdg iNewSdg, ModelCategory iImpacts)
            : base(iBaseFunctionNode, iImpacts)
        {
            mBaseFunctionNode = iBaseFunctionNode;
            mNewSdg= iNewSdg;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (null == mBaseFunctionNode)
            {
                return false;
            }

            // Captured before the write so Undo can restore it, including a null when the node had
            // no SDG.
            mOldSdg = mBaseFunctionNode.GetSdg();
            mBaseFunctionNode.SetSdg(mNewSdg);
            return true;
        }

        public override bool Undo()
        {
            if (null == mBaseFunctionNode)
            {
                return false;
            }

            mBaseFunctionNode.SetSdg(mOldSdg);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of SDG";
        }

        public override void InitializeComment()
        {
            // A null new SDG means removal and gives "Delete"; otherwise the comment is "Add".
            Comment = (null != mNewSdg) ? "Add" : "Delete";
        }
        #endregion
    }
}
