using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Adds one ByteStream to a collection as an undoable step.
    /// </summary>
    public class CmdNewByteStream : Command
    {
        private readonly VByteStream mByteStream;

        private readonly VByteStreamCollection mByteStreamCollection;

        /// <summary>
        /// Constructs a command to create a new ByteStream
        /// </summary>
        /// <param name="iByteStreamCollection">ByteStream Collection in which to add the new ByteStream</param>
        /// <param name="iByteStream">The ByteStream to add to the collection</param>
        /// <param name="iImpacts">Impacted Model category</param>
        public CmdNewByteStream(
            VByteStreamCollection iByteStreamCollection,
            VByteStream iByteStream,
            ModelCategory iImpacts)
            : base(iByteStreamCollection, iImpacts)
        {
            mByteStreamCollection = iByteStreamCollection;
            mByteStream = iByteStream;
            InitializeComment();
        }

        /// <summary>
        /// Executes the add of the ByteStream to the Command's supplied ByteStream Collection
        /// </summary>
        /// <returns>True if successful, false if either the ByteStream Collection object or the ByteStream objects are null</returns>
        public override bool Execute()
        {
            if (mByteStreamCollection == null) { return false; }
            if (mByteStream == null) { return false; }

            // Execute refuses a null ByteStream, so Undo only removes an instance that was added.
            mByteStreamCollection.Add(mByteStream);

            return true;
        }

        /// <summary>
        /// If Execute was called - undoes the add of the ByteStream to the ByteStream Collection
        /// </summary>
        /// <returns>True if the ByteStream was removed from the collection or added back but should not have been
        /// false otherwise.
        /// </returns>
        public override bool Undo()
        {
            if (mByteStreamCollection == null) { return false; }

            mByteStreamCollection.Remove(mByteStream);

            return true;
        }

        /// <summary>
        /// Initializes the Command Name
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "Because this is intended!")]
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary>
        /// Initializes the Comment
        /// </summary>
        public override void InitializeComment()
        {
            // The comment is fixed text and does not name the ByteStream.
            Comment = "ByteStream";
        }
    }
}
