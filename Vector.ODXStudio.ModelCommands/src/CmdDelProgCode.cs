using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Removes one or more ProgCodes from a collection as a single undoable step.
    /// </summary>
    public class CmdDelProgCode : Command
    {
        private readonly List<VProgCode> mProgCodeList;

        private readonly VProgCodeCollection mProgCodeCollection;

        /// <summary>
        /// Constructs a command to remove a ProgCode from a ProgCode Collection
        /// </summary>
        /// <param name="iProgCodeCollection">Parent ProgCode Collection</param>
        /// <param name="iProgCode">The ProgCode to remove from the Collection</param>
        /// <param name="iImpacts">Impacted Model Category</param>
        public CmdDelProgCode(
            VProgCodeCollection iProgCodeCollection, 
            VProgCode iProgCode, 
            ModelCategory iImpacts) : base(iProgCodeCollection, iImpacts)
        {
            mProgCodeCollection = iProgCodeCollection;
            // The single ProgCode is wrapped in a list so that both constructors share the same
            // paths.
            mProgCodeList = new List<VProgCode> { iProgCode };
            InitializeComment();
        }

        /// <summary>
        /// Constructs a command to remove a ProgCode from a ProgCode Collection
        /// </summary>
        /// <param name="iProgCodeCollection">Parent ProgCode Collection</param>
        /// <param name="iProgCodeList">The ProgCode list to remove from the Collection</param>
        /// <param name="iImpacts">Impacted Model Category</param>
        public CmdDelProgCode(
            VProgCodeCollection iProgCodeCollection, 
            List<VProgCode> iProgCodeList, 
            ModelCategory iImpacts) : base(iProgCodeCollection, iImpacts)
        {
            mProgCodeCollection = iProgCodeCollection;
            // The caller's list is kept by reference, so later changes to it affect Execute and
            // Undo.
            mProgCodeList = iProgCodeList;
            InitializeComment();
        }

        /// <summary>
        /// Executes the deleting the ProgCode from the Collection
        /// </summary>
        /// <returns>True is successful, false otherwise</returns>
        public override bool Execute()
        {
            if (mProgCodeCollection == null) { return false; }
            if (mProgCodeList == null) { return false; }

            for (int i = 0; i < mProgCodeList.Count; i++)
            {
                VProgCode progCode = mProgCodeList[i];
                // Null entries are skipped, and Execute still returns true.
                if (progCode != null) 
                {
                    mProgCodeCollection.Remove(progCode);
                }
            }
            return true;
        }

        /// <summary>
        /// If Execute was called - undoes the deletion the ProgCode from the Collection
        /// </summary>
        /// <returns>True is successful, false otherwise</returns>
        public override bool Undo()
        {
            if (mProgCodeCollection == null) { return false; }
            if (mProgCodeList == null) { return false; }

            // Restore the ProgCode from the end to the beginning
            for (int i = mProgCodeList.Count - 1; i >= 0; i--)
            {
                VProgCode progCode = mProgCodeList[i];
                if (progCode != null)
                {
                    // Adding back in reverse order mirrors the forward removal.
                    mProgCodeCollection.Add(progCode);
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
            // The text is the same for one or many ProgCodes.
            Comment = "ProgCode(s)";
        }
    }
}
