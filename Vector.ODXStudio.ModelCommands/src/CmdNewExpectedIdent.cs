using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one expected ident to its collection. Its history comment carries
    /// the ident's name.
    /// </summary>
    public class CmdNewExpectedIdent : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VExpectedIdent mExpectedIdent;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VExpectedIdentCollection mExpectedIdentCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewExpectedIdent
        /// </summary>
        /// <param name="iExpectedIdentCollection">ExpectedIdent collection to add the new ExpectedIdent to</param>
        /// <param name="iExpectedIdent">The new ExpectedIdent which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewExpectedIdent( VExpectedIdentCollection iExpectedIdentCollection, VExpectedIdent iExpectedIdent, ModelCategory iImpacts )
            : base( iExpectedIdentCollection, iImpacts )
        {
            // The same collection is passed to the base class and used for Add and Remove.
            mExpectedIdentCollection = iExpectedIdentCollection;
            mExpectedIdent = iExpectedIdent;

            // The comment reads the ident's name here. It holds the name as it was at
            // construction, even if the ident is renamed later.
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
            // Execute returns false and changes nothing when the collection or the ident is null.
            if (mExpectedIdentCollection == null)
            {
                return false;
            }

            if (mExpectedIdent == null)
            {
                return false;
            }

            mExpectedIdentCollection.Add( mExpectedIdent );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo checks only the collection before removing the stored ident.
            if (mExpectedIdentCollection == null)
            {
                return false;
            }

            mExpectedIdentCollection.Remove( mExpectedIdent );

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
            // Example: an ident whose long/short name reads X gives the comment "Expected Ident
            // 'X'".
            Comment = "Expected Ident '" + mExpectedIdent.GetLongShortName() + "'";
        }

        #endregion
    }
}
