using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary> Adds an diagnostic layer container to a DiagLayerContainerCollection</summary>
    public class CmdNewDiagLayerContainer : Command
    {
        #region Members
        /// <summary>
        /// The container this command adds. Undo removes this same instance.
        /// </summary>
        private readonly VDiagLayerContainer mDiagLayerContainer;

        private readonly VDiagLayerContainerCollection mDiagLayerContainerCollection;
        #endregion

        #region Constructors
        /// <summary>Creates a command to add an diagnostic layer container </summary>
        public CmdNewDiagLayerContainer(VDiagLayerContainerCollection iDiagLayerContainerCollection, VDiagLayerContainer iDiagLayerContainer, ModelCategory iImpacts)
            : base(iDiagLayerContainerCollection, iImpacts)
        {
            mDiagLayerContainerCollection = iDiagLayerContainerCollection;
            mDiagLayerContainer = iDiagLayerContainer;

            InitializeComment();
        }
        #endregion

        #region Command

        /// <summary>Add the diagnostic layer container to the diagnostic layer container collection</summary>
        public override bool Execute()
        {
            if (mDiagLayerContainerCollection == null)
            {
                return false;
            }
            // The collection is only checked when undoing. This check keeps a null container out
            // of the collection.
            if (mDiagLayerContainer == null)
            {
                return false;
            }

            // The container is appended at the end of the collection.
            mDiagLayerContainerCollection.Add(mDiagLayerContainer);

            return true;
        }

        /// <summary> Removes the added diagnostic layer container from the diagnostic layer container collection</summary>
        public override bool Undo()
        {
            if (mDiagLayerContainerCollection == null)
            {
                return false;
            }

            // Removes by identity, so only the instance added by Execute is taken out.
            mDiagLayerContainerCollection.Remove(mDiagLayerContainer);

            return true;
        }

        /// <summary> Initializes the command name </summary>
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary> Initializes the command comment </summary>
        public override void InitializeComment()
        {
            // This is fixed text and does not name the container.
            Comment = "Diagnostic Layer Container";
        }

        #endregion
    }
}
