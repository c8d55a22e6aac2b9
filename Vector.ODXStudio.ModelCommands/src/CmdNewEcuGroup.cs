/*
 * Adds an ECU group to its collection as an undoable command: Execute adds the held group and Undo
 * removes it again. Execute returns false on a null collection or group, while Undo checks only
 * the collection.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdNewEcuGroup</c> requests the Model Engine to create a new ECU-Group.
	/// </summary>
	public class CmdNewEcuGroup : Command
	{
		#region Fields

		private readonly VEcuGroup mEcuGroup;
		private readonly VEcuGroupCollection mEcuGroupCollection;

		#endregion

		#region Constructors

		public CmdNewEcuGroup(VEcuGroupCollection iEcuGroupCollection, VEcuGroup iEcuGroup, ModelCategory impacts)
			: base(iEcuGroupCollection, impacts)
		{
			mEcuGroupCollection = iEcuGroupCollection;
			mEcuGroup = iEcuGroup;
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mEcuGroupCollection == null)
				return false;

			if (mEcuGroup == null)
				return false;

			// Nothing checks for an existing entry, so running Execute twice hands the same group
			// to Add twice.
			mEcuGroupCollection.Add(mEcuGroup);

			return true;
		}

		public override Boolean Undo()
		{
			if (mEcuGroupCollection == null)
				return false;

			mEcuGroupCollection.Remove(mEcuGroup);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "New";
		}

		public override void InitializeComment()
		{
			// Fixed text, so setting it once from the constructor is enough.
			Comment = "ECU Group";
		}

		#endregion
	}
}
