/*
 * Removes one or more comparam subset links from their collection as an undoable command and
 * re-adds them on undo. Execute removes the entries in list order and Undo adds them back in
 * reverse list order. No positions are recorded, so where they land is left to the collection's
 * Add. Entries that are not VComparamSubsetLink are skipped silently in both directions, and the
 * constructors set Comment from the number of links.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdDelComparamSubsetLink : Command
	{
		#region constructor
		public CmdDelComparamSubsetLink(VComparamSubsetLinkCollection iComparamSubsetLinkCollection, VComparamSubsetLink iComparamSubsetLink, ModelCategory iImpacts)
			: base(iComparamSubsetLinkCollection, iImpacts)
		{
			mComparamSubsetLinkCollection = iComparamSubsetLinkCollection;
			// A single link is wrapped in a list so the same loops serve both constructors.
			mComparamSubsetLinkList = new List<VOdxElement>();
			mComparamSubsetLinkList.Add(iComparamSubsetLink);
			InitializeComment();
		}

		public CmdDelComparamSubsetLink(VComparamSubsetLinkCollection iComparamSubsetLinkCollection, List<VOdxElement> iComparamSubsetLinkList, ModelCategory iImpacts)
			: base(iComparamSubsetLinkCollection, iImpacts)
		{
			mComparamSubsetLinkCollection = iComparamSubsetLinkCollection;
			// The caller's list reference is stored as is; Execute and Undo read its contents when
			// they run, not at construction.
			mComparamSubsetLinkList = iComparamSubsetLinkList;
			InitializeComment();
		}
		#endregion

		#region members

		private readonly List<VOdxElement> mComparamSubsetLinkList;

		private readonly VComparamSubsetLinkCollection mComparamSubsetLinkCollection;
		#endregion

		#region Command overrides
		/// <summary>
		/// Execute the command
		/// </summary>
		/// <returns>If successful it returns true, otherwise false</returns>
		public override bool Execute()
		{
			if (mComparamSubsetLinkCollection == null)
			{
				return false;
			}
			if (mComparamSubsetLinkList == null)
			{
				return false;
			}
			// Null or mistyped entries are passed over without failing the command, so true is
			// returned even if nothing was removed.
			for (int i = 0; i < mComparamSubsetLinkList.Count; i++)
			{
				var comparamSubsetLink = mComparamSubsetLinkList[i] as VComparamSubsetLink;
				if (comparamSubsetLink != null)
				{
					mComparamSubsetLinkCollection.Remove(comparamSubsetLink);
				}
			}
			return true;
		}

		/// <summary>
		/// Undo the command
		/// </summary>
		/// <returns>If successful it returns true, otherwise false</returns>
		public override bool Undo()
		{
			if (mComparamSubsetLinkCollection == null)
			{
				return false;
			}
			if (mComparamSubsetLinkList == null)
			{
				return false;
			}
			// Walking backwards mirrors the removal order: for links X then Y removed, Y is added
			// first and X second.
			for (int i = mComparamSubsetLinkList.Count - 1; i >= 0; i--)
			{
				var comparamSubsetLink = mComparamSubsetLinkList[i] as VComparamSubsetLink;
				if (comparamSubsetLink != null)
				{
					mComparamSubsetLinkCollection.Add(comparamSubsetLink);
				}
			}
			return true;
		}

		/// <summary>
		/// Initialize the command name. 
		/// Pattern: "Action"
		/// </summary>
		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		/// <summary>
		/// Initialize the command comment. 
		/// Pattern: "Object"
		/// </summary>
		public override void InitializeComment()
		{
			// Nothing is set for a null or empty list; two links give "2 Referenced
			// ComparamSubsets".
			if ((mComparamSubsetLinkList != null) && (mComparamSubsetLinkList.Count > 0))
			{
				if (mComparamSubsetLinkList.Count == 1)
				{
					Comment = "1 Referenced ComparamSubset";
				}
				else
				{
					Comment = mComparamSubsetLinkList.Count + " Referenced ComparamSubsets";
				}
			}
		}

		#endregion
	}
}
