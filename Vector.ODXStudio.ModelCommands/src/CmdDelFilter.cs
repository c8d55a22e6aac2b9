using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting a filter from a filter collection
    /// </summary>
    public class CmdDelFilter : Command
    {
        private readonly List<VOdxElement> mFilterList;
        private readonly VFilterCollection mFilterCollection;
        /// <summary>
        /// Maps each filter's position before deletion to the filter, in ascending key order, so
        /// Undo can put filters back where they were. It is filled only by Execute.
        /// </summary>
        private SortedList mIndexSortedList;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelFilter"/> class.
        /// </summary>
        /// <param name="iFilterCollection">The filter collection that contains the filter.</param>
        /// <param name="iFilter">The filter that should be deleted.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdDelFilter(VFilterCollection iFilterCollection, VFilter iFilter, ModelCategory iImpacts)
            : base(iFilterCollection, iImpacts)
        {
            mFilterCollection = iFilterCollection;
            mFilterList = new List<VOdxElement>();
            mFilterList.Add(iFilter);
            InitializeComment();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelFilter"/> class.
        /// </summary>
        /// <param name="iFilterCollection">The filter collection that contains the filters.</param>
        /// <param name="iFilterList">The list of filters that should be deleted.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdDelFilter(VFilterCollection iFilterCollection, List<VOdxElement> iFilterList, ModelCategory iImpacts)
            : base(iFilterCollection, iImpacts)
        {
            mFilterCollection = iFilterCollection;
            mFilterList = iFilterList;
            InitializeComment();
        }

        /// <summary>
        /// Creates the sorted list of filter idexes
        /// </summary>
        /// <returns>
        /// 	<c>True</c> on success, otherwise <c>false</c>
        /// </returns>
        private bool CreateIndexSortedList()
        {
            if (mFilterCollection == null)
            {
                return false;
            }
            if (mFilterList == null)
            {
                return false;
            }
            if (mFilterList.Count == 0)
            {
                return false;
            }
            
            mIndexSortedList = new SortedList();

            //create sorted list of index and corresponding filter
            for (int i = 0; i < mFilterList.Count; i++)
            {
                VFilter f = mFilterList[i] as VFilter;
                if (f != null)
                {
                    // The index is taken before any removal, so every key is a position in the
                    // original, unchanged collection.
                    int index = mFilterCollection.IndexOf(f);
                    if (index > -1)
                    {
                        // SortedList.Add throws if the same filter appears twice in the list,
                        // because both entries get the same index as key.
                        mIndexSortedList.Add(index, f);
                    }
                }
            }

            // Example: 3 selected entries with only 2 found in the collection gives a count of 2
            // against 3, so the whole delete is refused.
            if (mIndexSortedList.Count != mFilterList.Count)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            if (mFilterCollection == null)
            {
                return false;
            }
            if (mFilterList == null)
            {
                return false;
            }

            // The index map has to be built before any Remove call, since each removal shifts the
            // positions of the filters after it.
            if (!CreateIndexSortedList())
            {
                return false;
            }
            
            // Removal is by reference, so the order of removal does not affect which filters are
            // deleted.
            for (int i = 0; i < mIndexSortedList.Count; i++)
            {
                VFilter f = mIndexSortedList.GetByIndex(i) as VFilter;
                if (f != null)
                {
                    mFilterCollection.Remove(f);
                }
            }
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo"/>
        /// </summary>
        public override bool Undo()
        {
            if (mFilterCollection == null)
            {
                return false;
            }
            if (mFilterList == null)
            {
                return false;
            }

            //enter in ascending index order to maintain the index
            for (int i = 0; i < mIndexSortedList.Count; i++)
            {
                VFilter f = mIndexSortedList.GetByIndex(i) as VFilter;
                if (f != null)
                {
                    int index;
                    // The keys are boxed ints in a non-generic SortedList, so they are read back
                    // through text parsing.
                    if (!int.TryParse(mIndexSortedList.GetKey(i).ToString(), out index))
                    {
                        return false;
                    }
                    
                    if (index < 0)
                    {
                        return false;
                    }
                    
                    // An index past the end of the collection cannot be used with Insert, so the
                    // filter is appended instead.
                    if (index > mFilterCollection.Count())
                    {
                        mFilterCollection.Add(f);
                    }
                    else
                    {
                        mFilterCollection.Insert(index, f);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeCommandName"/>
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeComment"/>
        /// </summary>
        public override void InitializeComment()
        {
            // The comment gives only a count, such as "1 Filter" or "3 Filters", with no filter
            // names; a null or empty list leaves it unchanged.
            if ((mFilterList != null) && (mFilterList.Count > 0))
            {
                if (mFilterList.Count == 1)
                {
                    Comment = "1 Filter";
                }
                else
                {
                    Comment = mFilterList.Count + " Filters";
                }
            }
        }
    }
}
