using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary> Deletes a diagnostic layer </summary>
    public class CmdDelDiagLayer : Command
    {
        #region Members
        /// <summary>
        /// The layer this command removes. Undo adds it back at the end of the collection, not at
        /// its former position.
        /// </summary>
        private readonly VDiagLayer mDiagLayer;

        private readonly VDiagLayerCollection mDiagLayerCollection;
        #endregion

        #region Constructors
        /// <summary>Creates a command to delete a diagnostic layer</summary>
        public CmdDelDiagLayer(VDiagLayerCollection iDiagLayerCollection, VDiagLayer iDiagLayer, ModelCategory iImpacts)
            : base(iDiagLayerCollection, iImpacts)
        {
            mDiagLayerCollection = iDiagLayerCollection;
            mDiagLayer = iDiagLayer;

            // The comment reads the layer's short name, so the layer must be non-null when the
            // command is constructed.
            InitializeComment();
        }
        #endregion

        #region Command

        /// <summary>Remove the diagnostic layer from the diag layer collection</summary>
        public override bool Execute()
        {
            if (mDiagLayerCollection == null)
            {
                return false;
            }

            // Only the collection is checked here. The layer passed at construction is removed as
            // given.
            mDiagLayerCollection.Remove(mDiagLayer);

            return true;
        }

        /// <summary> Adds back the removed diagnostic layer to the diagnostic layer collection</summary>
        public override bool Undo()
        {
            if (mDiagLayerCollection == null)
            {
                return false;
            }

            // Undo appends the layer, so the order of the collection after Undo can differ from
            // before.
            mDiagLayerCollection.Add(mDiagLayer);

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
            Comment = mDiagLayer.GetShortName();
        }

        #endregion
    }
}
