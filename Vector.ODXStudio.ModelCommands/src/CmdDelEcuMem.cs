using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	/// Undoable command that deletes one or more ECU memories; undo appends them at the end of the
	/// collection, not at their old positions.
	/// </summary>
	public class CmdDelEcuMem : Command
	{
		/// <summary>
		/// Entries that are not VEcuMem are skipped by Execute and Undo.
		/// </summary>
		private readonly List<VQualified> mEcuMemList;
		private readonly VEcuMemCollection mEcuMemCollection;

		public CmdDelEcuMem(VEcuMemCollection iEcuMemCollection, VEcuMem iEcuMem, ModelCategory iImpacts)
			: base(iEcuMemCollection, iImpacts)
		{
			mEcuMemCollection = iEcuMemCollection;

			// attribute initializing

			mEcuMemList = new List<VQualified>();
			// Wrapped in a list so both constructors share the same Execute and Undo.
			mEcuMemList.Add(iEcuMem);

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Initializes a new instance of the CmdDelEcuMem class.
		/// </summary>
		/// <param name="iEcuMemCollection">Collection the EcuMems are deleted from.</param>
		/// <param name="iEcuMemList">List of EcuMem to delete</param>
		/// <param name="iImpacts">Model categories affected by the command.</param>
		public CmdDelEcuMem(VEcuMemCollection iEcuMemCollection, List<VQualified> iEcuMemList, ModelCategory iImpacts)
			: base(iEcuMemCollection, iImpacts)
		{
			mEcuMemCollection = iEcuMemCollection;
			// The caller's list is stored by reference, not copied.
			mEcuMemList = iEcuMemList;

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Execute the delete of the EcuMem
		/// </summary>
		/// <returns>Delete operation succeeded.</returns>
		public override bool Execute()
		{
			if (mEcuMemCollection == null)
			{
				return false;
			}

			if (mEcuMemList == null)
			{
				return false;
			}

			// A null or empty list still returns true; nothing is removed.
			for (int i = 0; i < mEcuMemList.Count; i++)
			{
				VEcuMem EcuMem = mEcuMemList[i] as VEcuMem;
				if (EcuMem != null)
				{
					mEcuMemCollection.Remove(EcuMem);
				}
			}

			return true;
		}

		/// <summary>
		/// Undo the delete of the EcuMem
		/// </summary>
		/// <returns>Undo operation succeeded.</returns>
		public override bool Undo()
		{
			if (mEcuMemCollection == null)
			{
				return false;
			}

			if (mEcuMemList == null)
			{
				return false;
			}

			// the undo must run backwards
			// otherwise undo the deltetion out side the documents
			for (int i = mEcuMemList.Count - 1; i >= 0; i--)
			{
				VEcuMem ecuMem = mEcuMemList[i] as VEcuMem;
				if (ecuMem != null)
				{
					mEcuMemCollection.Add(ecuMem);
				}
			}

			return true;
		}

		/// <summary>
		/// Initializes CommandName member variable.
		/// </summary>
		public override void InitializeCommandName()
		{
			this.CommandName = "Delete";
		}

		/// <summary>
		/// Initializes Comment member variable with default value.
		/// </summary>
		public override void InitializeComment()
		{
			if (mEcuMemList != null && mEcuMemList.Count > 0)
			{
				if (mEcuMemList.Count == 1)
				{
					this.Comment = "Ecu Mem '" + mEcuMemList[0].GetLongShortName() + "'";
				}
				else
				{
					this.Comment = string.Empty;

					// create the string
					for (int i = 0; i < mEcuMemList.Count; i++)
					{
						// Builds e.g. "Ecu Mems 'A', 'B'" for two memories named A and B.
						if (string.IsNullOrEmpty(Comment))
						{
							this.Comment = "Ecu Mems '" + mEcuMemList[i].GetLongShortName() + "'";
							continue;
						}

						this.Comment += ", '" + mEcuMemList[i].GetLongShortName() + "'";
					}
				}
			}
		}
	}
}
