/*
 * Undoably deletes one or more not-inherited DOP entries from a collection. A single entry is
 * wrapped in a new list, and a list argument is used as given. Execute removes matching entries
 * front to back, and Undo re-adds them back to front. Anything in the list that is not a
 * VNotInheritedDop is ignored.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdDelNotInheritedDop : Command
	{
		// attributes //

		private readonly List<VOdxElement> mNotInheritedDopList;
		private readonly VNotInheritedDopCollection mNotInheritedDopCollection;

		// constructors //

		public CmdDelNotInheritedDop(VNotInheritedDopCollection iNotInheritedDopCollection,
			VNotInheritedDop iNotInheritedDop,
			ModelCategory iImpacts) :
			base(iNotInheritedDopCollection, iImpacts)
		{
			mNotInheritedDopCollection = iNotInheritedDopCollection;
			mNotInheritedDopList = new List<VOdxElement>();
			mNotInheritedDopList.Add(iNotInheritedDop);
			InitializeComment();
		}

		public CmdDelNotInheritedDop(VNotInheritedDopCollection iNotInheritedDopCollection,
			List<VOdxElement> iNotInheritedDopList,
			ModelCategory iImpacts) :
			base(iNotInheritedDopCollection, iImpacts)
		{
			mNotInheritedDopCollection = iNotInheritedDopCollection;
			// This is the same list object the caller passed, so changes the caller makes to it
			// later are seen by Execute and Undo.
			mNotInheritedDopList = iNotInheritedDopList;
			InitializeComment();
		}

		// methods //

		public override bool Execute()
		{
			// A null collection or list fails the command before anything is removed.
			if (mNotInheritedDopCollection == null) return false;
			if (mNotInheritedDopList == null) return false;

			for (int i = 0; i < mNotInheritedDopList.Count; i++)
			{
				var notInheritedDop = mNotInheritedDopList[i] as VNotInheritedDop;
				if (notInheritedDop != null)
				{
					mNotInheritedDopCollection.Remove(notInheritedDop);
				}
			}

			return true;
		}

		public override bool Undo()
		{
			if (mNotInheritedDopCollection == null) return false;
			if (mNotInheritedDopList == null) return false;

			for (int i = mNotInheritedDopList.Count - 1; i >= 0; i--)
			{
				var notInheritedDop = mNotInheritedDopList[i] as VNotInheritedDop;
				if (notInheritedDop != null)
				{
					mNotInheritedDopCollection.Add(notInheritedDop);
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
			if (mNotInheritedDopList != null && mNotInheritedDopList.Count > 0)
			{
				// Generic label set only when there is at least one target; individual names are
				// not listed.
				Comment = "NotInheritedDop(s)";
			}
		}
	}
}
