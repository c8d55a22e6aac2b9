/*
 * Deletes entries from a simple-or-complex value choice collection as an undoable command and
 * reinserts them at their former positions on undo. Execute first records each entry's current
 * index as a SortedList key, then removes the entries still present. Undo walks the sorted entries
 * in ascending index order and inserts each one that is missing. The sorted list is the only state
 * passed from Execute to Undo, so Undo needs a prior successful Execute.
 */
using System.Collections;
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdDelValueChoice : Command
	{
		#region constructor
		public CmdDelValueChoice(VSimpleValueComplexValueChoiceCollection iParentCollection, ISimpleValueComplexValueChoice iValueChoice, ModelCategory iImpacts)
			: base(iParentCollection, iImpacts)
		{
			mParentCollection = iParentCollection;
			mValueChoiceList = new List<VOdxElement>();
			// iValueChoice must not be null, because IsSimpleValue is called on it directly; the
			// list holds whatever GetAsSimpleValue or GetAsComplexValue returns, not iValueChoice
			// itself.
			if (iValueChoice.IsSimpleValue())
			{
				mValueChoiceList.Add(iValueChoice.GetAsSimpleValue());
			}
			else
			{
				mValueChoiceList.Add(iValueChoice.GetAsComplexValue());
			}
			InitializeComment();
		}

		public CmdDelValueChoice(VSimpleValueComplexValueChoiceCollection iParentCollection, List<VOdxElement> iValueChoiceList, ModelCategory iImpacts)
			: base(iParentCollection, iImpacts)
		{
			mParentCollection = iParentCollection;
			// The caller's list reference is stored without copying.
			mValueChoiceList = iValueChoiceList;
			InitializeComment();
		}
		#endregion

		#region members

		private readonly List<VOdxElement> mValueChoiceList;

		private readonly VSimpleValueComplexValueChoiceCollection mParentCollection;
		/// <summary>
		/// Maps each entry's index before deletion to the entry; built in Execute, read in Undo.
		/// </summary>
		private SortedList mIndexSortedList;
		#endregion
		
		#region methods
		/// <summary>
		/// Returns false for a null collection or a null or empty list, and whenever an entry does
		/// not cast to ISimpleValueComplexValueChoice or has no index, since the recorded count
		/// then falls short of the list count. Two entries with the same index make SortedList.Add
		/// throw ArgumentException.
		/// </summary>
		private bool CreateIndexSortedList()
		{
			if (mParentCollection == null)
			{
				return false;
			}
			if (mValueChoiceList == null)
			{
				return false;
			}
			if (mValueChoiceList.Count == 0)
			{
				return false;
			}
			// A fresh list is made per call, so the indices match the collection at that moment.
			mIndexSortedList = new SortedList();
			for (int i = 0; i < mValueChoiceList.Count; i++)
			{
				var valueChoice = mValueChoiceList[i] as ISimpleValueComplexValueChoice;
				if (valueChoice != null)
				{
					int indexNumber = mParentCollection.IndexOf(valueChoice);
					if (indexNumber > -1)
					{
						mIndexSortedList.Add(indexNumber, valueChoice);
					}
				}
			}
			if (mIndexSortedList.Count != mValueChoiceList.Count)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region Command overrides
		/// <summary>
		/// Execute the command
		/// </summary>
		/// <returns>If successful it returns true, otherwise false</returns>
		public override bool Execute()
		{
			if (mValueChoiceList == null)
			{
				return false;
			}
			// This call also covers a null parent collection, which Execute does not test itself.
			if (!CreateIndexSortedList())
			{
				return false;
			}
			for (int i = 0; i < mIndexSortedList.Count; i++)
			{
				var simpleValueComplexValueChoice = mIndexSortedList.GetByIndex(i) as ISimpleValueComplexValueChoice;
				// Contains skips entries no longer in the collection, so Remove is only called for
				// ones present.
				if (simpleValueComplexValueChoice != null && mParentCollection.Contains(simpleValueComplexValueChoice))
				{
					mParentCollection.Remove(simpleValueComplexValueChoice);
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
			if (mValueChoiceList == null)
			{
				return false;
			}
			// Ascending order rebuilds positions: entries at 0 and 2 of P,Q,R,S leave Q,S; P at 0
			// gives P,Q,S, then R at 2 gives P,Q,R,S.
			for (int i = 0; i < mIndexSortedList.Count; i++)
			{
				var simpleValueComplexValueChoice = mIndexSortedList.GetByIndex(i) as ISimpleValueComplexValueChoice;
				if (simpleValueComplexValueChoice != null)
				{
					int indexNumber;
					// SortedList returns keys as object, so the boxed int is recovered by parsing
					// its string form.
					if (!int.TryParse(mIndexSortedList.GetKey(i).ToString(), out indexNumber))
					{
						return false;
					}
					if (indexNumber < 0)
					{
						return false;
					}
					// An entry already back in the collection is not inserted again, so a second
					// Undo adds no duplicates.
					if (!mParentCollection.Contains(simpleValueComplexValueChoice))
					{
						// An index beyond the current Count falls back to appending; an index
						// equal to Count still goes through Insert.
						if (indexNumber > mParentCollection.Count())
						{
							mParentCollection.Add(simpleValueComplexValueChoice);
						}
						else
						{
							mParentCollection.Insert(indexNumber, simpleValueComplexValueChoice);
						}
					}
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
			// A null or empty list leaves Comment unset; three entries give "3 Simple or Complex
			// Values".
			if ((mValueChoiceList != null) && (mValueChoiceList.Count > 0))
			{
				if (mValueChoiceList.Count == 1)
				{
					Comment = "1 Simple or Complex Value";
				}
				else
				{
					Comment = mValueChoiceList.Count + " Simple or Complex Values";
				}
			}
		}

		#endregion

	}
}
