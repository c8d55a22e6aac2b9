/*
 * Undoably deletes one or more not-inherited table entries from a collection. Both constructors
 * turn their input into a target list and set the display text. Execute removes each entry that is
 * a VNotInheritedTable in list order, and Undo adds the same objects back in reverse order. A null
 * collection or list makes both calls return false without effect.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdDelNotInheritedTable : Command
	{
		// attributes //

		private readonly List<VOdxElement> mNotInheritedTableList;
		private readonly VNotInheritedTableCollection mNotInheritedTableCollection;

		// constructors //

		public CmdDelNotInheritedTable(VNotInheritedTableCollection iNotInheritedTableCollection,
			VNotInheritedTable iNotInheritedTable,
			ModelCategory iImpacts) :
			base(iNotInheritedTableCollection, iImpacts)
		{
			mNotInheritedTableCollection = iNotInheritedTableCollection;
			mNotInheritedTableList = new List<VOdxElement>();
			mNotInheritedTableList.Add(iNotInheritedTable);
			InitializeComment();
		}

		public CmdDelNotInheritedTable(VNotInheritedTableCollection iNotInheritedTableCollection,
			List<VOdxElement> iNotInheritedTableList,
			ModelCategory iImpacts) :
			base(iNotInheritedTableCollection, iImpacts)
		{
			mNotInheritedTableCollection = iNotInheritedTableCollection;
			// The list is not copied, so later changes the caller makes to it alter what this
			// command removes and restores.
			mNotInheritedTableList = iNotInheritedTableList;
			InitializeComment();
		}

		// methods //

		public override bool Execute()
		{
			if (mNotInheritedTableCollection == null) return false;
			if (mNotInheritedTableList == null) return false;

			for (int i = 0; i < mNotInheritedTableList.Count; i++)
			{
				var notInheritedTable = mNotInheritedTableList[i] as VNotInheritedTable;
				if (notInheritedTable != null)
				{
					mNotInheritedTableCollection.Remove(notInheritedTable);
				}
			}

			return true;
		}

		public override bool Undo()
		{
			if (mNotInheritedTableCollection == null) return false;
			if (mNotInheritedTableList == null) return false;

			// Entries come back last-removed first, the reverse of Execute.
			for (int i = mNotInheritedTableList.Count - 1; i >= 0; i--)
			{
				var notInheritedTable = mNotInheritedTableList[i] as VNotInheritedTable;
				if (notInheritedTable != null)
				{
					mNotInheritedTableCollection.Add(notInheritedTable);
				}
			}

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		public override void InitializeComment()
		{
			// The label only says that table entries were deleted; it is left unset for a null or
			// empty list.
			if (mNotInheritedTableList != null && mNotInheritedTableList.Count > 0)
			{
				Comment = "NotInheritedTable(s)";
			}
		}
	}
}
