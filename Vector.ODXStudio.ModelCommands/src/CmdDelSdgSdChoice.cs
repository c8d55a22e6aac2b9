/*
 * Deletes Sdg/Sd elements from one parent as an undoable command, in one of two modes set by the
 * constructor: children of a VSdg, or VSdg entries of a VSdgCollection. In VSdg mode, Execute
 * first calls CreateIndexSortedList to record each child's current position in mIndexSortedList,
 * then removes the children. Undo reads that list in ascending index order and reinserts each
 * child at its recorded position. In collection mode no positions are kept, so Undo appends the
 * entries back. Undo in VSdg mode relies on the list that only Execute builds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Each constructor sets only one of mSdg and mSdgCollection, and Execute, Undo and
    /// InitializeComment test mSdg first.
    /// </summary>
    public class CmdDelSdgSdChoice : Command
    {
        #region variables

        /// <summary>
        /// List with ISdg/VSd element to delete.
        /// </summary>
        private readonly List<ISdgSdChoice> mSdgSdChoiceList;

        /// <summary>
        /// Sdg as delete parent.
        /// </summary>
        private readonly VSdg mSdg;

        /// <summary>
        /// SdgCollection as delete parent.
        /// </summary>
        private readonly VSdgCollection mSdgCollection;

        /// <summary>
        /// Defines a SortedList which has as keys the indices of each deleted ISdg/VSd elements
        /// and as values the appropriate ISdg/VSd elements.
        /// </summary>
        private SortedList mIndexSortedList;
        #endregion

        #region Constructors

        /// <summary>
        /// The single element is wrapped in a new one-item list, so the rest of the class only
        /// handles lists.
        /// </summary>
        public CmdDelSdgSdChoice(VSdg iSdg, ISdgSdChoice iSdgSdChoice, ModelCategory iImpacts)
            : base(iSdg, iImpacts)
        {
            mSdg = iSdg;
            mSdgSdChoiceList = new List<ISdgSdChoice>();
            mSdgSdChoiceList.Add(iSdgSdChoice);
            InitializeComment();
        }

        /// <summary>
        /// The caller's list is kept by reference, not copied, so later changes the caller makes to
        /// it are seen by Execute and Undo.
        /// </summary>
        public CmdDelSdgSdChoice(VSdg iSdg, List<ISdgSdChoice> iSdgSdChoiceList, ModelCategory iImpacts)
            : base(iSdg, iImpacts)
        {
            mSdg = iSdg;
            mSdgSdChoiceList = iSdgSdChoiceList;
            InitializeComment();
        }

        public CmdDelSdgSdChoice(VSdgCollection iSdgCollection, VSdg iSdg, ModelCategory iImpacts)
            : base(iSdgCollection, iImpacts)
        {
            mSdgCollection = iSdgCollection;
            mSdgSdChoiceList = new List<ISdgSdChoice>();
            mSdgSdChoiceList.Add(iSdg);
            InitializeComment();
        }

        public CmdDelSdgSdChoice(VSdgCollection iSdgCollection, List<ISdgSdChoice> iSdgSdChoiceList, ModelCategory iImpacts)
            : base(iSdgCollection, iImpacts)
        {
            mSdgCollection = iSdgCollection;
            mSdgSdChoiceList = iSdgSdChoiceList;
            InitializeComment();
        }
        #endregion
        
        #region Helpers
        /// <summary>
        /// Create a SortedList with ISdg/VSd elements and its indices in SdgSdChoiceCollection.
        /// </summary>
        private bool CreateIndexSortedList()
        {
            if (mSdg == null)
            {
                return false;
            }

            if (mSdg.SdgSdChoiceCollection() == null)
            {
                return false;
            }

            if (mSdgSdChoiceList == null)
            {
                return false;
            }

            if (mSdgSdChoiceList.Count == 0)
            {
                return false;
            }

            /// Create SortedList.
            /// Now this list is sorted ascending from index number 0 to end.
            /// So, we are able to add elements at their previous position later in Undo().
            /// Key  : Index of deleted element.
            /// Value: deleted element
            mIndexSortedList = new SortedList();

            // Null entries are skipped, and entries that IndexOf cannot find (it returns -1) are
            // not recorded. Either case leaves the count short, which makes the method return
            // false below.
            for (int rIndex = 0; rIndex < mSdgSdChoiceList.Count; rIndex++)
            {
                ISdgSdChoice rSdgSdChoice = mSdgSdChoiceList[rIndex];
                if (rSdgSdChoice != null)
                {
                    int rChildIndex = mSdg.SdgSdChoiceCollection().IndexOf(rSdgSdChoice);
                    if (rChildIndex > -1)
                    {
                        // The key is the position before anything is removed. SortedList.Add
                        // throws an ArgumentException for a key already present, so two entries
                        // resolving to the same index are not accepted.
                        mIndexSortedList.Add(rChildIndex, rSdgSdChoice);
                    }
                }
            }

            // All or nothing: if even one requested element was null or missing, the method fails
            // and Execute removes nothing.
            if (mIndexSortedList.Count != mSdgSdChoiceList.Count)
            {
                return false;
            }

            return true;
        }

        #endregion
        #region methods

        public override bool Execute()
        {
            if (mSdgSdChoiceList == null)
            {
                return false;
            }

            if (mSdg != null)
            {
                if (!CreateIndexSortedList())
                {
                    return false;
                }

                // Removal goes by object, not by the recorded index, so positions shifting as
                // earlier elements disappear do not matter here.
                for (int rIndex = 0; rIndex < mIndexSortedList.Count; rIndex++)
                {
                    ISdgSdChoice rObject = mIndexSortedList.GetByIndex(rIndex) as ISdgSdChoice;
                    if (rObject != null)
                    {
                        mSdg.SdgSdChoiceCollection().Remove(rObject);
                    }
                }
                return true;
            }
            if (mSdgCollection != null)
            {
                // Entries that are not VSdg are skipped without failing the command.
                for (int rIndex = 0; rIndex < mSdgSdChoiceList.Count; rIndex++)
                {
                    VSdg rSdg = mSdgSdChoiceList[rIndex] as VSdg;
                    if (rSdg != null)
                    {
                        mSdgCollection.Remove(rSdg);
                    }
                }
                return true;
            }
            return false;
        }

        public override bool Undo()
        {
            if (mSdgSdChoiceList == null)
            {
                return false;
            }

            if (mSdg != null)
            {
                // Ascending key order restores the original layout, because every lower position
                // is already back when a higher one is inserted. Example: from [a,b,c,d,e],
                // Execute removes b (key 1) and d (key 3), leaving [a,c,e]. Undo inserts b at 1,
                // giving [a,b,c,e], then d at 3, giving [a,b,c,d,e].
                for (int rIndex = 0; rIndex < mIndexSortedList.Count; rIndex++)
                {
                    ISdgSdChoice rObject = mIndexSortedList.GetByIndex(rIndex) as ISdgSdChoice;
                    if (rObject != null)
                    {
                        int rKey;
                        // The non-generic SortedList returns the key as a boxed object, which is
                        // turned into text and parsed back into an int.
                        bool rParse = int.TryParse(mIndexSortedList.GetKey(rIndex).ToString(), out rKey);
                        if (rParse == false)
                        {
                            Debug.WriteLine("Error:CmdDelSdgSdChoice.Undo. Parsing failed.");
                            return false;
                        }
                        // Returning here stops part-way, and elements already reinserted by this
                        // loop stay in place. A key larger than the current count is appended at
                        // the end instead of inserted.
                        if (rKey < 0)
                        {
                            Debug.WriteLine("Error:CmdDelSdgSdChoice.Undo.Wrong key number! key number is: " + rKey + "");
                            return false;
                        }
                        else if (rKey > mSdg.SdgSdChoiceCollection().Count())
                        {
                            /// Add element at the end of SdgSdChoiceCollection.
                            mSdg.SdgSdChoiceCollection().Add(rObject);
                        }
                        else
                        {
                            /// Insert element at previous position.
                            mSdg.SdgSdChoiceCollection().Insert(rKey, rObject);
                        }
                    }
                }
                return true;
            }
            if (mSdgCollection != null)
            {
                // The list is walked backwards and each VSdg is appended with Add, so restored
                // entries end up at the end of the collection.
                for (int rIndex = mSdgSdChoiceList.Count - 1; rIndex >= 0; rIndex--)
                {
                    VSdg rSdg = mSdgSdChoiceList[rIndex] as VSdg;
                    if (rSdg != null)
                    {
                        mSdgCollection.Add(rSdg);
                    }
                }
                return true;
            }
            return false;
        }
        #endregion

        public override void InitializeCommandName()
        {
            base.CommandName = "Delete";
        }

        /// <summary>
        /// The count includes every list entry, even those Execute would skip.
        /// </summary>
        public override void InitializeComment()
        {
            if (mSdg != null)
            {
                base.Comment = mSdgSdChoiceList.Count + " Sdg/Sd element(s)";
            }
            else if (mSdgCollection != null)
            {
                base.Comment = mSdgSdChoiceList.Count + " Sdg element(s)";
            }
            return;
        }
    }
}
