using System;
using System.Collections;
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to delete a matching parameter
    /// </summary>
    public class CmdDelMatchingParameter : Command
    {
        #region Global variables

        /// <summary>
        /// List with matching parameters
        /// </summary>
        private readonly List<VOdxElement> mMatchingParameterList;

        /// <summary>
        /// Collection to which the matching parameter belongs
        /// </summary>
        private readonly VMatchingParameterCollection mMatchingParameterCollection;

        /// <summary>
        /// Index list for the matching parameter
        /// </summary>
        private SortedList mIndexSortedList;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for deleting a matching parameter from the specified collection
        /// </summary>
        /// <param name="iMatchingParameterCollection">Collection</param>
        /// <param name="iMatchingParameter">Matching parameter</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelMatchingParameter(VMatchingParameterCollection iMatchingParameterCollection, VMatchingParameter iMatchingParameter, ModelCategory iImpacts)
            : base(iMatchingParameterCollection, iImpacts)
        {
            mMatchingParameterCollection = iMatchingParameterCollection;

            // The single element is wrapped in a list so both constructors feed the same
            // index-based Execute and Undo.
            mMatchingParameterList = new List<VOdxElement> { iMatchingParameter };

            InitializeComment();
        }

        /// <summary>
        /// Constructor for deleting a list of matching parameter from the specified collection
        /// </summary>
        /// <param name="iMatchingParameterCollection">Collection</param>
        /// <param name="iMatchingParameterList">List with matching parameter</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelMatchingParameter(VMatchingParameterCollection iMatchingParameterCollection, List<VOdxElement> iMatchingParameterList, ModelCategory iImpacts)
            : base(iMatchingParameterCollection, iImpacts)
        {
            mMatchingParameterCollection = iMatchingParameterCollection;
            // The caller's list is kept by reference; positions are read from the collection only
            // when Execute runs.
            mMatchingParameterList = iMatchingParameterList;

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
            if (mMatchingParameterCollection == null) return false;
            if (mMatchingParameterList == null) return false;
            if (mMatchingParameterList.Count == 0) return false;

            // Keys are the positions each element had before removal, in ascending order, which
            // Undo needs so that each reinsertion lands at its old place.
            mIndexSortedList = new SortedList();
            for (int i = 0; i < mMatchingParameterList.Count; i++)
            {
                var matchingParameter = mMatchingParameterList[i] as VMatchingParameter;
                if (matchingParameter != null)
                {
                    // Try to get the index of the matching parameter
                    int index = mMatchingParameterCollection.IndexOf(matchingParameter);
                    // An element not found in the collection gets no entry, so the count check
                    // below fails and nothing is removed.
                    if (index > -1)
                    {
                        // Add matching parameter to sorted index list
                        mIndexSortedList.Add(index, matchingParameter);
                    }
                }
            }

            // Error if not same count of matching parameters in sorted list and in original list
            if (mIndexSortedList.Count != mMatchingParameterList.Count) return false;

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
            if (mMatchingParameterCollection == null) return false;
            if (mMatchingParameterList == null) return false;
            // Positions have to be captured before any removal, because every Remove shifts the
            // indices of the elements that follow it.
            if (!CreateIndexSortedList()) return false;

            // Delete matching parameters
            for (int i = 0; i < mIndexSortedList.Count; i++)
            {
                var matchingParameter = mIndexSortedList.GetByIndex(i) as VMatchingParameter;
                if (matchingParameter != null)
                {
                    mMatchingParameterCollection.Remove(matchingParameter);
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
           
            if (mMatchingParameterCollection == null) return false;
            if (mMatchingParameterList == null) return false;

            // Restore matching parameters
            for (int i = 0; i < mIndexSortedList.Count; i++)
            {
                var matchingParameter = mIndexSortedList.GetByIndex(i) as VMatchingParameter;
                if (matchingParameter != null)
                {
                    int index;
                    if (!int.TryParse(mIndexSortedList.GetKey(i).ToString(), out index)) return false;

                    // Check limits //
                    if (index < 0) return false;
                    // An index past the end of the collection falls back to appending instead of
                    // throwing on Insert.
                    if (index > mMatchingParameterCollection.Count()) 
                    {
                        // Add at end of collection
                        mMatchingParameterCollection.Add(matchingParameter);
                    }
                    else
                    {
                        // Insert on specified position
                        mMatchingParameterCollection.Insert(index, matchingParameter);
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
            if (mMatchingParameterList != null && mMatchingParameterList.Count > 0)
            {
                if (mMatchingParameterList.Count == 1)
                {
                    // The text includes the count, for example "2 Matching Parameters".
                    Comment = mMatchingParameterList.Count + " Matching Parameter";
                }
                else
                {
                    Comment = mMatchingParameterList.Count + " Matching Parameters";
                }
            }
        }
        #endregion
    }
}
