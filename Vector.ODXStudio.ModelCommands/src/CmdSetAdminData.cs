/*
 * Command that sets, replaces or removes the admin data of an ODX element through AdminDataHelper.
 * Execute first reads the current admin data so that Undo can set it back. Only after that read
 * does it choose the command name, because the name depends on both the old and the new value. The
 * helper's result is returned as the command's result.
 */
using Vector.ODXStudio.Helpers;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetAdminData : Command
    {
        private VAdminData mOldAdminData;
        private readonly VAdminData mNewAdminData;
        private readonly VOdxElement mOdxElement;

        public CmdSetAdminData(VOdxElement iOdxElement, VAdminData iNewAdminData, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewAdminData = iNewAdminData;
        }

        public override bool Execute()
        {
            // This snapshot must be taken before the write; Undo writes it back, so Undo is only
            // meaningful after Execute.
            mOldAdminData = AdminDataHelper.GetAdminData(mOdxElement);
            InitializeComment();
            return AdminDataHelper.SetAdminData(mNewAdminData, mOdxElement);
        }

        public override bool Undo()
        {
            // Setting the saved value, which may be null, returns the element to its state before
            // Execute.
            return AdminDataHelper.SetAdminData(mOldAdminData, mOdxElement);
        }

        public override void InitializeCommandName()
        {
            // Null old with non-null new is a creation and the reverse is a deletion. Both
            // non-null, or both null, fall through to the change name.
            if ((mNewAdminData != null) && (mOldAdminData == null))
            {
                CommandName = "Creating a new AdminData";
            }
            else if ((mNewAdminData == null) && (mOldAdminData != null))
            {
                CommandName = "Deleting AdminData";
            }
            else
            {
                CommandName = "Changing of AdminData";
            }
        }

        public override void InitializeComment()
        {
            // The name is set here, after the old value is known, rather than in the constructor.
            InitializeCommandName();
            Comment = "";
        }
    }
}
