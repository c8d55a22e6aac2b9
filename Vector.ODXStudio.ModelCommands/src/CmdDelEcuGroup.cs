using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	/// <summary>
	/// Undoable command that deletes one or more ECU groups from their parent collection; undo
	/// appends them back at the end of the collection, not at their old positions.
	/// </summary>
	public class CmdDelEcuGroup : Command
	{
		/// <summary>
		/// Holds the groups to delete; entries that are not VEcuGroup are skipped by Execute and
		/// Undo.
		/// </summary>
		private readonly List<VQualified> mEcuGroupList;
		private readonly VEcuGroupCollection mEcuGroupCollection;

		public CmdDelEcuGroup(VEcuGroupCollection iEcuGroupCollection, VEcuGroup iEcuGroup, ModelCategory iImpacts)
			: base(iEcuGroupCollection, iImpacts)
		{
			mEcuGroupCollection = iEcuGroupCollection;

			// attribute initializing

			mEcuGroupList = new List<VQualified>();
			// The single-item constructor wraps the group in a list, so both constructors share
			// one code path.
			mEcuGroupList.Add(iEcuGroup);

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Initializes a new instance of the CmdDelEcuGroup class.
		/// </summary>
		/// <param name="iEcuGroupCollection">Collection the EcuGroups are deleted from.</param>
		/// <param name="iEcuGroupList">List of EcuGroup to delete</param>
		/// <param name="iImpacts">Model categories affected by the command.</param>
		public CmdDelEcuGroup(VEcuGroupCollection iEcuGroupCollection, List<VQualified> iEcuGroupList, ModelCategory iImpacts)
			: base(iEcuGroupCollection, iImpacts)
		{
			mEcuGroupCollection = iEcuGroupCollection;
			// The caller's list is kept, not copied, so changing it later changes what Execute and
			// Undo act on.
			mEcuGroupList = iEcuGroupList;

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Execute the delete of the EcuGroup
		/// </summary>
		/// <returns>Delete operation succeeded.</returns>
		public override bool Execute()
		{
			if (mEcuGroupCollection == null)
			{
				return false;
			}

			if (mEcuGroupList == null)
			{
				return false;
			}

			// A null or empty list still returns true; nothing is removed.
			for (int i = 0; i < mEcuGroupList.Count; i++)
			{
				VEcuGroup ecuGroup = mEcuGroupList[i] as VEcuGroup;
				if (ecuGroup != null)
				{
					mEcuGroupCollection.Remove(ecuGroup);
				}
			}

			return true;
		}

		/// <summary>
		/// Undo the delete of the EcuGroup
		/// </summary>
		/// <returns>Undo operation succeeded.</returns>
		public override bool Undo()
		{
			if (mEcuGroupCollection == null)
			{
				return false;
			}

			if (mEcuGroupList == null)
			{
				return false;
			}

			// the undo must run backwards
			// otherwise undo the deltetion out side the documents
			for (int i = mEcuGroupList.Count - 1; i >= 0; i--)
			{
				VEcuGroup ecuGroup = mEcuGroupList[i] as VEcuGroup;
				if (ecuGroup != null)
				{
					mEcuGroupCollection.Add(ecuGroup);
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
			// With a null or empty list the Comment keeps whatever value it had.
			if (mEcuGroupList != null && mEcuGroupList.Count > 0)
			{
				if (mEcuGroupList.Count == 1)
				{
					this.Comment = "ECU Group '" + mEcuGroupList[0].GetLongShortName() + "'";
				}
				else
				{
					this.Comment = string.Empty;

					// create the string
					for (int i = 0; i < mEcuGroupList.Count; i++)
					{
						// The first name opens the plural text and later names are appended, e.g.
						// two groups A and B give "ECU Groups 'A', 'B'".
						if (string.IsNullOrEmpty(Comment))
						{
							this.Comment = "ECU Groups '" + mEcuGroupList[i].GetLongShortName() + "'";
							continue;
						}

						this.Comment += ", '" + mEcuGroupList[i].GetLongShortName() + "'";
					}
				}
			}
		}
	}
}
