using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewSegment : Command
    {
        #region Members
        private readonly VSegment mSegment;

        /// <summary>
        /// -1 means append to the end. Any other value is an insert position.
        /// </summary>
        private int mInsertIndex;

        private readonly VSegmentCollection mSegmentCollection;
        #endregion

        #region Constructors
        /// <summary> Constructor of the class CmdNewSegment </summary>
        /// <param name="iSegmentCollection">The segment collection</param>
        /// <param name="iSegment">the definition</param>
        /// <param name="iImpacts">Impacts on the model</param>
        public CmdNewSegment(VSegmentCollection iSegmentCollection, VSegment iSegment, ModelCategory iImpacts)
            : base(iSegmentCollection, iImpacts)
        {
            mSegmentCollection = iSegmentCollection;
            mSegment = iSegment;
            mInsertIndex = -1;

            InitializeComment();
        }

        /// <summary> Constructor of the class CmdNewSegment </summary>
        /// <param name="iSegmentCollection">The segment collection</param>
        /// <param name="iInsertIdx">Index, where Segment shall be inserted</param>
        /// <param name="iSegment">the definition</param>
        /// <param name="iImpacts">Impacts on the model</param>
        public CmdNewSegment(VSegmentCollection iSegmentCollection, int iInsertIdx, VSegment iSegment, ModelCategory iImpacts)
            : base(iSegmentCollection, iImpacts)
        {
            mSegmentCollection = iSegmentCollection;
            mSegment = iSegment;
            mInsertIndex = iInsertIdx;

            InitializeComment();
        }
        #endregion

        #region Command

        public override bool Execute()
        {
            if (mSegmentCollection == null) { return false; }
            if (mSegment == null) { return false; }

            // Only the exact value -1 means append. Other values are checked against the count
            // below.
            if (mInsertIndex == -1)
            {
                mSegmentCollection.Add(mSegment);
            }
            else
            {
                // The insert position must refer to an existing slot. With 3 segments, valid
                // positions are 0 to 2, and 3 is refused rather than appended.
                if (mInsertIndex >= mSegmentCollection.Count()) { return false; }
                mSegmentCollection.Insert(mInsertIndex, mSegment);
            }
            return true;
        }

        public override bool Undo()
        {
            if (mSegmentCollection == null) { return false; }
            
            // Removes by identity, so Undo works whichever way the segment was placed.
            mSegmentCollection.Remove(mSegment);
            
            return true;
        }

        /// <summary> Initializes the command name </summary>
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary> Initializes the command comment </summary>
        public override void InitializeComment()
        {
            Comment = "Segment '" + ModelHelpers.GetLongShortName(mSegment) + "'";
        }

        #endregion
    }
}
