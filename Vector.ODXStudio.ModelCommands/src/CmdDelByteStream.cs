using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Removes one or more ByteStreams from a collection as a single undoable step.
    /// </summary>
    public class CmdDelByteStream : Command
    {
        private readonly List<VOdxElement> mByteStreamList;

        private readonly VByteStreamCollection mByteStreamCollection;

        /// <summary>
        /// Constructs a command to remove a Byte Stream from a Byte Stream Collection
        /// </summary>
        /// <param name="iByteStreamCollection">Parent Byte Stream Collection</param>
        /// <param name="iByteStream">The Byte Stream to remove from the Collection</param>
        /// <param name="iImpacts">Impacted Model Category</param>
        public CmdDelByteStream(VByteStreamCollection iByteStreamCollection, VByteStream iByteStream, ModelCategory iImpacts) 
            : base(iByteStreamCollection, iImpacts)
        {
            mByteStreamCollection = iByteStreamCollection;
            // The single ByteStream is wrapped in a list so that both constructors share the same
            // code.
            mByteStreamList = new List<VOdxElement> { iByteStream };
            InitializeComment();
        }

        /// <summary>
        /// Constructs a command to remove a list of Byte Stream's from a Byte Stream Collection
        /// </summary>
        /// <param name="iByteStreamCollection">Parent Byte Stream Collection</param>
        /// <param name="iByteStreamList">The list of Byte Stream's to remove from the Collection</param>
        /// <param name="iImpacts">Impacted Model Category</param>
        public CmdDelByteStream(VByteStreamCollection iByteStreamCollection, List<VOdxElement> iByteStreamList, ModelCategory iImpacts)
            : base(iByteStreamCollection, iImpacts)
        {
            mByteStreamCollection = iByteStreamCollection;
            // The caller's list is kept by reference, so later changes to it affect Execute and
            // Undo.
            mByteStreamList = iByteStreamList;
            InitializeComment();
        }

        /// <summary>
        /// Executes the deleting of the Byte Stream from the Command's Byte Stream Collection
        /// </summary>
        /// <returns>True if executed, false if there are no eligible Byte Stream to remove from the Collection</returns>
        public override bool Execute()
        {
            if (mByteStreamCollection == null) { return false; }
            if (mByteStreamList == null) { return false; }

            for (int i = 0; i < mByteStreamList.Count; i++)
            {
                // Entries that are not VByteStream are skipped, and Execute still returns true.
                VByteStream byteStream = mByteStreamList[i] as VByteStream;
                if (byteStream != null)
                {
                    mByteStreamCollection.Remove(byteStream);
                }
            }
            return true;
        }

        /// <summary>
        /// If Execute was called - undoes the deletion of the Byte Stream from the Byte Stream Collection and restores it.
        /// </summary>
        /// <returns>True if undo the executed delete</returns>
        public override bool Undo()
        {
            if (mByteStreamCollection == null) { return false; }
            if (mByteStreamList == null) { return false; }

            // ByteStreams are restored in reverse order of removal.
            for (int i = mByteStreamList.Count - 1; i >= 0; i--)
            {
                VByteStream byteStream = mByteStreamList[i] as VByteStream;
                if (byteStream != null)
                {
                    mByteStreamCollection.Add(byteStream);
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
            // The text is the same for one or many ByteStreams.
            Comment = "ByteStream";
        }
    }
}
