using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one flash element to its collection. Undo removes the same
    /// instance again.
    /// </summary>
    public class CmdNewFlash : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VFlash mFlash;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VFlashCollection mFlashCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewFlash
        /// </summary>
        /// <param name="iFlashCollection">Flash collection to add the new Flash to</param>
        /// <param name="iFlash">The new Flash which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewFlash( VFlashCollection iFlashCollection, VFlash iFlash, ModelCategory iImpacts )
            : base( iFlashCollection, iImpacts )
        {
            // The same collection reference is used by the base class and by Add and Remove.
            mFlashCollection = iFlashCollection;
            mFlash = iFlash;

            // The comment is set once here and never rebuilt.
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
            // Both null checks run before Add, so a false result means the collection is
            // unchanged.
            if (mFlashCollection == null)
            {
                return false;
            }

            if (mFlash == null)
            {
                return false;
            }

            mFlashCollection.Add( mFlash );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Only the collection is checked before the stored flash goes to Remove.
            if (mFlashCollection == null)
            {
                return false;
            }

            mFlashCollection.Remove( mFlash );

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
            // Fixed description for the undo history.
            Comment = "Flash";
        }

        #endregion
    }
}
