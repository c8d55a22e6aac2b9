/*
 * Deletes a set of ECU variant patterns from their collection as an undoable command and puts them
 * back at their former positions on undo. Execute first records each pattern's current index in a
 * SortedList keyed by that index, then removes the patterns; Undo walks the list in ascending
 * index order and reinserts each one. Undo reads the SortedList built by Execute, so Execute must
 * have run first. The comment text gives the number of patterns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using System.Collections;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdDelEcuVariantPattern : Command
	{
		private readonly List<VOdxElement> mEcuVariantPatternList;
		private readonly VEcuVariantPatternCollection mEcuVariantPatternCollection;
		/// <summary>
		/// Maps each pattern's index in the collection, taken before deletion, to the pattern
		/// itself; built by CreateIndexSortedList and read by Undo.
		/// </summary>
		private SortedList mIndexSortedList;

		public CmdDelEcuVariantPattern(VEcuVariantPatternCollection iEcuVariantPatternCollection, VEcuVariantPattern iEcuVariantPattern, ModelCategory iImpacts)
			: base(iEcuVariantPatternCollection, iImpacts)
		{
			mEcuVariantPatternCollection = iEcuVariantPatternCollection;

			// attribute initializing

			mEcuVariantPatternList = new List<VOdxElement>();
			mEcuVariantPatternList.Add(iEcuVariantPattern);

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Initializes a new instance of the CmdDelEcuVariantPattern class.
		/// </summary>
		/// <param name="iEcuVariantPatternCollection">Collection the EcuVariantPatterns are deleted from.</param>
		/// <param name="iEcuVariantPatternList">List of EcuVariantPattern to delete</param>
		/// <param name="iImpacts">Model categories affected by the command.</param>
		public CmdDelEcuVariantPattern(VEcuVariantPatternCollection iEcuVariantPatternCollection, List<VOdxElement> iEcuVariantPatternList, ModelCategory iImpacts)
			: base(iEcuVariantPatternCollection, iImpacts)
		{
			mEcuVariantPatternCollection = iEcuVariantPatternCollection;
			mEcuVariantPatternList = iEcuVariantPatternList;

			// execute initializing
			InitializeComment();
		}

		/// <summary>
		/// Creates the index sorted list.
		/// </summary>
		/// <returns>Create the index sorted list succeeded.</returns>
		private bool CreateIndexSortedList()
		{
			if (mEcuVariantPatternCollection == null)
			{
				return false;
			}

			if (mEcuVariantPatternList == null)
			{
				return false;
			}

			if (mEcuVariantPatternList.Count == 0)
			{
				return false;
			}

			// A fresh list on every call, so the recorded indices always match the collection as
			// it is just before this removal.
			mIndexSortedList = new SortedList();
			for (int i = 0; i < mEcuVariantPatternList.Count; i++)
			{
				VEcuVariantPattern ecuVariantPattern = mEcuVariantPatternList[i] as VEcuVariantPattern;
				if (ecuVariantPattern != null)
				{
					int index = mEcuVariantPatternCollection.IndexOf(ecuVariantPattern);
					if (index > -1)
					{
						// Patterns not found in the collection are skipped; SortedList.Add throws
						// ArgumentException if the same pattern appears twice, since both entries
						// share one index key.
						mIndexSortedList.Add(index, ecuVariantPattern);
					}
				}
			}

			// Fails if any entry is not a VEcuVariantPattern or is not in the collection, so
			// Execute deletes nothing unless every pattern was found.
			if (mIndexSortedList.Count != mEcuVariantPatternList.Count)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Execute the delete of the EcuVariantPattern
		/// </summary>
		/// <returns>Delete operation succeeded.</returns>
		public override bool Execute()
		{
			if (mEcuVariantPatternCollection == null)
			{
				return false;
			}

			if (mEcuVariantPatternList == null)
			{
				return false;
			}

			if (!CreateIndexSortedList())
			{
				return false;
			}

			for (int i = 0; i < mIndexSortedList.Count; i++)
			{
				VEcuVariantPattern ecuVariantPattern = mIndexSortedList.GetByIndex(i) as VEcuVariantPattern;
				if (ecuVariantPattern != null)
				{
					// Removal is by reference, so earlier removals shifting later positions does
					// not matter here.
					mEcuVariantPatternCollection.Remove(ecuVariantPattern);
				}
			}

			return true;
		}

		/// <summary>
		/// Undo the delete of the EcuVariantPattern
		/// </summary>
		/// <returns>Undo operation succeeded.</returns>
		public override bool Undo()
		{
			if (mEcuVariantPatternCollection == null)
			{
				return false;
			}

			if (mEcuVariantPatternList == null)
			{
				return false;
			}

			// Ascending order is what restores exact positions: with [A,B,C,D,E], removing B (1)
			// and D (3) leaves [A,C,E]; inserting B at 1 gives [A,B,C,E], then D at 3 gives
			// [A,B,C,D,E].
			for (int i = 0; i < mIndexSortedList.Count; i++)
			{
				VEcuVariantPattern ecuVariantPattern = mIndexSortedList.GetByIndex(i) as VEcuVariantPattern;
				if (ecuVariantPattern != null)
				{
					int index;
					// Keys are boxed ints, so parsing their text recovers the stored index.
					if (!int.TryParse(mIndexSortedList.GetKey(i).ToString(), out index))
					{
						return false;
					}

					if (index < 0)
					{
						return false;
					}

					// An index past the end appends instead, because Insert accepts at most Count;
					// an index equal to Count still goes through Insert.
					if (index > mEcuVariantPatternCollection.Count())
					{
						mEcuVariantPatternCollection.Add(ecuVariantPattern);
					}
					else
					{
						mEcuVariantPatternCollection.Insert(index, ecuVariantPattern);
					}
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
			if (mEcuVariantPatternList != null && mEcuVariantPatternList.Count > 0)
			{
				if (mEcuVariantPatternList.Count == 1)
				{
					this.Comment = mEcuVariantPatternList.Count + " ECU Variant Pattern";
				}
				else
				{
					this.Comment = mEcuVariantPatternList.Count + " ECU Variant Patterns";
				}
			}
		}
	}
}
