/*
 * Sets the physical constant value string on one of four parent types (VPhysConst, VItemValue,
 * VReadParamValue, VWriteParamValue) as an undoable command. Execute picks a branch from the
 * parent's runtime type, saves the current value through that type's getter and writes the new
 * one. Undo writes the saved value back through the same branch. Any other parent type makes both
 * methods return false and change nothing.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetPhysConstantValue : Command
    {
        private string mOldPhysConstantValue;
        private readonly string mNewPhysConstantValue;
        /// <summary>
        /// Typed as VOdxElement so any of the four supported types can be passed; the type check
        /// happens only in Execute and Undo.
        /// </summary>
        private readonly VOdxElement mParent;

        public CmdSetPhysConstantValue(VOdxElement iParent, string iNewPhysConstantValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewPhysConstantValue = iNewPhysConstantValue;
        }

        public override bool Execute()
        {
            if (mParent is VPhysConst)
            {
                // Saved before the set so Undo can restore it and the comment can show the change.
                mOldPhysConstantValue = (mParent as VPhysConst).GetPhysConstantValue();
                (mParent as VPhysConst).SetPhysConstantValue(mNewPhysConstantValue);
            }
            else if (mParent is VItemValue)
            {
                mOldPhysConstantValue = (mParent as VItemValue).GetPhysConstantValue();
                (mParent as VItemValue).SetPhysConstantValue(mNewPhysConstantValue);
            }
            else if (mParent is VReadParamValue)
            {
                mOldPhysConstantValue = (mParent as VReadParamValue).GetPhysConstantValue();
                (mParent as VReadParamValue).SetPhysConstantValue(mNewPhysConstantValue);
            }
            else if (mParent is VWriteParamValue)
            {
                mOldPhysConstantValue = (mParent as VWriteParamValue).GetPhysConstantValue();
                (mParent as VWriteParamValue).SetPhysConstantValue(mNewPhysConstantValue);
            }
            else
                return false;
            // Reached only after a supported branch ran, so the comment reflects the value just
            // replaced.
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VPhysConst)
            {
                (mParent as VPhysConst).SetPhysConstantValue(mOldPhysConstantValue);
            }
            else if (mParent is VItemValue)
            {
                (mParent as VItemValue).SetPhysConstantValue(mOldPhysConstantValue);
            }            
            else if (mParent is VReadParamValue)
            {
                (mParent as VReadParamValue).SetPhysConstantValue(mOldPhysConstantValue);
            }
            else if (mParent is VWriteParamValue)
            {
                (mParent as VWriteParamValue).SetPhysConstantValue(mOldPhysConstantValue);
            }
            else
                return false;
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Physical Constant Value";
        }

        public override void InitializeComment()
        {
            // Example: "10" replaced by "12" gives "10->12"; a null old value concatenates as
            // empty, giving "->12".
            Comment = mOldPhysConstantValue + "->" + mNewPhysConstantValue;
        }
    }
}
