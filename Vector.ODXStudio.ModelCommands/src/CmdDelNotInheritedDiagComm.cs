/*
 * Undoably removes one or more not-inherited diag-comm entries from their collection. Both
 * constructors reduce the input to a list and set a fixed display text. Execute removes each entry
 * in list order, and Undo adds them back in reverse order. Entries that are not
 * VNotInheritedDiagComm are skipped both ways, and a null collection or list makes either call
 * return false with no change.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdDelNotInheritedDiagComm : Command
	{
		// attributes //

		private readonly List<VOdxElement> mNotInheritedDiagCommList;
		private readonly VNotInheritedDiagCommCollection mNotInheritedDiagCommCollection;

		// constructors //

		public CmdDelNotInheritedDiagComm(VNotInheritedDiagCommCollection iNotInheritedDiagCommCollection,
			VNotInheritedDiagComm iNotInheritedDiagComm,
			ModelCategory iImpacts) :
			base(iNotInheritedDiagCommCollection, iImpacts)
		{
			mNotInheritedDiagCommCollection = iNotInheritedDiagCommCollection;
			mNotInheritedDiagCommList = new List<VOdxElement>();
			mNotInheritedDiagCommList.Add(iNotInheritedDiagComm);
			InitializeComment();
		}

		public CmdDelNotInheritedDiagComm(VNotInheritedDiagCommCollection iNotInheritedDiagCommCollection,
			List<VOdxElement> iNotInheritedDiagCommList,
			ModelCategory iImpacts) :
			base(iNotInheritedDiagCommCollection, iImpacts)
		{
			mNotInheritedDiagCommCollection = iNotInheritedDiagCommCollection;
			// The caller's list is stored by reference, not copied, so later edits to it change
			// what Execute and Undo act on.
			mNotInheritedDiagCommList = iNotInheritedDiagCommList;
			InitializeComment();
		}

		// methods //

		public override bool Execute()
		{
			if (mNotInheritedDiagCommCollection == null) return false;
			if (mNotInheritedDiagCommList == null) return false;

			for (int i = 0; i < mNotInheritedDiagCommList.Count; i++)
			{
				var notInheritedDiagComm = mNotInheritedDiagCommList[i] as VNotInheritedDiagComm;
				if (notInheritedDiagComm != null)
				{
					mNotInheritedDiagCommCollection.Remove(notInheritedDiagComm);
				}
			}

			return true;
		}

		public override bool Undo()
		{
			if (mNotInheritedDiagCommCollection == null) return false;
			if (mNotInheritedDiagCommList == null) return false;

			// Iterates from the end so the last entry removed is the first added back.
			for (int i = mNotInheritedDiagCommList.Count - 1; i >= 0; i--)
			{
				var notInheritedDiagComm = mNotInheritedDiagCommList[i] as VNotInheritedDiagComm;
				if (notInheritedDiagComm != null)
				{
					mNotInheritedDiagCommCollection.Add(notInheritedDiagComm);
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
			// The text does not name the entries; with a null or empty list, Comment keeps
			// whatever value the base set.
			if (mNotInheritedDiagCommList != null && mNotInheritedDiagCommList.Count > 0)
			{
				Comment = "NotInheritedDiagComm(s)";
			}
		}
	}
}
