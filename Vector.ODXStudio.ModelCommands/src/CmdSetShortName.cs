/*
 * Renames the short name of an ODX element as an undoable command, handling only VQualified and
 * VDtc targets. Execute stores the current short name before overwriting it, and Undo writes that
 * name back. Both methods return false for any other element type. When the element is a
 * VOdxCategory, an optional RenameItemGroup callback is told about the rename before the model
 * changes, so code outside the model can follow it.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetShortName : Command
    {
        private string mOldShortName;
        private readonly string mNewShortName;
        private readonly VOdxElement mParent;
        /// <summary>
        /// Optional; when null, no one is notified.
        /// </summary>
        private readonly RenameItemGroup mCallbackToRenameItemGroup;


        public CmdSetShortName(VOdxElement iParent, string iNewShortName, ModelCategory iImpacts, RenameItemGroup callBack = null) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewShortName = iNewShortName;
            mCallbackToRenameItemGroup = callBack;
        }

        public override bool Execute()
        {
            // The callback runs before the old name is captured and receives the current name and
            // the new one, e.g. ("A", "B").
            if (mCallbackToRenameItemGroup != null && mParent is VOdxCategory)
            {
                mCallbackToRenameItemGroup((mParent as VOdxCategory).GetShortName(), mNewShortName);
            }

            if (mParent is VQualified)
            {
                mOldShortName = (mParent as VQualified).GetShortName();
                (mParent as VQualified).SetShortName(mNewShortName);
            }
            else if (mParent is VDtc)
            {
                mOldShortName = (mParent as VDtc).GetShortName();
                (mParent as VDtc).SetShortName(mNewShortName);
            }
            else
            {
                // Nothing is recorded for an unsupported type, and Undo also returns false for it.
                return false;
            }

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            // The callback now gets the current (new) name and the one being restored, e.g. ("B",
            // "A"), mirroring the call made in Execute.
            if (mCallbackToRenameItemGroup != null && mParent is VOdxCategory)
            {
                mCallbackToRenameItemGroup((mParent as VOdxCategory).GetShortName(), mOldShortName);
            }

            if (mParent is VQualified)
            {
                (mParent as VQualified).SetShortName(mOldShortName);
            }
            else if (mParent is VDtc)
            {
                (mParent as VDtc).SetShortName(mOldShortName);
            }
            else
            {
                return false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Shortname";
        }

        public override void InitializeComment()
        {
            Comment = mOldShortName + "->" + mNewShortName;
        }

        /// <summary>
        /// First argument is the group's current name, second the name replacing it.
        /// </summary>
        public delegate void RenameItemGroup(String itemGroup, String newName);
    }
}
