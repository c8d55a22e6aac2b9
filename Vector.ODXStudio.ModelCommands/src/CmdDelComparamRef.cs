using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Removes one or more Comparam Refs from a collection as a single undoable step.
    /// </summary>
    public class CmdDelComparamRef : Command
    {
        private readonly List<VOdxElement> mComparamRefList;

        private readonly VComparamRefCollection mComparamRefCollection;

        /// <summary>
        /// Constructs a command to remove a Comparam Ref from a Comparam Refs Collection
        /// </summary>
        /// <param name="iComparamRefCollection">Parent Comparam Refs Collection</param>
        /// <param name="iComparamRef">The Comparam Ref to remove from the Collection</param>
        /// <param name="iImpacts">Impacted Model Category</param>
        public CmdDelComparamRef(VComparamRefCollection iComparamRefCollection, VComparamRef iComparamRef, ModelCategory iImpacts)
            : base(iComparamRefCollection, iImpacts)
        {
            mComparamRefCollection = iComparamRefCollection;
            // The single-item constructor wraps the element in a list so Execute and Undo share
            // one code path.
            mComparamRefList = new List<VOdxElement> { iComparamRef };
            InitializeComment();
        }

        /// <summary>
        /// Constructs a command to remove a list of Comparam Ref's from a Comparam Refs Collection
        /// </summary>
        /// <param name="iComparamRefCollection">Parent Comparam Refs Collection</param>
        /// <param name="iComparamRefList">The list of Comparam Ref's to remove from the Collection</param>
        /// <param name="iImpacts">Impacted Model Category</param>
        public CmdDelComparamRef(VComparamRefCollection iComparamRefCollection, List<VOdxElement> iComparamRefList, ModelCategory iImpacts)
            : base(iComparamRefCollection, iImpacts)
        {
            mComparamRefCollection = iComparamRefCollection;
            // The caller's list is kept by reference, so changing it after construction changes
            // what Execute and Undo act on.
            mComparamRefList = iComparamRefList;
            InitializeComment();
        }

        /// <summary>
        /// Executes the deleting of the Comparam Ref(s) from the Command's Comparam Ref Collection
        /// </summary>
        /// <returns>True if executed, false if there are no eligible Comparam Ref(s) to remove from the Collection</returns>
        public override bool Execute()
        {
            if (mComparamRefCollection == null) { return false; }
            if (mComparamRefList == null) { return false; }

            for (int i = 0; i < mComparamRefList.Count; i++)
            {
                // Entries that are not VComparamRef are skipped silently, and Execute still
                // returns true.
                VComparamRef comparamRef = mComparamRefList[i] as VComparamRef;
                if (comparamRef != null)
                {
                    mComparamRefCollection.Remove(comparamRef);
                }
            }
            return true;
        }

        /// <summary>
        /// If Execute was called - undoes the deletion of the Comparam Ref from the Comparam Refs Collection and restores it.
        /// </summary>
        /// <returns>True if undo the executed delete</returns>
        public override bool Undo()
        {
            if (mComparamRefCollection == null) { return false; }
            if (mComparamRefList == null) { return false; }

            // Items are re-added in reverse order of removal, so that Undo mirrors Execute step by
            // step.
            for (int i = mComparamRefList.Count - 1; i >= 0; i--)
            {
                VComparamRef comparamRef = mComparamRefList[i] as VComparamRef;
                if (comparamRef != null)
                {
                    mComparamRefCollection.Add(comparamRef);
                }
            }
            return true;
        }

        /// <summary>
        /// Initializes the Command Name
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "Because this is intended!")]
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        /// <summary>
        /// Initializes the Comment
        /// </summary>
        public override void InitializeComment()
        {
            // With a null or empty list the Comment is left as it was.
            if ((mComparamRefList != null) && (mComparamRefList.Count > 0))
            {
                if (mComparamRefList.Count == 1)
                {
                    Comment = "Comparam Ref";
                }
                else
                {
                    Comment = "Comparam Refs";
                }

                // For the Location category the history text is prefixed with "Link", since the
                // command then stands for a link rather than the element itself.
                if (ImpactedModelCategory.Equals(ModelCategory.Location))
                {
                    Comment = "Link " + Comment;
                }
            }
        }
    }
}
