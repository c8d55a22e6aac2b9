/*
 * Deletes one or more sessions from a VSessionCollection as an undoable command and builds a
 * Comment that quotes each session's name. The constructors fill mSessionList and compute Comment.
 * Execute removes every listed VSession in order, and Undo adds them back from last to first. Both
 * methods use only the two readonly fields set at construction.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using VODXToolset = Vector.ODXToolset;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelSession : Command
    {
        /// <summary>
        /// Typed as VQualified so names can be looked up for the Comment; entries that are not
        /// VSession are skipped when removing or restoring.
        /// </summary>
        readonly List<VODXToolset.ODX220Model.VQualified> mSessionList;
        readonly VODXToolset.ODX220Model.VSessionCollection mSessionCollection;

        /// <summary>
        /// A single session is wrapped in a one-item list so all methods share the list path.
        /// </summary>
        public CmdDelSession(VODXToolset.ODX220Model.VSessionCollection iSessionCollection,
                                      VODXToolset.ODX220Model.VSession iSession,
                                      ModelCategory iImpacts)
            : base(iSessionCollection, iImpacts)
        {
            mSessionCollection = iSessionCollection;

            mSessionList = new List<VODXToolset.ODX220Model.VQualified>
                                           {
                                               iSession
                                           };
            InitializeComment();
        }

        /// <summary>
        /// Stores the caller's list itself. Later edits change what Execute and Undo act on, but
        /// not the Comment built here.
        /// </summary>
        public CmdDelSession(VODXToolset.ODX220Model.VSessionCollection iSessionCollection,
                                      List<VODXToolset.ODX220Model.VQualified> iSessionList,
                                      ModelCategory iImpacts)
            : base(iSessionCollection, iImpacts)
        {
            mSessionCollection = iSessionCollection;
            mSessionList = iSessionList;

            InitializeComment();
        }

        #region Overriden methods
        public override bool Execute()
        {
            // A missing collection or list makes the method return false with no change.
            if (mSessionCollection == null)
            {
                return false;
            }
            if (mSessionList == null)
            {
                return false;
            }

            for (int i = 0; i < mSessionList.Count; i++)
            {
                // The as cast returns null for other element types, so those entries are left
                // alone.
                VODXToolset.ODX220Model.VSession lSession = mSessionList[i] as VODXToolset.ODX220Model.VSession;
                if (lSession != null)
                {
                    mSessionCollection.Remove(lSession);                    
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mSessionCollection == null)
            {
                return false;
            }
            if (mSessionList == null)
            {
                return false;
            }

            // Reverses Execute's order. No original positions are kept, so where sessions reappear
            // depends on Add.
            for (int i = mSessionList.Count - 1; i >= 0; i--)
            {
                VODXToolset.ODX220Model.VSession lSession = mSessionList[i] as VODXToolset.ODX220Model.VSession;
                if (lSession != null)
                {
                    mSessionCollection.Add(lSession);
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
            // A null or empty list leaves Comment unset. Example: sessions S1 and S2 give
            // "Sessions 'S1', 'S2'", and S1 alone gives "Session 'S1'".
            if ((mSessionList != null) && (mSessionList.Count > 0))
            {
                if (mSessionList.Count == 1)
                {
                    Comment = "Session '" + ModelHelpers.GetLongShortName(mSessionList[0]) + "'";
                }
                else
                {
                    Comment = string.Empty;
                    for (int i = 0; i < mSessionList.Count; i++)
                    {
                        // Comment was just set empty, so emptiness marks the first item and picks
                        // the plural prefix; every later name is appended after a comma.
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "Sessions '" + ModelHelpers.GetLongShortName(mSessionList[i]) + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mSessionList[i]) + "'";
                        }
                    }
                }
            }
        }
        #endregion
    }
}
