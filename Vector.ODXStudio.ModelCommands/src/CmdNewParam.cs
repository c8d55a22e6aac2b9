/*
 * Adds one parameter to a parameter collection as an undoable command and removes it on undo.
 * Execute appends the parameter at the end, and Undo removes the same object by reference, undoing
 * the add when nothing else has changed the collection in between. The name is New and the comment
 * is Param.
 */
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
	//-----------------------------------------------------------------
	//  CmdNewParam
	//-----------------------------------------------------------------
	public class CmdNewParam : Command
	{
		#region members
		private readonly VParam mParam;
		private readonly VParamCollection mParamCollection;
		#endregion

		public CmdNewParam(
			VParamCollection iParamCollection,
			VParam iParam,
			ModelCategory iImpacts
			)
			: base(iParamCollection, iImpacts)
		{
			this.mParamCollection = iParamCollection;
			this.mParam = iParam;
			this.InitializeComment();
		}

		#region implemenation of abstract methods
		/// <summary>
		/// Execute.
		/// </summary>
		/// <returns>boolean</returns>
		public override bool Execute()
		{
			{
				if (this.mParamCollection == null) { return false; }
				// A null parameter gives false and no change.
				if (this.mParam == null) { return false; }

				// Appends after any existing parameters.
				this.mParamCollection.Add(this.mParam);
			}
			return true;
		}
		/// <summary>
		///Undo.
		/// </summary>
		/// <returns>boolean</returns>
		public override bool Undo()
		{
			{
				if (this.mParamCollection == null) { return false; }
				// Removes by object, regardless of the parameter's current position.
				this.mParamCollection.Remove(this.mParam);
			}
			return true;
		}


		public override void InitializeCommandName()
		{
			CommandName = "New";
		}
		public override void InitializeComment()
		{
            Comment = "Param";
		}
		#endregion
	} // end class CmdNewParam
} // end namespace Vector.ODXStudio.ModelCommands
