using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary> Change a segment. </summary>
    public class CmdSetSegment : Command
    {
        /// <summary>
        /// The segment currently stored in the collection. Undo swaps it back into the same slot.
        /// </summary>
        private readonly VSegment mOldSegment;
        private readonly VSegment mNewSegment;
        private readonly VSegmentCollection mParent;

        /// <summary> Creates a command. </summary>
        /// <param name="iParent">The parent of the definition</param>
        /// <param name="iNewSegment">The new segment</param>
        /// <param name="iOldSegment">The old segment</param>
        /// <param name="iImpacts">The impacts of this command</param>
        public CmdSetSegment(VSegmentCollection iParent, VSegment iNewSegment, VSegment iOldSegment, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewSegment = iNewSegment;
            mOldSegment = iOldSegment;
            InitializeComment();
        }

        /// <summary> Executes the command. Returns false, if the command couldn't be executed. </summary>
        public override bool Execute()
        {
            // Both segments are required because Undo needs to swap them in either direction.
            if (mOldSegment == null) { return false; }
            if (mNewSegment == null) { return false; }

            // The replacement keeps the old segment's position in the collection.
            var lSegmentIndex = mParent.IndexOf(mOldSegment);
            if (lSegmentIndex < 0) { return false; }

            mParent[lSegmentIndex] = mNewSegment;

            return true;
        }

        /// <summary> Undo the command. Returns false, if the command couldn't be undone. </summary>
        public override bool Undo()
        {
            if (mOldSegment == null) { return false; }
            if (mNewSegment == null) { return false; }

            // This only succeeds while the new segment is still in the collection after Execute.
            var lSegmentIndex = mParent.IndexOf(mNewSegment);
            if (lSegmentIndex < 0) { return false; }

            mParent[lSegmentIndex] = mOldSegment;

            return true;
        }

        /// <summary> Initializes the command name </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Changing of Segment";
        }

        /// <summary> Initializes the command comment </summary>
        public override void InitializeComment()
        {
            // The history entry shows only the command name, with no detail text.
            Comment = string.Empty;
        }
    }
}
