using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to delete a LinkedDtcDop
    /// </summary>
    public class CmdDelLinkedDtcDop : Command
    {
        #region Global variables

        /// <summary>
        /// List with LinkedDtcDops
        /// </summary>
        private readonly List<VOdxElement> mLinkedDtcDopList;

        /// <summary>
        /// Collection to which the LinkedDtcDops belongs
        /// </summary>
        private readonly VLinkedDtcDopCollection mLinkedDtcDopCollection;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for deleting a LinkedDtcDop from the specified collection
        /// </summary>
        /// <param name="iLinkedDtcDopCollection">Collection</param>
        /// <param name="iLinkedDtcDop">LinkedDtcDop</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelLinkedDtcDop(VLinkedDtcDopCollection iLinkedDtcDopCollection, VLinkedDtcDop iLinkedDtcDop, ModelCategory iImpacts)
            : base(iLinkedDtcDopCollection, iImpacts)
        {
            mLinkedDtcDopCollection = iLinkedDtcDopCollection;

            // The single element is wrapped in a list so Execute and Undo share one path; a null
            // element is wrapped and later skipped by the type check.
            mLinkedDtcDopList = new List<VOdxElement> { iLinkedDtcDop};

            InitializeComment();
        }

        /// <summary>
        /// Constructor for deleting a list of LinkedDtcDops from the specified collection
        /// </summary>
        /// <param name="iLinkedDtcDopCollection">Collection</param>
        /// <param name="iLinkedDtcDopList">List with LinkedDtcDop</param>
        /// <param name="iImpacts">Model Impacts</param>
        public CmdDelLinkedDtcDop(VLinkedDtcDopCollection iLinkedDtcDopCollection, List<VOdxElement> iLinkedDtcDopList, ModelCategory iImpacts)
            : base(iLinkedDtcDopCollection, iImpacts)
        {
            mLinkedDtcDopCollection = iLinkedDtcDopCollection;
            // The caller's list is kept by reference, so later changes to it change what Execute
            // and Undo act on.
            mLinkedDtcDopList = iLinkedDtcDopList;

            // Runs after both fields are set, because the comment depends on the list count.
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
            if (mLinkedDtcDopCollection == null) return false;
            if (mLinkedDtcDopList == null) return false;

            // Delete LinkedDtcDops
            for (int i = 0; i < mLinkedDtcDopList.Count; i++)
            {
                // Entries of any other type are skipped silently, and the command still returns
                // true.
                var linkedDtcDop = mLinkedDtcDopList[i] as VLinkedDtcDop;
                if (linkedDtcDop != null)
                {
                    mLinkedDtcDopCollection.Remove(linkedDtcDop);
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
            if (mLinkedDtcDopCollection == null) return false;
            if (mLinkedDtcDopList == null) return false;

            // Restore LinkedDtdDops
            for (int i = (mLinkedDtcDopList.Count - 1); i >= 0; i--)
            {
                var linkedDtcDop = mLinkedDtcDopList[i] as VLinkedDtcDop;
                if (linkedDtcDop != null)
                {
                    mLinkedDtcDopCollection.Add(linkedDtcDop);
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
            // For a null or empty list, Comment keeps its previous value.
            if (mLinkedDtcDopList != null && mLinkedDtcDopList.Count > 0)
            {
                if (mLinkedDtcDopList.Count == 1)
                {
                    Comment = "Linked DTC Dop";
                }
                else
                {
                    Comment = "Linked DTC Dops";
                }
            }
        }

        #endregion
    }
}
