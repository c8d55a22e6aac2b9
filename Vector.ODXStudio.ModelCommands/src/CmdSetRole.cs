using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to change a String-Element in an VStringCollection
    /// </summary>
    public class CmdSetRole : Command
    {
        #region fields
        readonly string mOldRole;
        readonly string mNewRole;
        readonly VStringCollection mParent;
        #endregion

        /// <summary>
        /// Creates an instance of CmdSetRole.
        /// </summary>
        /// <param name="iParent">VStringCollection affected by the change</param>
        /// <param name="iNewRole">Role that should be in the Collection after execution of the command</param>
        /// <param name="iOldRole">Role that was in the Collection before execution</param>
        /// <param name="iImpacts">The affected Category of the model. e.g. Content or Presentation</param>
        public CmdSetRole(VStringCollection iParent, string iNewRole, string iOldRole, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewRole = iNewRole;
            mOldRole = iOldRole;
            InitializeComment();
        }

        /// <summary>
        /// Replaces the first entry equal to the old role with the new one. Returns false, changing
        /// nothing, when either role is null or the old role is not in the collection.
        /// </summary>
        public override bool Execute()
        {
            if (mOldRole == null) return false;
            if (mNewRole == null) return false;
            // Only the first match is replaced, so with duplicates like ["A","A"] only index 0
            // changes.
            int intIndex = mParent.IndexOf(mOldRole);

            if (intIndex < 0)
            {
                return false;
            }

            mParent[intIndex] = mNewRole;

            return true;
        }

        /// <summary>
        /// Reverses Execute by finding the new role and restoring the old one in its place. Returns
        /// false if the new role is no longer present.
        /// </summary>
        public override bool Undo()
        {
            if (mOldRole == null) return false;
            if (mNewRole == null) return false;

            int intIndex = mParent.IndexOf(mNewRole);
            if (intIndex < 0) return false;

            mParent[intIndex] = mOldRole;

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing of Role";
        }

        public override void InitializeComment()
        {
            // Built once in the constructor, for example "Tester -> Supplier".
            Comment = mOldRole + " -> " + mNewRole;
        }
    }
}
