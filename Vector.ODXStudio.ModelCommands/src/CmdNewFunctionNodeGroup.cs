using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to add new FunctionNodeGroup
    /// </summary>
    public class CmdNewFunctionNodeGroup : Command
    {
        #region Fields

        /// <summary>
        /// The type of the new ODX object
        /// </summary>
        private readonly VFunctionNodeGroup mFunctionNodeGroup;

        /// <summary>
        /// The object where the command is applied on
        /// </summary>
        private readonly VOdxElement mParentCollection;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of CmdNewFunctionNodeGroup
        /// </summary>
        /// <param name="iParentCollection">The Parent object</param>
        /// <param name="iFunctionNodeGroup">The FunctionNodeGroup to add</param>
        /// <param name="iImpacts">The changes that the command triggers</param>
        public CmdNewFunctionNodeGroup( VOdxElement iParentCollection, VFunctionNodeGroup iFunctionNodeGroup, ModelCategory iImpacts)
            : base(iParentCollection, iImpacts )
        {
            // The parent is kept as a general ODX element. Its concrete collection type decides
            // where the group goes.
            mParentCollection = iParentCollection;
            mFunctionNodeGroup = iFunctionNodeGroup;

            // The history comment is set once here and never rebuilt.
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
            // A null parent or group makes Execute return false with nothing changed.
            if (mParentCollection == null)
            {
                return false;
            }

            if (mFunctionNodeGroup == null)
            {
                return false;
            }

            // The group collection is tested first, so it wins for any parent matching both
            // checks.
            if(mParentCollection is VFunctionNodeGroupCollection)
            {
                VFunctionNodeGroupCollection functionNodeGroupCol = mParentCollection as VFunctionNodeGroupCollection;

                functionNodeGroupCol.Add(mFunctionNodeGroup);
                
                return true;
            }
            else if (mParentCollection is VBaseFunctionNodeCollection)
            {
                VBaseFunctionNodeCollection functionBaseNodeCol = mParentCollection as VBaseFunctionNodeCollection;

                functionBaseNodeCol.Add(mFunctionNodeGroup);
                
                return true;
            }
             // Any other parent type is left untouched, and Execute reports failure.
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

            // Undo follows the same type order as Execute, so the group is removed from the
            // collection kind it was added to.
            if (mParentCollection is VFunctionNodeGroupCollection)
            {
                VFunctionNodeGroupCollection functionNodeGroupCol = mParentCollection as VFunctionNodeGroupCollection;

                functionNodeGroupCol.Remove(mFunctionNodeGroup);
                
                return true;
            }
            else if (mParentCollection is VBaseFunctionNodeCollection)
            {
                VBaseFunctionNodeCollection functionBaseNodeCol = mParentCollection as VBaseFunctionNodeCollection;

                functionBaseNodeCol.Remove(mFunctionNodeGroup);
                
                return true;
            }
            // For an unsupported parent type nothing is removed, and Undo returns false.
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
            // Fixed text, without the group's name.
            Comment = "FunctionNodeGroup";
        }

        #endregion
    }
}
