using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one flash class to its collection. Its history comment includes
    /// the class name.
    /// </summary>
    public class CmdNewFlashClass : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VFlashClass mFlashClass;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VFlashClassCollection mFlashClassCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewFlashClass
        /// </summary>
        /// <param name="iFlashClassCollection">FlashClass collection to add the new FlashClass to</param>
        /// <param name="iFlashClass">The new FlashClass which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewFlashClass( VFlashClassCollection iFlashClassCollection, VFlashClass iFlashClass, ModelCategory iImpacts )
            : base( iFlashClassCollection, iImpacts )
        {
            // The collection passed to the base class is the one the class is added to and removed
            // from.
            mFlashClassCollection = iFlashClassCollection;
            mFlashClass = iFlashClass;

            // The comment reads the flash class name now, so it keeps the name as it was at
            // construction.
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
            // A missing collection or flash class makes Execute fail without touching anything.
            if (mFlashClassCollection == null)
            {
                return false;
            }

            if (mFlashClass == null)
            {
                return false;
            }

            mFlashClassCollection.Add( mFlashClass );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo checks only the collection and removes the stored flash class.
            if (mFlashClassCollection == null)
            {
                return false;
            }

            mFlashClassCollection.Remove( mFlashClass );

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
            // Example: a class with long/short name X gives the comment "Flash Class 'X'".
            Comment = "Flash Class '" + mFlashClass.GetLongShortName() + "'";
        }

        #endregion
    }
}
