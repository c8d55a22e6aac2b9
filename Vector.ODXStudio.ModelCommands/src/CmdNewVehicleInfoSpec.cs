/*
 * Command that adds one vehicle info spec to a vehicle info spec collection and removes it on
 * undo. Both references are fixed at construction, where the comment text is also set. Execute
 * returns false if either is null and then adds nothing. Undo only tests the collection before
 * calling Remove with the stored spec.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewVehicleInfoSpec : Command
    {
        private readonly VVehicleInfoSpec mVehicleInfoSpec;
        private readonly VVehicleInfoSpecCollection mVehicleInfoSpecCollection;

        public CmdNewVehicleInfoSpec(VVehicleInfoSpecCollection iVehicleInfoSpecCollection,
                                     VVehicleInfoSpec iVehicleInfoSpec, ModelCategory iImpacts)
            : base(iVehicleInfoSpecCollection, iImpacts)
        {
            mVehicleInfoSpecCollection = iVehicleInfoSpecCollection;
            mVehicleInfoSpec = iVehicleInfoSpec;
            InitializeComment();
        }

        public override bool Execute()
        {
            // Both guards run before Add, so a false result means the collection was not touched.
            if (mVehicleInfoSpecCollection == null)
            {
                return false;
            }

            if (mVehicleInfoSpec == null)
            {
                return false;
            }

            // Undo depends on this same object reference to take the entry out again.
            mVehicleInfoSpecCollection.Add(mVehicleInfoSpec);
            return true;
        }

        public override bool Undo()
        {
            if (mVehicleInfoSpecCollection == null)
            {
                return false;
            }

            // No check on the spec itself here; the stored reference goes straight to Remove.
            mVehicleInfoSpecCollection.Remove(mVehicleInfoSpec);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Vehicle Info Spec";
        }
    }
}
