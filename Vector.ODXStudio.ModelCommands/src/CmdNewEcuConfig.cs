/*
 * Undoable command that adds a VEcuConfig to a VEcuConfigCollection on Execute and takes it out
 * again on Undo; both references are captured once in the constructor.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewEcuConfig : Command
    {
        #region fields
        // our members
        private readonly VEcuConfig mEcuConfig;
        private readonly VEcuConfigCollection mEcuConfigCollection;
        #endregion

        public CmdNewEcuConfig(VEcuConfigCollection ecuConfigCollection, VEcuConfig ecuConfig, ModelCategory impacts)
            : base(ecuConfigCollection, impacts)
        {
            mEcuConfigCollection = ecuConfigCollection;
            mEcuConfig = ecuConfig;
            // Sets the fixed comment text so the command is described before it is executed.
            InitializeComment();
        }

        #region Command members

        public override bool Execute()
        {
            // A null collection or configuration makes Execute return false and leaves the model
            // unchanged.
            if (mEcuConfigCollection == null)
            {
                return false;
            }

            if (mEcuConfig == null)
            {
                return false;
            }

            mEcuConfigCollection.Add(mEcuConfig);

            return true;
        }

        public override bool Undo()
        {
            // Undo guards only the collection; a null configuration is passed to Remove as it is.
            if (mEcuConfigCollection == null)
            {
                return false;
            }

            mEcuConfigCollection.Remove(mEcuConfig);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "ECU Configuration";
        }
        #endregion
    }
}
