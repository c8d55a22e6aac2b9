using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary> Deletes a DiagCommProxy </summary>
    public class CmdDelDiagCommProxy : Command
    {
        #region Members
        /// <summary>
        /// Held through the interface, so any IDiagCommProxy implementation can be deleted and
        /// restored.
        /// </summary>
        private readonly IDiagCommProxy mDiagCommProxy;

        private readonly VDiagCommProxyCollection mDiagCommProxyCollection;
        #endregion

        #region Constructors
        /// <summary>Creates a command to delete a DiagCommProxy</summary>
        public CmdDelDiagCommProxy(VDiagCommProxyCollection iDiagCommProxyCollection, IDiagCommProxy iDiagCommProxy, ModelCategory iImpacts)
            : base(iDiagCommProxyCollection, iImpacts)
        {
            mDiagCommProxyCollection = iDiagCommProxyCollection;
            mDiagCommProxy = iDiagCommProxy;

            InitializeComment();
        }
        #endregion

        #region Command

        /// <summary>Remove the DiagCommProxy from the DiagCommProxyCollection</summary>
        public override bool Execute()
        {
            if (mDiagCommProxyCollection == null)
            {
                return false;
            }

            // Only the collection is checked here. The proxy passed at construction is removed as
            // given.
            mDiagCommProxyCollection.Remove(mDiagCommProxy);

            return true;
        }

        /// <summary> Adds back the removed DiagCommProxy to the DiagCommProxyCollection</summary>
        public override bool Undo()
        {
            if (mDiagCommProxyCollection == null)
            {
                return false;
            }

            // Undo appends the proxy at the end of the collection, not at its former position.
            mDiagCommProxyCollection.Add(mDiagCommProxy);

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
            // This is fixed text and does not name the proxy.
            Comment = "DiagCommProxy";
        }

        #endregion
    }
}
