using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary> Deletes a diagnostic layer container</summary>
    public class CmdDelDiagLayerContainer : Command
    {
        #region Members
        /// <summary>
        /// The container this command removes. Undo adds it back at the end of the collection, not
        /// at its former position.
        /// </summary>
        private readonly VDiagLayerContainer mDiagLayerContainer;

        private readonly VDiagLayerContainerCollection mDiagLayerContainerCollection;
        #endregion

        #region Constructors
        /// <summary>Creates a command to delete a diagnostic layer container</summary>
        public CmdDelDiagLayerContainer(VDiagLayerContainerCollection iDiagLayerContainerCollection, VDiagLayerContainer iDiagLayerContainer, ModelCategory iImpacts)
            : base(iDiagLayerContainerCollection, iImpacts)
        {
            mDiagLayerContainerCollection = iDiagLayerContainerCollection;
            mDiagLayerContainer = iDiagLayerContainer;

            // The comment reads the container's short name, so the container must be non-null when
            // the command is constructed.
            InitializeComment();
        }
        #endregion

        #region Command

        /// <summary>Remove the diagnostic layer container from the diag layer container collection</summary>
        public override bool Execute()
        {
            if (mDiagLayerContainerCollection == null)
            {
                return false;
            }

            // Only the collection is checked here. The container passed at construction is removed
            // as given.
            mDiagLayerContainerCollection.Remove(mDiagLayerContainer);

            return true;
        }

        /// <summary> Adds back the removed diagnostic layer container to the diagnostic layer container collection</summary>
        public override bool Undo()
        {
            if (mDiagLayerContainerCollection == null)
            {
                return false;
            }

            // Undo appends the container, so its position after Undo can differ from its position
            // before Execute.
            mDiagLayerContainerCollection.Add(mDiagLayerContainer);

            return true;
        }

        /// <summary> Initializes the command name </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        /// <summary> Initializes the command comment </summary>
        public override void InitializeComment()
        {
            // The history entry shows the container's short name.
            Comment = mDiagLayerContainer.GetShortName();
        }

        #endregion
    }
}
