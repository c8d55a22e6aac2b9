using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to delete a LinkComparamRef
    /// </summary>
    public class CmdDelLinkComparamRef : Command
    {
        #region Global variables

        /// <summary>
        /// List with LinkComparamRefs
        /// </summary>
        private readonly List<VOdxElement> mLinkComparamRefList;

        /// <summary>
        /// Collection to which the LinkComparamRefs belongs
        /// </summary>
        private readonly VLinkComparamRefCollection mLinkComparamRefCollection;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for deleting a LinkComparamRef from the specified collection
        /// </summary>
        /// <param name="iLinkComparamRefCollection">Collection</param>
        /// <param name="iLinkComparamRef">LinkComparamRef</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelLinkComparamRef(VLinkComparamRefCollection iLinkComparamRefCollection, VLinkComparamRef iLinkComparamRef, ModelCategory iImpacts)
            : base(iLinkComparamRefCollection, iImpacts)
        {
            mLinkComparamRefCollection = iLinkComparamRefCollection;

            // The single element is wrapped in a list so Execute and Undo share one path for
            // single and multiple deletes; a null element is still wrapped and later skipped by
            // the type check.
            mLinkComparamRefList = new List<VOdxElement> {iLinkComparamRef};

            // Runs after both fields are set, because the comment is built from the list count.
            InitializeComment();
        }

        /// <summary>
        /// Constructor for deleting a list of LinkComparamRefs from the specified collection
        /// </summary>
        /// <param name="iLinkComparamRefCollection">Collection</param>
        /// <param name="iLinkComparamRefList">List with LinkComparamRef</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelLinkComparamRef(VLinkComparamRefCollection iLinkComparamRefCollection, List<VOdxElement> iLinkComparamRefList, ModelCategory iImpacts)
            : base(iLinkComparamRefCollection, iImpacts)
        {
            mLinkComparamRefCollection = iLinkComparamRefCollection;
            // The caller's list is kept by reference, so changing it after construction changes
            // what Execute removes and Undo restores.
            mLinkComparamRefList = iLinkComparamRefList;

            InitializeComment();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Execute command
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            // Returning false without touching the collection leaves the model unchanged when
            // either field is missing.
            if (mLinkComparamRefCollection == null) return false;
            if (mLinkComparamRefList == null) return false;

            // Delete LinkComparamRefs
            for (int i = 0; i < mLinkComparamRefList.Count; i++)
            {
                // Entries that are not LinkComparamRefs are skipped silently, and the command
                // still reports success.
                var linkComparamRef = mLinkComparamRefList[i] as VLinkComparamRef;
                if (linkComparamRef != null)
                {
                    mLinkComparamRefCollection.Remove(linkComparamRef);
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
            if (mLinkComparamRefCollection == null) return false;
            if (mLinkComparamRefList == null) return false;

            // Restore LinkComparamRefs
            for (int i = (mLinkComparamRefList.Count - 1); i >= 0; i--)
            {
                var linkComparamRef = mLinkComparamRefList[i] as VLinkComparamRef;
                if (linkComparamRef != null)
                {
                    mLinkComparamRefCollection.Add(linkComparamRef);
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
            // For a null or empty list, Comment keeps whatever value it had before.
            if (mLinkComparamRefList != null && mLinkComparamRefList.Count > 0)
            {
                if (mLinkComparamRefList.Count == 1)
                {
                    Comment = "Link Comparam Ref";
                }
                else
                {
                    Comment = "Link Comparam Refs";
                }
            }
        }

        #endregion
    }
}
