/*
 * Undoable command that adds one VConfigItem to a VConfigItemCollection on Execute and removes
 * that same item on Undo, so Undo only makes sense after a successful Execute.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewConfigItem : Command
    {
        #region fields
        // our members
        private readonly VConfigItem mConfigItem;
        /// <summary>
        /// Both references are fixed at construction, and Execute and Undo reuse them, which ties
        /// Undo to the exact item that Execute added.
        /// </summary>
        private readonly VConfigItemCollection mConfigItemCollection;
        #endregion

        public CmdNewConfigItem(VConfigItemCollection iConfigItemCollection, VConfigItem iConfigItem, ModelCategory impacts)
            : base(iConfigItemCollection, impacts)
        {
            mConfigItemCollection = iConfigItemCollection;
            mConfigItem = iConfigItem;
            InitializeComment();
        }

        #region Command members

        public override bool Execute()
        {
            // A null collection or item makes Execute return false without touching the model,
            // while Undo checks only the collection.
            if (mConfigItemCollection == null)
            {
                return false;
            }

            if (mConfigItem == null)
            {
                return false;
            }

            mConfigItemCollection.Add(mConfigItem);

            return true;
        }

        public override bool Undo()
        {
            if (mConfigItemCollection == null)
            {
                return false;
            }

            mConfigItemCollection.Remove(mConfigItem);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Config Item";
        }
        #endregion

    }
}
