/*
 * Deletes sub-component patterns from their collection while remembering each pattern's position,
 * so Undo can put it back at the same index. Execute first calls CreateIndexSortedList, which maps
 * every pattern's current index to the pattern. If any entry cannot be mapped, Execute removes
 * nothing and returns false. Undo reads that map in ascending index order and inserts each pattern
 * at its recorded index, which rebuilds the original order. Because Undo relies on the map that
 * Execute filled, it must run after a successful Execute.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;


namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdDelSubComponentPattern.
    /// </summary>
    public class CmdDelSubComponentPattern
        : Command
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelSubComponentPattern(VSubComponentPatternCollection iSubComponentPatternCollection, VSubComponentPattern iSubComponentPattern, ModelCategory iImpacts)
            : base(iSubComponentPatternCollection, iImpacts)
        {
            mSubComponentPatternCollection = iSubComponentPatternCollection;
            // One pattern is wrapped in a new list so the index mapping and the undo logic work
            // the same for one or many patterns.
            mSubComponentPatternList = new List<VOdxElement>();
            mSubComponentPatternList.Add(iSubComponentPattern);
            InitializeComment();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelSubComponentPattern(VSubComponentPatternCollection iSubComponentPatternCollection, List<VOdxElement> iSubComponentPatternList, ModelCategory iImpacts)
            : base(iSubComponentPatternCollection, iImpacts)
        {
            mSubComponentPatternCollection = iSubComponentPatternCollection;
            // The caller's list is kept by reference, so the caller changing it before Execute
            // alters which patterns get mapped and removed.
            mSubComponentPatternList = iSubComponentPatternList;
            InitializeComment();
        }

        #endregion

        #region StandardCommands

        private bool CreateIndexSortedList()
        {
            if (mSubComponentPatternCollection == null)
                return false;
            if (mSubComponentPatternList == null)
                return false;
            // An empty list counts as failure here, so Execute on an empty list returns false
            // instead of true.
            if (mSubComponentPatternList.Count == 0)
                return false;
            // A new map is built on every call, so each Execute, including a redo after Undo,
            // records the positions the patterns hold at that moment.
            mIndexSortedList = new SortedList();
            for (int i = 0; i < mSubComponentPatternList.Count; i++)
            {
                VSubComponentPattern tmpSubComponentPattern = mSubComponentPatternList[i] as VSubComponentPattern;
                if (tmpSubComponentPattern != null)
                {
                    int k = mSubComponentPatternCollection.IndexOf(tmpSubComponentPattern);
                    if (k > -1)
                    {
                        // SortedList keeps its keys in ascending order, and Add throws
                        // ArgumentException on a repeated key, so a pattern listed twice maps to
                        // the same index and stops the build with an exception.
                        mIndexSortedList.Add(k, tmpSubComponentPattern);
                    }
                }
            }
            // A count mismatch means some entry was not a VSubComponentPattern or was not in the
            // collection; returning false then makes Execute delete nothing at all.
            if (mIndexSortedList.Count != mSubComponentPatternList.Count)
                return false;
            return true;
        }

        public override bool Execute()
        {
            if (mSubComponentPatternCollection == null)
                return false;
            if (mSubComponentPatternList == null)
                return false;
            if (CreateIndexSortedList() == false)
                return false;
            // Removal is done by reference in ascending index order; because the indices were
            // recorded before any removal, the shifting of later elements does not affect what
            // Undo restores.
            for (int i = 0; i < mIndexSortedList.Count; i++)
            {
                VSubComponentPattern tmpSubComponentPattern = mIndexSortedList.GetByIndex(i) as VSubComponentPattern;
                if (tmpSubComponentPattern != null)
                {
                    mSubComponentPatternCollection.Remove(tmpSubComponentPattern);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mSubComponentPatternCollection == null)
                return false;
            if (mSubComponentPatternList == null)
                return false;
            // Inserting in ascending index order rebuilds the original layout; e.g. removing B
            // (index 1) and D (index 3) from [A,B,C,D] leaves [A,C], inserting B at 1 gives
            // [A,B,C], then D at 3 gives [A,B,C,D].
            for (int i = 0; i < mIndexSortedList.Count; i++)
            {
                VSubComponentPattern tmpSubComponentPattern = mIndexSortedList.GetByIndex(i) as VSubComponentPattern;
                if (tmpSubComponentPattern != null)
                {
                    int tmpIndex;
                    // The SortedList key comes back as an object, so it is turned into text and
                    // parsed back to an int; a parse failure or a negative index ends Undo with
                    // false, leaving any earlier inserts in place.
                    if (int.TryParse(mIndexSortedList.GetKey(i).ToString(), out tmpIndex) == false)
                        return false;
                    if (tmpIndex < 0)
                        return false;
                    // An index beyond the current count cannot be used for Insert, so the pattern
                    // is appended with Add; an index equal to the count still goes through Insert.
                    if (tmpIndex > mSubComponentPatternCollection.Count())
                    {
                        mSubComponentPatternCollection.Add(tmpSubComponentPattern);
                    }
                    else
                    {
                        mSubComponentPatternCollection.Insert(tmpIndex, tmpSubComponentPattern);
                    }
                }
            }
            return true;
        }

        #endregion

        #region Initialize Command

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            if ((mSubComponentPatternList != null) && (mSubComponentPatternList.Count > 0))
            {
                if (mSubComponentPatternList.Count == 1)
                {
                    // The count is put into the text, e.g. "1 SubComponent Pattern" or "3
                    // SubComponent Patterns"; a null or empty list leaves Comment unchanged.
                    Comment = mSubComponentPatternList.Count + " SubComponent Pattern";
                }
                else
                {
                    Comment = mSubComponentPatternList.Count + " SubComponent Patterns";
                }
            }
        }

        #endregion

        #region My Attributes

        private readonly List<VOdxElement> mSubComponentPatternList;

        private readonly VSubComponentPatternCollection mSubComponentPatternCollection;

        /// <summary>
        /// Written only by CreateIndexSortedList, so it stays null until Execute has run, and the
        /// map it holds is the one Undo reads.
        /// </summary>
        private SortedList mIndexSortedList;

        #endregion
    }
}
