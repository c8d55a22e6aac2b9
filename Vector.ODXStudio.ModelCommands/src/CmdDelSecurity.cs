/*
 * Deletes one or more VSecurity elements from a VSecurityCollection, held in mParent, as an
 * undoable command. Execute removes each listed element in order, and Undo adds them back in
 * reverse. The Comment carries neither names nor a count.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelSecurity : Command
    {
        /// <summary>
        /// Typed as VOdxElement; entries that are not VSecurity are ignored by Execute and Undo.
        /// </summary>
        readonly List<VOdxElement> mSecurityList;
        /// <summary>
        /// Despite its name, this is the collection the securities are removed from and restored
        /// to.
        /// </summary>
        readonly VSecurityCollection mParent;

        /// <summary>
        /// A single security is wrapped in a one-item list.
        /// </summary>
        public CmdDelSecurity(VSecurityCollection iParent,
                                      VSecurity iSecurity,
                                      ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;

            mSecurityList = new List<VOdxElement>
                                           {
                                               iSecurity
                                           };
            InitializeComment();
        }

        /// <summary>
        /// Keeps the caller's list by reference rather than copying it.
        /// </summary>
        public CmdDelSecurity(VSecurityCollection iParent,
                                      List<VOdxElement> iSecurityList,
                                      ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mSecurityList = iSecurityList;

            InitializeComment();
        }

        #region Overriden methods
        public override bool Execute()
        {
            // Returns false without touching the collection if either field is null.
            if (mParent == null)
            {
                return false;
            }
            if (mSecurityList == null)
            {
                return false;
            }

            for (int i = 0; i < mSecurityList.Count; i++)
            {
                // Entries of other types come back null from the as cast and are skipped.
                VSecurity lSecurity = mSecurityList[i] as VSecurity;
                if (lSecurity != null)
                {
                    mParent.Remove(lSecurity);                    
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mParent == null)
            {
                return false;
            }
            if (mSecurityList == null)
            {
                return false;
            }

            // Re-adds in reverse order. Add alone decides placement, because no index was kept.
            for (int i = mSecurityList.Count - 1; i >= 0; i--)
            {
                VSecurity lSecurity = mSecurityList[i] as VSecurity;
                if (lSecurity != null)
                {
                    mParent.Add(lSecurity);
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
            // Only singular versus plural differs: one item gives "Security" and more give
            // "Securities". A null or empty list sets nothing.
            if ((mSecurityList != null) && (mSecurityList.Count > 0))
            {
                if (mSecurityList.Count == 1)
                {
                    Comment = "Security";
                }
                else
                {
                    Comment = "Securities";
                }
            }
        }
        #endregion
    }
}
