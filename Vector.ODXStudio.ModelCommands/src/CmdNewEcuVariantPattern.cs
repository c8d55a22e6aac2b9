using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one ECU variant pattern to its collection. Undo removes the same
    /// instance that Execute added.
    /// </summary>
    public class CmdNewEcuVariantPattern : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VEcuVariantPattern mEcuVariantPattern;

        /// <summary>
        /// The container for the new ODX object
        /// </summary>
        private readonly VEcuVariantPatternCollection mEcuVariantPatternCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewEcuVariantPattern
        /// </summary>
        /// <param name="iEcuVariantPatternCollection">EcuVariantPattern collection to add the new EcuVariantPattern to</param>
        /// <param name="iEcuVariantPattern">The new EcuVariantPattern which should be added to the collection</param>
        /// <param name="impacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewEcuVariantPattern( VEcuVariantPatternCollection iEcuVariantPatternCollection, VEcuVariantPattern iEcuVariantPattern, ModelCategory impacts )
            : base( iEcuVariantPatternCollection, impacts )
        {
            // The same collection reference is given to the base class and used for Add and
            // Remove.
            mEcuVariantPatternCollection = iEcuVariantPatternCollection;
            mEcuVariantPattern = iEcuVariantPattern;

            // The history comment is fixed at construction and does not depend on the pattern's
            // contents.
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
            // A null collection or pattern makes Execute fail before any change is made, so a
            // false result means nothing was added.
            if (mEcuVariantPatternCollection == null)
            {
                return false;
            }

            if (mEcuVariantPattern == null)
            {
                return false;
            }

            mEcuVariantPatternCollection.Add( mEcuVariantPattern );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Undo checks only the collection before calling Remove with the stored pattern.
            if (mEcuVariantPatternCollection == null)
            {
                return false;
            }

            mEcuVariantPatternCollection.Remove( mEcuVariantPattern );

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
            // Fixed description shown in the undo history.
            Comment = "ECU Variant Pattern";
        }

        #endregion
    }
}
