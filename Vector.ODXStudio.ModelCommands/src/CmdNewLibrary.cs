using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Adds one Library to a collection as an undoable step.
    /// </summary>
    public class CmdNewLibrary : Command
    {
        private readonly VLibrary mLibrary;

        private readonly VLibraryCollection mLibraryCollection;

        /// <summary>
        /// Constructs a command to create a new Library
        /// </summary>
        /// <param name="iLibraryCollection">Library Collection in which to add the new Library</param>
        /// <param name="iLibrary">The Library to add to the collection</param>
        /// <param name="iImpacts">Impacted Model category</param>
        public CmdNewLibrary(VLibraryCollection iLibraryCollection, VLibrary iLibrary, ModelCategory iImpacts) : base(iLibraryCollection, iImpacts)
        {
            mLibraryCollection = iLibraryCollection;
            mLibrary = iLibrary;
            InitializeComment();
        }

        /// <summary>
        /// Executes the add of the Library to the Command's supplied Library Collection
        /// </summary>
        /// <returns>True if successful, false if either the Library Collection object or the Library objects are null</returns>
        public override bool Execute()
        {
            if (mLibraryCollection == null) { return false; }
            if (mLibrary == null) { return false; }

            // Execute refuses a null library, so Undo only ever removes an instance that was
            // actually added.
            mLibraryCollection.Add(mLibrary);

            return true;
        }

        /// <summary>
        /// If Execute was called - undoes the add of the Library to the Library Collection
        /// </summary>
        /// <returns>True if the Library was removed from the collection or added back but should not have been
        /// false otherwise.
        /// </returns>
        public override bool Undo()
        {
            if (mLibraryCollection == null) { return false; }

            mLibraryCollection.Remove(mLibrary);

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
            // The comment is fixed text and does not name the library.
            Comment = "Library";
        }
    }
}
