using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that adds one company revision info to a revision info collection. Undo
    /// removes that same instance again. The command keeps both references, so Execute and Undo
    /// work on the objects given at construction.
    /// </summary>
    public class CmdNewCompanyRevisionInfo : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VCompanyRevisionInfo mCompanyRevisionInfo;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VCompanyRevisionInfoCollection mCompanyRevisionInfoCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewCompanyRevisionInfo
        /// </summary>
        /// <param name="iCompanyRevisionInfoCollection">CompanyRevisionInfo collection to add the new CompanyRevisionInfo to</param>
        /// <param name="iCompanyRevisionInfo">The new CompanyRevisionInfo which should be added to the collection</param>
        /// <param name="iImpacts">Contains the kind of modifications that this command changes on the tree</param>
        public CmdNewCompanyRevisionInfo( VCompanyRevisionInfoCollection iCompanyRevisionInfoCollection, VCompanyRevisionInfo iCompanyRevisionInfo, ModelCategory iImpacts )
            : base( iCompanyRevisionInfoCollection, iImpacts )
        {
            // The collection is also passed to the base class, together with the impacts, so both
            // hold the same target object.
            mCompanyRevisionInfoCollection = iCompanyRevisionInfoCollection;
            mCompanyRevisionInfo = iCompanyRevisionInfo;

            // The history comment is fixed here, once, at construction. It is not rebuilt on later
            // Execute or Undo calls.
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
            // A missing target or element makes Execute report failure without touching any
            // collection.
            if (mCompanyRevisionInfoCollection == null)
            {
                return false;
            }

            if (mCompanyRevisionInfo == null)
            {
                return false;
            }

            mCompanyRevisionInfoCollection.Add( mCompanyRevisionInfo );

            return true;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            // Only the collection is checked here. The stored element goes to Remove as it is.
            if (mCompanyRevisionInfoCollection == null)
            {
                return false;
            }

            mCompanyRevisionInfoCollection.Remove( mCompanyRevisionInfo );

            return true;
        }

        /// <summary>
        /// Initalize the name of the command
        /// </summary>
        public override void InitializeCommandName()
        {
            // The same "New" name is used by every add command, and the comment names the element
            // kind.
            CommandName = "New";
        }

        /// <summary>
        /// Initialize the comment for the command
        /// </summary>
        public override void InitializeComment()
        {
            Comment = "Company Revision Information";
        }

        #endregion
    }
}
