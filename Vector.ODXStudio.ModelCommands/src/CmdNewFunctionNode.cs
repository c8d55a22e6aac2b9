using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to add new FunctionNode
    /// </summary>
    public class CmdNewFunctionNode : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VFunctionNode mFunctionNode;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VOdxElement mParentCollection;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewFunctionNode
        /// </summary>
        /// <param name="iParentCollection">The Parent object</param>
        /// <param name="iFunctionNode">The FunctionNode to add</param>
        /// <param name="iImpacts">The changes that the command triggers</param>
        public CmdNewFunctionNode( VOdxElement iParentCollection, VFunctionNode iFunctionNode, ModelCategory iImpacts)
            : base(iParentCollection, iImpacts )
        {
            // The parent is typed as a plain ODX element because it may be either of two
            // collection types. Which one it is gets decided on each Execute and Undo.
            mParentCollection = iParentCollection;
            mFunctionNode = iFunctionNode;

            // The history comment is fixed at construction.
            InitializeComment();
        }

        #endregion

        #region Command

        /// <summary>
        /// Executes this command
        /// </summary>
        /// <returns>True if command has been executed successfully</returns>
        public override bool Execute()
        {
            // Execute fails without change when the parent or the node is null.
            if (mParentCollection == null)
            {
                return false;
            }

            if (mFunctionNode == null)
            {
                return false;
            }

            // The specific node collection is tested first. A parent matching both checks would
            // therefore go down this branch.
            if (mParentCollection is VFunctionNodeCollection)
            {
                VFunctionNodeCollection functionNodeCol = mParentCollection as VFunctionNodeCollection;

                functionNodeCol.Add(mFunctionNode);
                return true;
            }
            else if (mParentCollection is VBaseFunctionNodeCollection)
            {
                VBaseFunctionNodeCollection functionBaseNodeCol = mParentCollection as VBaseFunctionNodeCollection;

                functionBaseNodeCol.Add(mFunctionNode);
                return true;
            }
            // A parent of any other type is not changed, and Execute reports failure.
            return false;
        }

        /// <summary>
        /// Undoes this command
        /// </summary>
        /// <returns>True if command has been undone successfully</returns>
        public override bool Undo()
        {
            if (mParentCollection == null)
            {
                return false;
            }

            // Undo uses the same type order as Execute, so it removes from the same collection
            // kind the node was added to.
            if (mParentCollection is VFunctionNodeCollection)
            {
                VFunctionNodeCollection functionNodeCol = mParentCollection as VFunctionNodeCollection;

                functionNodeCol.Remove(mFunctionNode);
                return true;
            }
            else if (mParentCollection is VBaseFunctionNodeCollection)
            {
                VBaseFunctionNodeCollection functionBaseNodeCol = mParentCollection as VBaseFunctionNodeCollection;

                functionBaseNodeCol.Remove(mFunctionNode);
                return true;
            }
            // For a parent of an unsupported type Undo does nothing and returns false.
            return false;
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
            Comment = "FunctionNode";
        }

        #endregion
    }
}
