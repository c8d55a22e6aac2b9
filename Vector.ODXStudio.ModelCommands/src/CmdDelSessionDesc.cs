/*
 * Deletes one or more session descriptions from a session description collection as an undoable
 * command. Each constructor first fills the element list and then builds the display Comment from
 * it, so the list has to be in place before InitializeComment runs. Execute removes every list
 * entry that is a VSessionDesc from the collection. Undo adds the same entries back, walking the
 * list from last to first. Both return false without touching the collection when either the
 * collection or the list is null.
 */
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Summary description for CmdDelSessionDesc.
    /// </summary>
    public class CmdDelSessionDesc
        : Command
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelSessionDesc(VSessionDescCollection iSessionDescCollection, VSessionDesc iSessionDesc, ModelCategory iImpacts)
            : base(iSessionDescCollection, iImpacts)
        {
            // The single-element constructor wraps its argument in a fresh list, so Execute, Undo
            // and InitializeComment share one code path for one or many elements.
            mSessionDescCollection = iSessionDescCollection;
            mSessionDescList = new List<VQualified>();
            mSessionDescList.Add(iSessionDesc);
            InitializeComment();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CmdDelSessionDesc(VSessionDescCollection iSessionDescCollection, List<VQualified> iSessionDescList, ModelCategory iImpacts)
            : base(iSessionDescCollection, iImpacts)
        {
            // The caller's list is kept by reference, not copied, so changing that list after
            // construction also changes what Execute and Undo act on.
            mSessionDescCollection = iSessionDescCollection;
            mSessionDescList = iSessionDescList;
            InitializeComment();
        }

        #endregion

        #region StandardCommands

        public override bool Execute()
        {
            if (mSessionDescCollection == null)
                return false;
            if (mSessionDescList == null)
                return false;
            for (int i = 0; i < mSessionDescList.Count; i++)
            {
                // The list is typed as VQualified, so an entry of another type casts to null and
                // is skipped without failing the command; an empty list removes nothing and still
                // returns true.
                VSessionDesc tmpSessionDesc = mSessionDescList[i] as VSessionDesc;
                if (tmpSessionDesc != null)
                {
                    mSessionDescCollection.Remove(tmpSessionDesc);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mSessionDescCollection == null)
                return false;
            if (mSessionDescList == null)
                return false;
            // Entries are re-added from the last one to the first, the reverse of the order
            // Execute removed them in.
            for (int i = mSessionDescList.Count - 1; i >= 0; i--)
            {
                VSessionDesc tmpSessionDesc = mSessionDescList[i] as VSessionDesc;
                if (tmpSessionDesc != null)
                {
                    mSessionDescCollection.Add(tmpSessionDesc);
                }
            }
            return true;
        }

        #endregion

        #region Initialize Command

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            // When the list is null or empty, Comment is not assigned here and keeps whatever
            // value it already had.
            if ((mSessionDescList != null) && (mSessionDescList.Count > 0))
            {
                if (mSessionDescList.Count == 1)
                {
                    Comment = "Session Desc '" + ModelHelpers.GetLongShortName(mSessionDescList[0]) + "'";
                }
                else
                {
                    // Comment is cleared so the empty check below can mark the first entry; e.g.
                    // entries whose long-short names are A and B give "Session Descs 'A', 'B'".
                    Comment = string.Empty;
                    for (int i = 0; i < mSessionDescList.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Comment) == true)
                        {
                            Comment = "Session Descs '" + ModelHelpers.GetLongShortName(mSessionDescList[i]) +  "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mSessionDescList[i]) + "'";
                        }
                    }
                }
            }
        }

        #endregion

        #region My Attributes

        private readonly List<VQualified> mSessionDescList;

        private readonly VSessionDescCollection mSessionDescCollection;

        #endregion
    }
}
