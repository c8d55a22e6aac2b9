/*
 * Undoably removes one or more not-inherited variable entries from their collection. A single
 * entry is placed in a fresh list, and a list argument is stored as is. Execute removes each
 * VNotInheritedVariable in list order, and Undo re-adds them from the end of the list back to the
 * start; other element types are passed over. Both calls return false and change nothing when the
 * collection or list is null.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdDelNotInheritedVariable : Command
	{
		// attributes //

		private readonly List<VOdxElement> mNotInheritedVariableList;
		private readonly VNotInheritedVariableCollection mNotInheritedVariableCollection;

		// constructors //

		public CmdDelNotInheritedVariable(VNotInheritedVariableCollection iNotInheritedVariableCollection,
			VNotInheritedVariable iNotInheritedVariable,
			ModelCategory iImpacts) :
			base(iNotInheritedVariableCollection, iImpacts)
		{
			mNotInheritedVariableCollection = iNotInheritedVariableCollection;
			mNotInheritedVariableList = new List<VOdxElement>();
			mNotInheritedVariableList.Add(iNotInheritedVariable);
			InitializeComment();
		}

		public CmdDelNotInheritedVariable(VNotInheritedVariableCollection iNotInheritedVariableCollection,
			List<VOdxElement> iNotInheritedVariableList,
			ModelCategory iImpacts) :
			base(iNotInheritedVariableCollection, iImpacts)
		{
			mNotInheritedVariableCollection = iNotInheritedVariableCollection;
			// The caller's list object is kept, not a copy, so any later change to it changes this
			// command's targets.
			mNotInheritedVariableList = iNotInheritedVariableList;
			InitializeComment();
		}

		// methods //

		public override bool Execute()
		{
			if (mNotInheritedVariableCollection == null) return false;
			if (mNotInheritedVariableList == null) return false;

			for (int i = 0; i < mNotInheritedVariableList.Count; i++)
			{
				var notInheritedVariable = mNotInheritedVariableList[i] as VNotInheritedVariable;
				if (notInheritedVariable != null)
				{
					mNotInheritedVariableCollection.Remove(notInheritedVariable);
				}
			}

			return true;
		}

		public override bool Undo()
		{
			if (mNotInheritedVariableCollection == null) return false;
			if (mNotInheritedVariableList == null) return false;

			// Counting down re-adds the entries in the reverse order of their removal.
			for (int i = mNotInheritedVariableList.Count - 1; i >= 0; i--)
			{
				var notInheritedVariable = mNotInheritedVariableList[i] as VNotInheritedVariable;
				if (notInheritedVariable != null)
				{
					mNotInheritedVariableCollection.Add(notInheritedVariable);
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
			// The text is generic and is only set when at least one target exists.
			if (mNotInheritedVariableList != null && mNotInheritedVariableList.Count > 0)
			{
				Comment = "NotInheritedVariable(s)";
			}
		}
	}
}
