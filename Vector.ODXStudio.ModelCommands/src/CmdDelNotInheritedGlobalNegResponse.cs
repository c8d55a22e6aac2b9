/*
 * Undoably deletes not-inherited global negative response entries from their collection, either
 * one entry or a caller-supplied list. The targets are fixed at construction, when the display
 * text is also set. Execute removes the entries in list order, and Undo adds them back starting
 * from the end of the list. Only entries that cast to VNotInheritedGlobalNegResponse are touched.
 * If the collection or the list is null, both Execute and Undo return false before changing
 * anything.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdDelNotInheritedGlobalNegResponse : Command
	{
		// attributes //

		private readonly List<VOdxElement> mNotInheritedGlobalNegResponseList;
		private readonly VNotInheritedGlobalNegResponseCollection mNotInheritedGlobalNegResponseCollection;

		// constructors //

		public CmdDelNotInheritedGlobalNegResponse(VNotInheritedGlobalNegResponseCollection iNotInheritedGlobalNegResponseCollection,
			VNotInheritedGlobalNegResponse iNotInheritedGlobalNegResponse,
			ModelCategory iImpacts) :
			base(iNotInheritedGlobalNegResponseCollection, iImpacts)
		{
			mNotInheritedGlobalNegResponseCollection = iNotInheritedGlobalNegResponseCollection;
			mNotInheritedGlobalNegResponseList = new List<VOdxElement>();
			mNotInheritedGlobalNegResponseList.Add(iNotInheritedGlobalNegResponse);
			InitializeComment();
		}

		public CmdDelNotInheritedGlobalNegResponse(VNotInheritedGlobalNegResponseCollection iNotInheritedGlobalNegResponseCollection,
			List<VOdxElement> iNotInheritedGlobalNegResponseList,
			ModelCategory iImpacts) :
			base(iNotInheritedGlobalNegResponseCollection, iImpacts)
		{
			mNotInheritedGlobalNegResponseCollection = iNotInheritedGlobalNegResponseCollection;
			// Holds the caller's list by reference rather than copying it, so the caller must not
			// change it while the command may still run or be undone.
			mNotInheritedGlobalNegResponseList = iNotInheritedGlobalNegResponseList;
			InitializeComment();
		}

		// methods //

		public override bool Execute()
		{
			if (mNotInheritedGlobalNegResponseCollection == null) return false;
			if (mNotInheritedGlobalNegResponseList == null) return false;

			for (int i = 0; i < mNotInheritedGlobalNegResponseList.Count; i++)
			{
				// The as-cast yields null for other element types, which this check then skips.
				var notInheritedGlobalNegResponse = mNotInheritedGlobalNegResponseList[i] as VNotInheritedGlobalNegResponse;
				if (notInheritedGlobalNegResponse != null)
				{
					mNotInheritedGlobalNegResponseCollection.Remove(notInheritedGlobalNegResponse);
				}
			}

			return true;
		}

		public override bool Undo()
		{
			if (mNotInheritedGlobalNegResponseCollection == null) return false;
			if (mNotInheritedGlobalNegResponseList == null) return false;

			// The reverse walk mirrors Execute, restoring the last removed entry first.
			for (int i = mNotInheritedGlobalNegResponseList.Count - 1; i >= 0; i--)
			{
				var notInheritedGlobalNegResponse = mNotInheritedGlobalNegResponseList[i] as VNotInheritedGlobalNegResponse;
				if (notInheritedGlobalNegResponse != null)
				{
					mNotInheritedGlobalNegResponseCollection.Add(notInheritedGlobalNegResponse);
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
			// With a null or empty list this leaves Comment as the base set it.
			if (mNotInheritedGlobalNegResponseList != null && mNotInheritedGlobalNegResponseList.Count > 0)
			{
				Comment = "NotInheritedGlobalNegResponse(s)";
			}
		}
	}
}
