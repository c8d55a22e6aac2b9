/*
 * Deletes one or more role strings from a VStringCollection as an undoable command and builds a
 * Comment listing them. Unlike the element-based delete commands, Execute and Undo check
 * membership first. Execute removes only roles that are present, and Undo adds back only roles
 * that are absent, walking the list in reverse.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using VODXToolset = Vector.ODXToolset;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelRole : Command
    {
        /// <summary>
        /// Role names to delete. Strings need no type cast, so every entry is processed.
        /// </summary>
        readonly List<string> mRoleList;
        readonly VODXToolset.ODX220Model.VStringCollection mRolesCollection;

        /// <summary>
        /// A single role is wrapped in a one-item list so the other methods need no single-item
        /// branch.
        /// </summary>
        public CmdDelRole(VODXToolset.ODX220Model.VStringCollection iRolesCollection,
                                      string iRole,
                                      ModelCategory iImpacts)
            : base(iRolesCollection, iImpacts)
        {
            mRolesCollection = iRolesCollection;

            mRoleList = new List<string>
                                           {
                                               iRole
                                           };
            InitializeComment();
        }

        /// <summary>
        /// The caller's list is kept by reference, not copied.
        /// </summary>
        public CmdDelRole(VODXToolset.ODX220Model.VStringCollection iRolesCollection,
                                      List<string> iRoleList,
                                      ModelCategory iImpacts)
            : base(iRolesCollection, iImpacts)
        {
            mRolesCollection = iRolesCollection;
            mRoleList = iRoleList;

            InitializeComment();
        }

        #region Overriden methods
        public override bool Execute()
        {
            // Returns false, leaving the collection unchanged, when the collection or the list is
            // null.
            if (mRolesCollection == null)
            {
                return false;
            }
            if (mRoleList == null)
            {
                return false;
            }

            for (int i = 0; i < mRoleList.Count; i++)
            {
                string lRole = mRoleList[i];
                // Roles that are not in the collection are skipped rather than passed to Remove.
                if (mRolesCollection.Contains(lRole))
                {
                    mRolesCollection.Remove(lRole);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mRolesCollection == null)
            {
                return false;
            }
            if (mRoleList == null)
            {
                return false;
            }

            for (int i = mRoleList.Count - 1; i >= 0; i--)
            {
                string lRole = mRoleList[i];
                // Skipping roles that are already present keeps Undo from adding a second copy. A
                // name listed twice in mRoleList is therefore added back only once.
                if (!mRolesCollection.Contains(lRole))
                {
                    mRolesCollection.Add(lRole);
                }
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // Example: roles X and Y give "Roles 'X', 'Y'", and a single role X gives "Role 'X'".
            // A null or empty list leaves Comment unset.
            if ((mRoleList != null) && (mRoleList.Count > 0))
            {
                if (mRoleList.Count == 1)
                {
                    Comment = "Role '" + mRoleList[0] + "'";
                }
                else
                {
                    Comment = string.Empty;
                    for (int i = 0; i < mRoleList.Count; i++)
                    {
                        // Comment was reset just above, so an empty value means this is the first
                        // item and selects the plural prefix.
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "Roles '" + mRoleList[i] + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + mRoleList[i] + "'";
                        }
                    }
                }
            }
        }
        #endregion
    }
}
