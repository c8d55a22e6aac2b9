/*
 * Adds a diag comm data connector to its collection on Execute and removes it on Undo. The
 * constructor hands the collection and impact category to the Command base, then stores both
 * references and sets a fixed comment. Execute returns false without touching the model when
 * either reference is null, while Undo guards only against a null collection.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewDiagCommDataConnector : Command
    {
        private readonly VDiagCommDataConnector mDiagCommDataConnector;
        private readonly VDiagCommDataConnectorCollection mDiagCommDataConnectorCollection;

        public CmdNewDiagCommDataConnector(VDiagCommDataConnectorCollection iDiagCommDataConnectorCollection, VDiagCommDataConnector iDiagCommDataConnector, ModelCategory iImpacts)
            : base(iDiagCommDataConnectorCollection, iImpacts)
        {
            mDiagCommDataConnectorCollection = iDiagCommDataConnectorCollection;
            mDiagCommDataConnector = iDiagCommDataConnector;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mDiagCommDataConnectorCollection == null)
            {
                return false;
            }
            if (mDiagCommDataConnector == null)
            {
                return false;
            }

            // Both references are non-null here; Add is called with no check for an existing
            // entry.
            mDiagCommDataConnectorCollection.Add(mDiagCommDataConnector);
            return true;
        }

        public override bool Undo()
        {
            if (mDiagCommDataConnectorCollection == null)
            {
                return false;
            }

            // Removal uses the stored connector instance, whether or not an earlier Execute added
            // it.
            mDiagCommDataConnectorCollection.Remove(mDiagCommDataConnector);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Diag Comm Data Connector";
        }
    }
}
