/*
 * Command that adds one vehicle connector pin to a pin collection and removes that same pin on
 * undo. The constructor stores the collection and the pin and sets the fixed comment. Execute
 * reports false without adding anything when either reference is null. Undo checks only the
 * collection and then removes the stored pin.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewVehicleConnectorPin : Command
    {
        private readonly VVehicleConnectorPin mVehicleConnectorPin;
        private readonly VVehicleConnectorPinCollection mVehicleConnectorPinCollection;

        public CmdNewVehicleConnectorPin(VVehicleConnectorPinCollection iVehicleConnectorPinCollection,
                                         VVehicleConnectorPin iVehicleConnectorPin, ModelCategory iImpacts)
            : base(iVehicleConnectorPinCollection, iImpacts)
        {
            mVehicleConnectorPinCollection = iVehicleConnectorPinCollection;
            mVehicleConnectorPin = iVehicleConnectorPin;
            InitializeComment();
        }

        public override bool Execute()
        {
            // Either null reference stops Execute before Add, so nothing changes and false is
            // returned.
            if (mVehicleConnectorPinCollection == null)
            {
                return false;
            }

            if (mVehicleConnectorPin == null)
            {
                return false;
            }

            // The stored pin object is the one Undo later removes, so the reference must not be
            // swapped between the two calls.
            mVehicleConnectorPinCollection.Add(mVehicleConnectorPin);
            return true;
        }

        public override bool Undo()
        {
            if (mVehicleConnectorPinCollection == null)
            {
                return false;
            }

            // Remove gets the same reference that Execute added.
            mVehicleConnectorPinCollection.Remove(mVehicleConnectorPin);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Vehicle Connector Pin";
        }
    }
}
