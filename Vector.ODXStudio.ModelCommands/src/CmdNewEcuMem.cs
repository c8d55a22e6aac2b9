/*
 * Adds an ECU memory element to its collection as an undoable command: Execute adds the held
 * element and Undo removes it. Execute returns false on a null collection or element, and Undo
 * only on a null collection.
 */
using System;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	///		Class <c>CmdNewEcuMem</c> requests the Model Engine to create a new EcuMem.
	/// </summary>
	public sealed class CmdNewEcuMem : Command
	{
		#region Fields

		private readonly VEcuMem mEcuMem;
		private readonly VEcuMemCollection mEcuMemCollection;

		#endregion

		#region Constructors

		public CmdNewEcuMem(VEcuMemCollection iEcuMemCollection, VEcuMem iEcuMem, ModelCategory iImpacts)
			: base(iEcuMemCollection, iImpacts)
		{
			mEcuMemCollection = iEcuMemCollection;
			mEcuMem = iEcuMem;
			// This runs before Execute, so the comment reflects the element's name at
			// construction, not at execution.
			InitializeComment();
		}

		#endregion

		#region Command implementation

		public override Boolean Execute()
		{
			if (mEcuMemCollection == null)
				return false;

			if (mEcuMem == null)
				return false;

			mEcuMemCollection.Add(mEcuMem);

			return true;
		}

		public override Boolean Undo()
		{
			if (mEcuMemCollection == null)
				return false;

			mEcuMemCollection.Remove(mEcuMem);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "New";
		}

		public override void InitializeComment()
		{
			// For an element named M the comment reads "ECU Mem 'M'".
			Comment = "ECU Mem '" + ModelHelpers.GetLongShortName(mEcuMem)  + "'";
		}

		#endregion
	}
}
