/*
 * Command that adds one vehicle connector to a vehicle connector collection and removes that same
 * connector on undo. The constructor captures both references and sets the fixed comment. Execute
 * returns false, changing nothing, if either reference is null, while Undo checks only the
 * collection before calling Remove.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewVehicleConnector : Command
    {
        private readonly VVehicleConnector mVehicleConnector;
        private readonly VVehicleConnectorCollection mVehicleConnectorCollection;

        public CmdNewVehicleConnector(VVehicleConnectorCollection iVehicleConnectorCollection,
                                      VVehicleConnector iVehicleConnector, ModelCategory iImpacts)
            : base(iVehicleConnectorCollection, iImpacts)
        {
            mVehicleConnectorCollection = iVehicleConnectorCollection;
            mVehicleConnector = iVehicleConnector;
            InitializeComment();
        }

        public override bool Execute()
        {
            // Both checks come before Add, so a failed Execute never leaves a partial change.
            if (mVehicleConnectorCollection == null)
            {
                return false;
            }

            if (mVehicleConnector == null)
            {
                return false;
            }

            // Undo removes by this same reference, so the command must keep the exact object it
            // added.
            mVehicleConnectorCollection.Add(mVehicleConnector);
            return true;
        }

        public override bool Undo()
        {
            // Undo has no separate check on the connector; it passes the stored reference to
            // Remove.
            if (mVehicleConnectorCollection == null)
            {
                return false;
            }

            mVehicleConnectorCollection.Remove(mVehicleConnector);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Vehicle Connector";
        }
    }
}
