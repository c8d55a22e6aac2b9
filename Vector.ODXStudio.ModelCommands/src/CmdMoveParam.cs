/*
 * Moves one parameter a single place up or down in its collection by swapping it with its
 * neighbour, as an undoable command. The direction is fixed at construction, and Undo performs the
 * opposite move, which swaps the same two items back. Each move looks up the parameter's current
 * position first, so it acts on the collection as it stands at that moment.
 */
using System;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	//-----------------------------------------------------------------
	//  CmdMoveParam
	//-----------------------------------------------------------------
	public class CmdMoveParam : Command
	{
		#region members
		private readonly bool mMoveUp;
		private readonly VParam mParam;
		private readonly VParamCollection mParamCollection;
		#endregion

		public CmdMoveParam(
			VParamCollection iParamCollection,
			VParam iParam,
			bool iMoveUp,
			ModelCategory iImpacts
			)
			: base(iParamCollection, iImpacts)
		{
			this.mParamCollection = iParamCollection;
			this.mParam = iParam;
			this.mMoveUp = iMoveUp;

			this.InitializeComment();
		}

		#region implementation of abstract methods
		/// <summary>
		/// Execute.
		/// </summary>
		/// <returns>boolean</returns>
		public override bool Execute()
		{
			// Returns false with no change when the parameter is already at the edge in that
			// direction or is not in the collection.
			return mMoveUp ? MoveUp() : MoveDown();
		}
		/// <summary>
		/// Undo.
		/// </summary>
		/// <returns>boolean</returns>
		public override bool Undo()
		{
			return mMoveUp ? MoveDown() : MoveUp();
		}

		public override void InitializeCommandName()
		{
            this.CommandName = this.mMoveUp ? "Move Up" : "Move Down";
		}
		public override void InitializeComment()
		{
			this.Comment = "Param";
		}
		#endregion

		private bool MoveUp()
		{
			if (this.mParamCollection == null) { return false; }
			if (this.mParam == null) { return false; }

			int index = this.mParamCollection.IndexOf(this.mParam);
			// Position 0 has nothing above it, and -1 means the parameter was not found; both
			// fail.
			if (index <= 0) { return false; }

			// The neighbour is saved first because its slot is overwritten on the next line.
			VParam par = this.mParamCollection[index - 1];
			this.mParamCollection[index - 1] = this.mParam;
			this.mParamCollection[index] = par;

			return true;
		}

		private bool MoveDown()
		{
			if (this.mParamCollection == null) { return false; }
			if (this.mParam == null) { return false; }

			int index = this.mParamCollection.IndexOf(this.mParam);
			// The last position has nothing below it; for example, with four items only indices 0
			// to 2 can move down, and index 3 fails because 3 > 4 - 2.
			if (index < 0 || index > this.mParamCollection.Count() - 2) { return false; }

			VParam par = this.mParamCollection[index + 1];
			this.mParamCollection[index] = par;
			this.mParamCollection[index + 1] = this.mParam;

			return true;
		}

	} // end class CmdMoveParam
} // end namespace Vector.ODXStudio.ModelCommands
