using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one external document to its collection. Undo removes that same
    /// document instance.
    /// </summary>
    public class CmdNewExternalDoc : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VExternalDoc mExternalDoc;

        /// <summary>
        /// The container for the new ODX object
        /// </summary>
        private readonly VExternalDocCollection mExternalDocCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewExternalDoc
        /// </summary>
        /// <param name="iExternalDocCollection">ExternalDoc collection to add the new ExternalDoc to</param>
        /// <param name="iExternalDoc">The new ExternalDoc which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewExternalDoc( VExternalDocCollection iExternalDocCollection, VExternalDoc iExternalDoc, ModelCategory iImpacts )
            : base( iExternalDocCollection, iImpacts )
        {
            // The collection given to the base class is the object this command edits. The impacts
            // passed with it describe that edit.
            mExternalDocCollection = iExternalDocCollection;
            mExternalDoc = iExternalDoc;

            // The history comment is fixed once, at construction.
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
            // Missing collection or document makes Execute return false with no change made.
            if (mExternalDocCollection == null)
            {
                return false;
            }

            if (mExternalDoc == null)
            {
                return false;
            }

            mExternalDocCollection.Add( mExternalDoc );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo guards only the collection and hands the stored document to Remove.
            if (mExternalDocCollection == null)
            {
                return false;
            }

            mExternalDocCollection.Remove( mExternalDoc );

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
            // Fixed text, without the document's name.
            Comment = "External Doc";
        }

        #endregion
    }
}
