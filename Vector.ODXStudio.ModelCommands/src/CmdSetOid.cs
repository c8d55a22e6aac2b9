/*
 * Sets or clears the OID of any ODX element through OidHelper as an undoable command. Execute
 * records the old OID, applies the new one and reports the helper's result. Undo applies the
 * recorded value the same way.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetOid : Command
    {
        private string mOldOid;
        private readonly string mNewOid;
        private readonly VOdxElement mOdxElement;

        public CmdSetOid(VOdxElement iOdxElement, string iNewOid, ModelCategory iImpacts)
            : base (iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewOid = iNewOid;
        }

        public override bool Execute()
        {
            mOldOid = OidHelper.GetOid(mOdxElement);
            bool Result = OidHelper.SetOid(mNewOid, mOdxElement);
            InitializeComment();
            return Result;
        }

        public override bool Undo()
        {
            return OidHelper.SetOid(mOldOid, mOdxElement);
        }

        public override void InitializeCommandName()
        {
            // Left empty here because InitializeComment picks the name from whether the OID is
            // being added, removed or changed.
            CommandName = string.Empty;
        }

        public override void InitializeComment()
        {
            // Example: old "A" and new "" gives "Delete Oid" with comment "A"; an empty old OID
            // and new "B" gives "New Oid" with comment "B".
            if (string.IsNullOrEmpty(mNewOid) == true)
            {
                CommandName = "Delete Oid";
                Comment = mOldOid;
            }
            else if (string.IsNullOrEmpty(mOldOid) == true)
            {
                CommandName = "New Oid";
                Comment = mNewOid;
            }
            else
            {
                CommandName = "Setting of Oid";
                Comment = mOldOid + "->" + mNewOid;
            }
        }
    }
}
