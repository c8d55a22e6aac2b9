/*
 * Adds a DTC connector to a DTC connector collection on Execute and removes it on Undo. Execute
 * returns false with no change when the collection or the connector is null, and Undo returns
 * false only for a null collection. The command name is "New" and the comment is the fixed label
 * "DTC Connector".
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewDtcConnector : Command
    {
        private readonly VDtcConnector mDtcConnector;
        private readonly VDtcConnectorCollection mDtcConnectorCollection;

        public CmdNewDtcConnector(VDtcConnectorCollection iDtcConnectorCollection, VDtcConnector iDtcConnector, ModelCategory iImpacts)
            : base(iDtcConnectorCollection, iImpacts)
        {
            mDtcConnectorCollection = iDtcConnectorCollection;
            mDtcConnector = iDtcConnector;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mDtcConnectorCollection == null)
            {
                return false;
            }
            if (mDtcConnector == null)
            {
                return false;
            }

            // Reached only with both references set; no duplicate check is made before adding.
            mDtcConnectorCollection.Add(mDtcConnector);
            return true;
        }

        public override bool Undo()
        {
            if (mDtcConnectorCollection == null)
            {
                return false;
            }

            // The stored connector is passed to Remove whether or not Execute added it.
            mDtcConnectorCollection.Remove(mDtcConnector);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "DTC Connector";
        }
    }
}
