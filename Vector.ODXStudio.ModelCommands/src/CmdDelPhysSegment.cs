/*
 * Deletes one or more physical segments from a segment collection as an undoable command, and
 * builds a descriptive Comment naming them. Each constructor fills mPhysSegmentList and then
 * computes Comment at construction. Execute removes each listed segment from
 * mPhysSegmentCollection, and Undo adds them back, walking the same list in reverse. Both methods
 * read only the two readonly fields, so Undo restores exactly the segments Execute was given.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using VODXToolset = Vector.ODXToolset;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelPhysSegment : Command
    {
        /// <summary>
        /// Items to delete, typed as VQualified; entries that are not VPhysSegment are skipped by
        /// both Execute and Undo.
        /// </summary>
        readonly List<VODXToolset.ODX220Model.VQualified> mPhysSegmentList;
        readonly VODXToolset.ODX220Model.VPhysSegmentCollection mPhysSegmentCollection;

        /// <summary>
        /// Wraps the single segment in a one-item list so every other method handles one item and
        /// many items the same way.
        /// </summary>
        public CmdDelPhysSegment(VODXToolset.ODX220Model.VPhysSegmentCollection iPhysSegmentCollection,
                                      VODXToolset.ODX220Model.VPhysSegment iPhysSegment,
                                      ModelCategory iImpacts)
            : base(iPhysSegmentCollection, iImpacts)
        {
            mPhysSegmentCollection = iPhysSegmentCollection;

            mPhysSegmentList = new List<VODXToolset.ODX220Model.VQualified>
                                           {
                                               iPhysSegment
                                           };
            InitializeComment();
        }

        /// <summary>
        /// Keeps the caller's list object itself, not a copy. Later changes to it alter what
        /// Execute and Undo touch, while Comment stays as computed here.
        /// </summary>
        public CmdDelPhysSegment(VODXToolset.ODX220Model.VPhysSegmentCollection iPhysSegmentCollection,
                                      List<VODXToolset.ODX220Model.VQualified> iPhysSegmentList,
                                      ModelCategory iImpacts)
            : base(iPhysSegmentCollection, iImpacts)
        {
            mPhysSegmentCollection = iPhysSegmentCollection;
            mPhysSegmentList = iPhysSegmentList;

            InitializeComment();
        }

        #region Overriden methods
        public override bool Execute()
        {
            // A null collection or list makes the command report failure without touching the
            // model.
            if (mPhysSegmentCollection == null)
            {
                return false;
            }
            if (mPhysSegmentList == null)
            {
                return false;
            }

            for (int i = 0; i < mPhysSegmentList.Count; i++)
            {
                // The as cast yields null for any entry that is not a VPhysSegment, and such
                // entries are passed over silently.
                VODXToolset.ODX220Model.VPhysSegment lPhysSegment = mPhysSegmentList[i] as VODXToolset.ODX220Model.VPhysSegment;
                if (lPhysSegment != null)
                {
                    mPhysSegmentCollection.Remove(lPhysSegment);                    
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mPhysSegmentCollection == null)
            {
                return false;
            }
            if (mPhysSegmentList == null)
            {
                return false;
            }

            // Walks back to front, the reverse of Execute. No positions are recorded, so Add alone
            // decides where each segment lands.
            for (int i = mPhysSegmentList.Count - 1; i >= 0; i--)
            {
                VODXToolset.ODX220Model.VPhysSegment lPhysSegment = mPhysSegmentList[i] as VODXToolset.ODX220Model.VPhysSegment;
                if (lPhysSegment != null)
                {
                    mPhysSegmentCollection.Add(lPhysSegment);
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
            // Leaves Comment unset for a null or empty list. Example: segments named A and B give
            // "PhysSegments 'A', 'B'", while a single A gives "PhysSegment 'A'".
            if ((mPhysSegmentList != null) && (mPhysSegmentList.Count > 0))
            {
                if (mPhysSegmentList.Count == 1)
                {
                    Comment = "PhysSegment '" + ModelHelpers.GetLongShortName(mPhysSegmentList[0]) + "'";
                }
                else
                {
                    Comment = string.Empty;
                    for (int i = 0; i < mPhysSegmentList.Count; i++)
                    {
                        // Comment was cleared just above, so an empty value marks the first item
                        // and selects the plural prefix; later items append a comma and a quoted
                        // name.
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "PhysSegments '" + ModelHelpers.GetLongShortName(mPhysSegmentList[i]) + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mPhysSegmentList[i]) + "'";
                        }
                    }
                }
            }
        }
        #endregion
    }
}
