using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary> Adds an diagnostic layer to a DiagLayerCollection</summary>
    public class CmdNewDiagLayer : Command
    {
        #region Members
        /// <summary>
        /// The layer this command adds. Undo removes this same instance.
        /// </summary>
        private readonly VDiagLayer mDiagLayer;

        private readonly VDiagLayerCollection mDiagLayerCollection;
        #endregion

        #region Constructors
        /// <summary>Creates a command to add an diagnostic layer </summary>
        public CmdNewDiagLayer(VDiagLayerCollection iDiagLayerCollection, VDiagLayer iDiagLayer, ModelCategory iImpacts)
            : base(iDiagLayerCollection, iImpacts)
        {
            mDiagLayerCollection = iDiagLayerCollection;
            mDiagLayer = iDiagLayer;

            InitializeComment();
        }
        #endregion

        #region Command

        /// <summary>Add the diagnostic layer to the diagnostic layer collection</summary>
        public override bool Execute()
        {
            if (mDiagLayerCollection == null)
            {
                return false;
            }
            // The collection is only checked when undoing. This check keeps a null layer out of
            // the collection.
            if (mDiagLayer == null)
            {
                return false;
            }

            // The layer is appended at the end of the collection.
            mDiagLayerCollection.Add(mDiagLayer);

            return true;
        }

        /// <summary> Removes the added diagnostic layer from the diagnostic layer collection</summary>
        public override bool Undo()
        {
            if (mDiagLayerCollection == null)
            {
                return false;
            }

            // Removes by identity, so only the instance added by Execute is taken out.
            mDiagLayerCollection.Remove(mDiagLayer);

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
            Comment = "Diagnostic Layer";
        }

        #endregion
    }
}
