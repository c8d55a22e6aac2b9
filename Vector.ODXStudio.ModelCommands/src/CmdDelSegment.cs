/*
 * Deletes one or several segments from a segment collection as an undoable command, and puts each
 * back at its former position on undo. Execute first records where every listed segment sits, in a
 * sorted list keyed by position, and then removes the segments. Undo reads that same list and
 * reinserts each segment at its recorded index, lowest first. Undo therefore needs Execute to have
 * run first, and it needs the collection to be as Execute left it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary> Class for deletion of one or multiple segments </summary>
    public class CmdDelSegment : Command
    {
        private readonly List<VQualified> mSegmentList;

        private readonly VSegmentCollection mSegmentCollection;

        /// <summary>
        /// Maps the position each deleted segment had before removal to that segment, kept in
        /// ascending key order; Execute fills it and Undo reads it.
        /// </summary>
        private SortedList mIndexSortedList;

        #region Constructors

        /// <summary> Constructor of class CmdDelSegment </summary>
        /// <param name="iSegmentCollection">the segment collection</param>
        /// <param name="iSegment">the segment that shall be deleted</param>
        /// <param name="iImpacts">the impact</param>
        public CmdDelSegment(VSegmentCollection iSegmentCollection, VSegment iSegment, ModelCategory iImpacts)
            : base(iSegmentCollection, iImpacts)
        {
            mSegmentCollection = iSegmentCollection;
            mSegmentList = new List<VQualified>();
            mSegmentList.Add((VQualified)iSegment);

            InitializeComment();
        }

        /// <summary> Constructor of class CmdDelSegment </summary>
        /// <param name="iSegmentCollection">the segment collection</param>
        /// <param name="iSegmentList">List of segments that shall be deleted</param>
        /// <param name="iImpacts">the impact</param>
        public CmdDelSegment(VSegmentCollection iSegmentCollection, List<VQualified> iSegmentList, ModelCategory iImpacts)
            : base(iSegmentCollection, iImpacts)
        {
            mSegmentCollection = iSegmentCollection;
            mSegmentList = iSegmentList;

            InitializeComment();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Rebuilds the position map from the current collection. It returns false if the list is
        /// null or empty, or if any entry is not a VSegment or is not found in the collection. A
        /// segment listed twice gives a duplicate key, and SortedList.Add throws on that.
        /// </summary>
        private bool CreateIndexSortedList()
        {
            if (mSegmentCollection == null) { return false; }
            if (mSegmentList == null) { return false; }
            if (mSegmentList.Count == 0) { return false; }

            mIndexSortedList = new SortedList();
            for (int i = 0; i < mSegmentList.Count; i++)
            {
                VSegment vSegment = mSegmentList[i] as VSegment;
                if (vSegment != null)
                {
                    int index = mSegmentCollection.IndexOf(vSegment);
                    if (index > -1)
                    {
                        mIndexSortedList.Add(index, vSegment);
                    }
                }
            }

            // A count mismatch means at least one listed element was skipped, so the whole command
            // is refused.
            if (mIndexSortedList.Count != mSegmentList.Count)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Command

        public override bool Execute()
        {
            if (mSegmentCollection == null) { return false; }
            if (mSegmentList == null) { return false; }

            // Positions are recorded before any removal, so they describe the original layout; if
            // this fails, nothing has been removed yet.
            if (!CreateIndexSortedList()) { return false; }

            for (int count = 0; count < mIndexSortedList.Count; count++)
            {
                VSegment vSegment = mIndexSortedList.GetByIndex(count) as VSegment;
                if (vSegment != null)
                {
                    mSegmentCollection.Remove(vSegment);
                }
            }
            return true;
        }

        public override bool Undo()
        {
            if (mSegmentCollection == null) { return false; }
            if (mSegmentList == null) { return false; }

            // Reinserting the lowest index first restores the original order. With A,B,C,D and
            // B(1), D(3) deleted, the collection is A,C; inserting B at 1 gives A,B,C, then D at 3
            // gives A,B,C,D.
            for (int i = 0; i < mIndexSortedList.Count; i++)
            {
                VSegment vSegment = mIndexSortedList.GetByIndex(i) as VSegment;
                if (vSegment != null)
                {
                    int index;
                    // Keys are the int indices stored by CreateIndexSortedList, so this parse gets
                    // them back out of the untyped SortedList.
                    if (!int.TryParse(mIndexSortedList.GetKey(i).ToString(), out index))
                    {
                        return false;
                    }
                    if (index < 0) { return false; }

                    // An index beyond the current count appends instead of inserting.
                    if (index > mSegmentCollection.Count())
                    {
                        mSegmentCollection.Add(vSegment);
                    }
                    else
                    {
                        mSegmentCollection.Insert(index, vSegment);
                    }
                }
            }
            return true;
        }

        /// <summary> Initializes the command name </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        /// <summary> Initializes the command comment </summary>
        public override void InitializeComment()
        {
            if (mSegmentList != null)
            {
                if (mSegmentList.Count > 0)
                {
                    if (mSegmentList.Count == 1)
                    {
                        Comment = "Segment '" + ModelHelpers.GetLongShortName(mSegmentList[0]) + "'";
                    }
                    else
                    {
                        // Starting empty makes the first pass take the prefix branch, so two
                        // segments A and B give "Segments 'A', 'B'".
                        Comment = string.Empty;
                        for (int i = 0; i < mSegmentList.Count; i++)
                        {
                            if (string.IsNullOrEmpty(Comment))
                            {
                                Comment = "Segments '" + ModelHelpers.GetLongShortName(mSegmentList[i]) + "'";
                            }
                            else
                            {
                                Comment += ", '" + ModelHelpers.GetLongShortName(mSegmentList[i]) + "'";
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
