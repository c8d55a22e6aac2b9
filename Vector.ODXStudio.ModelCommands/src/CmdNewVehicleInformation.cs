/*
 * Command that adds one vehicle information entry to a vehicle information collection and removes
 * it again on undo. The constructor keeps the collection and the entry and sets the fixed comment.
 * Execute gives false without changing anything when either is null. Undo checks the collection
 * only, then removes the stored entry.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewVehicleInformation : Command
    {
        private readonly VVehicleInformation mVehicleInformation;
        private readonly VVehicleInformationCollection mVehicleInformationCollection;

        public CmdNewVehicleInformation(VVehicleInformationCollection iVehicleInformationCollection,
                                        VVehicleInformation iVehicleInformation, ModelCategory impacts)
            : base(iVehicleInformationCollection, impacts)
        {
            mVehicleInformationCollection = iVehicleInformationCollection;
            mVehicleInformation = iVehicleInformation;
            InitializeComment();
        }

        public override bool Execute()
        {
            // A null collection or entry ends Execute before Add, so the model is unchanged when
            // false comes back.
            if (mVehicleInformationCollection == null)
            {
                return false;
            }

            if (mVehicleInformation == null)
            {
                return false;
            }

            // The entry added here is the exact reference Undo later passes to Remove.
            mVehicleInformationCollection.Add(mVehicleInformation);
            return true;
        }

        public override bool Undo()
        {
            // Only the collection is guarded; the entry reference is used as stored.
            if (mVehicleInformationCollection == null)
            {
                return false;
            }

            mVehicleInformationCollection.Remove(mVehicleInformation);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Vehicle Information";
        }
    }
}
