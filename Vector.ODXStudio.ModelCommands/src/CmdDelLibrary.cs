using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Deletes one or more Libraries from a collection as a single undoable step.
    /// </summary>
    public class CmdDelLibrary : Command
    {
        private readonly List<VQualified> mLibraryList;

        private readonly VLibraryCollection mLibraryCollection;

        /// <summary>
        /// Constructs a command to delete a Library from a Library Collection
        /// </summary>
        /// <param name="iLibraryCollection">Parent Library Collection</param>
        /// <param name="iLibrary">The Library to remove from the Collection</param>
        /// <param name="iImpacts">Impacted Model Category</param>
        public CmdDelLibrary(VLibraryCollection iLibraryCollection, VLibrary iLibrary, ModelCategory iImpacts) 
            : base(iLibraryCollection, iImpacts)
        {
            mLibraryCollection = iLibraryCollection;
            // The single library is wrapped in a list so that both constructors share the Execute
            // and Undo code.
            mLibraryList = new List<VQualified> { iLibrary };
            InitializeComment();
        }

        /// <summary>
        /// Constructs a command to delete a list of Libraries from a Library Collection
        /// </summary>
        /// <param name="iLibraryCollection">Parent Library Collection</param>
        /// <param name="iLibraryList">The list of Libraries to remove from the Collection</param>
        /// <param name="iImpacts">Impacted Model Category</param>
        public CmdDelLibrary(VLibraryCollection iLibraryCollection, List<VQualified> iLibraryList, ModelCategory iImpacts)
            : base(iLibraryCollection, iImpacts)
        {
            mLibraryCollection = iLibraryCollection;
            mLibraryList = iLibraryList;
            InitializeComment();
        }

        /// <summary>
        /// Executes the deleting of the Library from the Collection
        /// </summary>
        /// <returns>True is successful, false otherwise</returns>
        public override bool Execute()
        {
            if (mLibraryCollection == null) { return false; }
            if (mLibraryList == null) { return false; }

            for (int i = 0; i < mLibraryList.Count; i++)
            {
                // Entries that are not VLibrary are skipped, and Execute still reports success.
                VLibrary library = mLibraryList[i] as VLibrary;
                if (library != null)
                {
                    mLibraryCollection.Remove(library);
                }
            }
            return true;
        }

        /// <summary>
        /// If Execute was called - undoes the deletion of the Library from the Collection
        /// </summary>
        /// <returns>True is successful, false otherwise</returns>
        public override bool Undo()
        {
            if (mLibraryCollection == null) { return false; }
            if (mLibraryList == null) { return false; }

            // Libraries are restored in reverse order of removal.
            for (int i = (mLibraryList.Count - 1); i >= 0; i--)
            {
                VLibrary library = mLibraryList[i] as VLibrary;
                if (library != null)
                {
                    mLibraryCollection.Add(library);

                    // To be able to create a new ID with the right next free suffix
                    library.SetId(library.GetId());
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
            if ((mLibraryList != null) && (mLibraryList.Count > 0))
            {
                if (mLibraryList.Count == 1)
                {
                    // A single library is named by its long or short name, for example "Library
                    // 'Lib1'".
                    Comment = "Library '" + ModelHelpers.GetLongShortName(mLibraryList[0]) + "'";
                }
                else
                {
                    Comment = string.Empty;
                    for (int i = 0; i < mLibraryList.Count; i++)
                    {
                        // The first name opens the text and later names are appended with commas.
                        // Two libraries A and B give "Librarys 'A', 'B'".
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "Librarys '" + ModelHelpers.GetLongShortName(mLibraryList[i]) + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mLibraryList[i]) + "'";
                        }
                    }
                }
            }
        }
    }
}
