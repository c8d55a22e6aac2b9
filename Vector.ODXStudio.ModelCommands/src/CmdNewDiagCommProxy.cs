using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command that adds a new diag comm proxy to a diag comm proxy collection
    /// </summary>
    public class CmdNewDiagCommProxy : Command
    {
        private readonly IDiagCommProxy mDiagCommProxy;
        private readonly VDiagCommProxyCollection mDiagCommProxyCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdNewDiagCommProxy"/> class.
        /// </summary>
        /// <param name="iDiagCommProxyCollection">The diag comm proxy collection to which the diag comm should be
        /// added.</param>
        /// <param name="iDiagCommProxy">The diag comm proxy to add.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdNewDiagCommProxy(VDiagCommProxyCollection iDiagCommProxyCollection, 
                                    IDiagCommProxy iDiagCommProxy, 
                                    ModelCategory iImpacts)
            : base(iDiagCommProxyCollection, iImpacts)
        {
            mDiagCommProxyCollection = iDiagCommProxyCollection;
            mDiagCommProxy = iDiagCommProxy;
            InitializeComment();
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            // A command built with a null collection or proxy does nothing on Execute and reports
            // false, so the caller can keep it off the undo history.
            if (mDiagCommProxyCollection == null)
            {
                return false;
            }
            if (mDiagCommProxy == null)
            {
                return false;
            }

            // Undo removes this same instance, so the proxy object must not be replaced between
            // Execute and Undo.
            mDiagCommProxyCollection.Add(mDiagCommProxy);
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo"/>
        /// </summary>
        public override bool Undo()
        {
            // Undo does not check the proxy for null; it hands whatever was stored to Remove.
            if (mDiagCommProxyCollection == null)
            {
                return false;
            }

            // Remove takes the proxy by reference; an equal but different proxy object would not
            // be the one added here.
            mDiagCommProxyCollection.Remove(mDiagCommProxy);
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeCommandName"/>
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeComment"/>
        /// </summary>
        public override void InitializeComment()
        {
            // The comment is fixed text and does not depend on the proxy, so it is set once in the
            // constructor.
            Comment = "Diagnostic Comm";
        }
    }
}
