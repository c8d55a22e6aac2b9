/*
 * Undoable command that swaps the physical vehicle link reference held by a logical link. Execute
 * remembers the current reference and then sets the new one. Undo sets the remembered one back, so
 * it assumes Execute ran first. Both always report success and do not check the parent for null.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdSetPhysicalVehicleLinkLink : Command
	{
		#region Fields
		private VPhysicalVehicleLinkLink mOldPhysicalVehicleLinkLink;
		private readonly VPhysicalVehicleLinkLink mNewPhysicalVehicleLinkLink;
		private readonly VLogicalLink mParent;
		#endregion

		#region Methods

		public CmdSetPhysicalVehicleLinkLink(VLogicalLink iParent, VPhysicalVehicleLinkLink iNewPhysicalVehicleLinkLink, ModelCategory iImpacts)
			: base(iParent, iImpacts)
		{
			mParent = iParent;
			mNewPhysicalVehicleLinkLink = iNewPhysicalVehicleLinkLink;
			// The comment is fixed and empty, so it can be set once at construction.
			InitializeComment();
		}

		public override bool Execute()
		{
			// Read before writing so that Undo has the prior reference.
			mOldPhysicalVehicleLinkLink = mParent.GetPhysicalVehicleLinkRef();
			mParent.SetPhysicalVehicleLinkRef(mNewPhysicalVehicleLinkLink);
			return true;
		}

		public override bool Undo()
		{
			mParent.SetPhysicalVehicleLinkRef(mOldPhysicalVehicleLinkLink);
			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Setting of a PhysicalVehicleLink reference";
		}

		public override void InitializeComment()
		{
			Comment = string.Empty;
		}

		#endregion
	}
}
