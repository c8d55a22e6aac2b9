using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one flashdata element to its collection. Its history comment
    /// names the concrete kind and the element.
    /// </summary>
    public class CmdNewFlashdata : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VFlashdata mFlashdata;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VFlashdataCollection mFlashdataCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewFlashdata
        /// </summary>
        /// <param name="iFlashdataCollection">Flashdata collection to add the new Flashdata to</param>
        /// <param name="iFlashdata">The new Flashdata which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewFlashdata( VFlashdataCollection iFlashdataCollection, VFlashdata iFlashdata, ModelCategory iImpacts )
            : base( iFlashdataCollection, iImpacts )
        {
            // The collection given to the base class is the one this command edits.
            mFlashdataCollection = iFlashdataCollection;
            mFlashdata = iFlashdata;

            // The comment is built once, here, from the flashdata's type and its name at
            // construction time.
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
            // Execute returns false without changes when the collection or the flashdata is null.
            if (mFlashdataCollection == null)
            {
                return false;
            }

            if (mFlashdata == null)
            {
                return false;
            }

            mFlashdataCollection.Add( mFlashdata );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo checks only the collection and removes the stored flashdata.
            if (mFlashdataCollection == null)
            {
                return false;
            }

            mFlashdataCollection.Remove( mFlashdata );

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
            // Start empty so that a flashdata of neither subtype gets no prefix.
            Comment = string.Empty;

            // The subtype picks the prefix. Example: an intern element named X gives "Intern
            // Flashdata 'X'", and one of another type gives "Flashdata 'X'".
            if (mFlashdata is VInternFlashdata)
            {
                Comment = "Intern ";
            }
            else if (mFlashdata is VExternFlashdata)
            {
                Comment = "Extern ";
            }

            Comment = Comment + "Flashdata '" + mFlashdata.GetLongShortName() + "'";
        }

        #endregion
    }
}
