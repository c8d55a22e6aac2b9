/*
 * Deletes one ECU configuration from its collection as an undoable command. Execute removes the
 * stored item and Undo adds the same instance back. Both report false only when no collection was
 * given. The constructor fixes the collection and the item for the command's whole lifetime, and
 * it builds the Comment from the item's short name.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdDelEcuConfig

    public class CmdDelEcuConfig : Command
    {
        private readonly VEcuConfig mEcuConfig;
        private readonly VEcuConfigCollection mEcuConfigCollection;

        public CmdDelEcuConfig(VEcuConfigCollection iEcuConfigCollection, VEcuConfig iEcuConfig, ModelCategory iImpacts)
            : base(iEcuConfigCollection, iImpacts)
        {
            mEcuConfigCollection = iEcuConfigCollection;
            mEcuConfig = iEcuConfig;

            // Runs after both fields are set, because the comment reads mEcuConfig.
            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mEcuConfigCollection == null)
            {
                return false;
            }

            // The result of Remove is not checked, so true is returned even if the item was not in
            // the collection.
            mEcuConfigCollection.Remove(mEcuConfig);

            return true;
        }

        public override bool Undo()
        {
            if (mEcuConfigCollection == null)
            {
                return false;
            }

            mEcuConfigCollection.Add(mEcuConfig);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = mEcuConfig.GetShortName();
        }

        #endregion
    }

    #endregion
}
