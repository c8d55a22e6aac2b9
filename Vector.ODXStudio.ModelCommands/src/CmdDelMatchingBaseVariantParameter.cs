using System;
using System.Collections;
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to delete a matching base variant parameter
    /// </summary>
    public class CmdDelMatchingBaseVariantParameter : Command
    {
        #region Global variables

        /// <summary>
        /// List with matching base variant parameters
        /// </summary>
        private readonly List<VOdxElement> mMatchingBaseVariantParameterList;

        /// <summary>
        /// Collection to which the matching base variant parameter belongs
        /// </summary>
        private readonly VMatchingBaseVariantParameterCollection mMatchingBaseVariantParameterCollection;

        /// <summary>
        /// Index list for the matching base variant parameter
        /// </summary>
        private SortedList mIndexSortedList;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for deleting a matching base variant parameter from the specified collection
        /// </summary>
        /// <param name="iMatchingBaseVariantParameterCollection">Collection</param>
        /// <param name="iMatchingBaseVariantParameter">Matching base variant parameter</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelMatchingBaseVariantParameter(VMatchingBaseVariantParameterCollection iMatchingBaseVariantParameterCollection, VMatchingBaseVariantParameter iMatchingBaseVariantParameter, ModelCategory iImpacts)
            : base(iMatchingBaseVariantParameterCollection, iImpacts)
        {
            mMatchingBaseVariantParameterCollection = iMatchingBaseVariantParameterCollection;

            // The single element is wrapped in a list so both constructors feed the same
            // index-based Execute and Undo.
            mMatchingBaseVariantParameterList = new List<VOdxElement> { iMatchingBaseVariantParameter };

            InitializeComment();
        }

        /// <summary>
        /// Constructor for deleting a list of matching base variant parameter from the specified collection
        /// </summary>
        /// <param name="iMatchingBaseVariantParameterCollection">Collection</param>
        /// <param name="iMatchingBaseVariantParameterList">List with matching base variant parameter</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelMatchingBaseVariantParameter(VMatchingBaseVariantParameterCollection iMatchingBaseVariantParameterCollection, List<VOdxElement> iMatchingBaseVariantParameterList, ModelCategory iImpacts)
            : base(iMatchingBaseVariantParameterCollection, iImpacts)
        {
            mMatchingBaseVariantParameterCollection = iMatchingBaseVariantParameterCollection;
            // The caller's list is kept by reference; positions are read from the collection only
            // when Execute runs, not here.
            mMatchingBaseVariantParameterList = iMatchingBaseVariantParameterList;

            InitializeComment();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Create a sorted index list
        /// </summary>
        /// <returns></returns>
        private bool CreateIndexSortedList()
        {
            if (mMatchingBaseVariantParameterCollection == null) return false;
            if (mMatchingBaseVariantParameterList == null) return false;
            if (mMatchingBaseVariantParameterList.Count == 0) return false;

            // Keys are the positions each element had before removal, sorted in ascending order.
            // Undo depends on that order: inserting at 2 and then at 5 rebuilds the original
            // layout.
            mIndexSortedList = new SortedList();
            for (int i = 0; i < mMatchingBaseVariantParameterList.Count; i++)
            {
                var matchingBaseVariantParameter = mMatchingBaseVariantParameterList[i] as VMatchingBaseVariantParameter;
                if (matchingBaseVariantParameter != null)
                {
                    // Try to get the index of the matching base variant parameter
                    int index = mMatchingBaseVariantParameterCollection.IndexOf(matchingBaseVariantParameter);
                    // An element not found in the collection gets no entry, so the count check
                    // below fails and nothing is removed.
                    if (index > -1)
                    {
                        // Add matching base variant parameter to sorted index list
                        mIndexSortedList.Add(index, matchingBaseVariantParameter);
                    }
                }
            }

            // Error if not same count of matching base variant parameters in sorted list and in original list
            if (mIndexSortedList.Count != mMatchingBaseVariantParameterList.Count) return false;

            return true;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Execute command
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            if (mMatchingBaseVariantParameterCollection == null) return false;
            if (mMatchingBaseVariantParameterList == null) return false;
            // Positions have to be captured before any removal, because every Remove shifts the
            // indices of the elements that follow it.
            if (!CreateIndexSortedList()) return false;

            // Delete matching base variant parameters
            for (int i = 0; i < mIndexSortedList.Count; i++)
            {
                var matchingBaseVariantParameter = mIndexSortedList.GetByIndex(i) as VMatchingBaseVariantParameter;
                if (matchingBaseVariantParameter != null)
                {
                    mMatchingBaseVariantParameterCollection.Remove(matchingBaseVariantParameter);
                }
            }
            return true;
        }

        /// <summary>
        /// Undo command
        /// </summary>
        /// <returns></returns>
        public override bool Undo()
        {
           
            if (mMatchingBaseVariantParameterCollection == null) return false;
            if (mMatchingBaseVariantParameterList == null) return false;

            // Restore matching base variant parameters
            for (int i = 0; i < mIndexSortedList.Count; i++)
            {
                var matchingBaseVariantParameter = mIndexSortedList.GetByIndex(i) as VMatchingBaseVariantParameter;
                if (matchingBaseVariantParameter != null)
                {
                    int index;
                    // SortedList keys are boxed ints, so parsing their text gives the index back.
                    if (!int.TryParse(mIndexSortedList.GetKey(i).ToString(), out index)) return false;

                    // Check limits //
                    if (index < 0) return false;
                    // An index past the end of the collection, for example after other edits,
                    // falls back to appending instead of throwing on Insert.
                    if (index > mMatchingBaseVariantParameterCollection.Count()) 
                    {
                        // Add at end of collection
                        mMatchingBaseVariantParameterCollection.Add(matchingBaseVariantParameter);
                    }
                    else
                    {
                        // Insert on specified position
                        mMatchingBaseVariantParameterCollection.Insert(index, matchingBaseVariantParameter);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Initialize the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        /// <summary>
        /// Initialize the command comment
        /// </summary>
        public override void InitializeComment()
        {
            if (mMatchingBaseVariantParameterList != null && mMatchingBaseVariantParameterList.Count > 0)
            {
                if (mMatchingBaseVariantParameterList.Count == 1)
                {
                    // The text includes the count, for example "3 Matching Base Variant
                    // Parameters".
                    Comment = mMatchingBaseVariantParameterList.Count + " Matching Base Variant Parameter";
                }
                else
                {
                    Comment = mMatchingBaseVariantParameterList.Count + " Matching Base Variant Parameters";
                }
            }
        }
        #endregion
    }
}
