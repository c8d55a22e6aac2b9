using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one function dictionary to its collection. Undo removes that same
    /// dictionary instance.
    /// </summary>
    public class CmdNewFunctionDictionary : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VFunctionDictionary mFunctionDictionary;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VFunctionDictionaryCollection mFunctionDictionaryCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewFunctionDictionary
        /// </summary>
        /// <param name="iFunctionDictionaryCollection">FunctionDictionary collection to add the new FunctionDictionary to</param>
        /// <param name="iFunctionDictionary">The new FunctionDictionary which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewFunctionDictionary( VFunctionDictionaryCollection iFunctionDictionaryCollection, VFunctionDictionary iFunctionDictionary, ModelCategory iImpacts )
            : base( iFunctionDictionaryCollection, iImpacts )
        {
            // The same collection reference serves the base class and the Add and Remove calls.
            mFunctionDictionaryCollection = iFunctionDictionaryCollection;
            mFunctionDictionary = iFunctionDictionary;

            // The comment is fixed at construction.
            InitializeComment();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Executes this command
        /// </summary>
        /// <returns>True if command has been executed successfully</returns>
        public override bool Execute()
        {
            // Execute returns false before touching anything when the collection is missing.
            if (mFunctionDictionaryCollection == null)
            {
                return false;
            }

            // A null dictionary is also rejected, so a successful Execute always adds a real
            // element.
            if (mFunctionDictionary == null)
            {
                return false;
            }

            mFunctionDictionaryCollection.Add( mFunctionDictionary );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo checks only the collection and removes the stored dictionary.
            if (mFunctionDictionaryCollection == null)
            {
                return false;
            }

            mFunctionDictionaryCollection.Remove( mFunctionDictionary );

            return true;
        }

        /// <summary>
        /// Initalize the name of the command
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary>
        /// Initialize the comment for the command
        /// </summary>
        public override void InitializeComment()
        {
            // Fixed history text, independent of the dictionary's name.
            Comment = "Function Dictionary";
        }

        #endregion
    }
}
