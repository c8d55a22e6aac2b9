using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Deletes one or more DynIdDefModeInfos from a collection as a single undoable step.
    /// </summary>
    public class CmdDelDynIdDefModeInfo : Command
    {
        private readonly List<VOdxElement> mDynIdDefModeInfoList;

        private readonly VDynIdDefModeInfoCollection mDynIdDefModeInfoCollection;

        /// <summary>
        /// Constructs a command to delete a Dynamic Identifier Definition Mode Info from a Dynamic Identifier Definition Mode Info Collection
        /// </summary>
        /// <param name="iDynIdDefModeInfoCollection">Parent Dynamic Identifier Definition Mode Info Collection</param>
        /// <param name="iDynIdDefModeInfo">The Dynamic Identifier Definition Mode Info to remove from the Collection</param>
        /// <param name="iImpacts">Impacted Model Category</param>
        public CmdDelDynIdDefModeInfo(VDynIdDefModeInfoCollection iDynIdDefModeInfoCollection,
            VDynIdDefModeInfo iDynIdDefModeInfo, ModelCategory iImpacts)
            : base(iDynIdDefModeInfoCollection, iImpacts)
        {
            mDynIdDefModeInfoCollection = iDynIdDefModeInfoCollection;
            // The single element is wrapped in a list so that both constructors share the Execute
            // and Undo code.
            mDynIdDefModeInfoList = new List<VOdxElement> { iDynIdDefModeInfo };
            InitializeComment();
        }

        /// <summary>
        /// Constructs a command to delete a list of Dynamic Identifier Definition Mode Info from a Dynamic Identifier Definition Mode Info Collection
        /// </summary>
        /// <param name="iDynIdDefModeInfoCollection">Parent Dynamic Identifier Definition Mode Info Collection</param>
        /// <param name="iDynIdDefModeInfoList">The list of Dynamic Identifier Definition Mode Info to remove from the Collection</param>
        /// <param name="iImpacts">Impacted Model Category</param>
        public CmdDelDynIdDefModeInfo(VDynIdDefModeInfoCollection iDynIdDefModeInfoCollection,
            List<VOdxElement> iDynIdDefModeInfoList, ModelCategory iImpacts)
            : base(iDynIdDefModeInfoCollection, iImpacts)
        {
            mDynIdDefModeInfoCollection = iDynIdDefModeInfoCollection;
            mDynIdDefModeInfoList = iDynIdDefModeInfoList;
            InitializeComment();
        }

        /// <summary>
        /// Executes the deleting of the Dynamic Identifier Definition Mode Info from the Collection
        /// </summary>
        /// <returns>True is successful, false otherwise</returns>
        public override bool Execute()
        {
            if (mDynIdDefModeInfoCollection == null) { return false; }
            if (mDynIdDefModeInfoList == null) { return false; }
            for (int i = 0; i < mDynIdDefModeInfoList.Count; i++)
            {
                // Entries that are not VDynIdDefModeInfo are skipped, and Execute still returns
                // true.
                VDynIdDefModeInfo dynIdDefModeInfo = mDynIdDefModeInfoList[i] as VDynIdDefModeInfo;
                if (dynIdDefModeInfo != null)
                {
                    mDynIdDefModeInfoCollection.Remove(dynIdDefModeInfo);
                }
            }
            return true;
        }

        /// <summary>
        /// If Execute was called - undoes the deletion of the Dynamic Identifier Definition Mode Info from the Collection
        /// </summary>
        /// <returns>True is successful, false otherwise</returns>
        public override bool Undo()
        {
            if (mDynIdDefModeInfoCollection == null) { return false; }
            if (mDynIdDefModeInfoList == null) { return false; }
            // Elements are restored in reverse order of removal.
            for (int i = (mDynIdDefModeInfoList.Count - 1); i >= 0; i--)
            {
                VDynIdDefModeInfo dynIdDefModeInfo = mDynIdDefModeInfoList[i] as VDynIdDefModeInfo;
                if (dynIdDefModeInfo != null)
                {
                    mDynIdDefModeInfoCollection.Add(dynIdDefModeInfo);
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
            // With a null or empty list the Comment stays unset.
            if ((mDynIdDefModeInfoList != null) && (mDynIdDefModeInfoList.Count > 0))
            {
                if (mDynIdDefModeInfoList.Count == 1)
                {
                    Comment = "1 DynIdDefModeInfo";
                }
                else
                {
                    // The count includes every list entry, even ones that Execute skips. For
                    // example, three entries give "3 DynIdDefModeInfos".
                    Comment = mDynIdDefModeInfoList.Count + " DynIdDefModeInfos";
                }
            }
        }
    }
}
