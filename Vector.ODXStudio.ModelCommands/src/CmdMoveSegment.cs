using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    public class CmdMoveSegment : Command
    {
        /// <summary>
        /// The signed distance to move. A negative value moves toward index 0 and a positive value
        /// toward the end.
        /// </summary>
        private readonly int mMoveNumPositions;

        private readonly VSegment mSegment;

        private readonly VSegmentCollection mSegmentCollection;

        #region Constructors

        /// <summary> Creates a command to move segment up/down in case it is possible</summary>
        /// <param name="iSegmentCollection">Parent of segment</param>
        /// <param name="iSegment">Segment to be changed</param>
        /// <param name="iMoveUp"> True indicates move up, False move down </param>
        /// <param name="iImpacts">The Impact of this command</param>
        public CmdMoveSegment(VSegmentCollection iSegmentCollection, VSegment iSegment, bool iMoveUp, ModelCategory iImpacts)
            : base(iSegmentCollection, iImpacts)
        {
            mSegmentCollection = iSegmentCollection;
            mSegment = iSegment;
            // The boolean form is a one-step move: up means -1 and down means +1.
            mMoveNumPositions = iMoveUp ? -1 : 1;

            InitializeComment();
        }

        /// <summary> Creates a command to move segment up/down in case it is possible</summary>
        /// <param name="iSegmentCollection">Parent of segment</param>
        /// <param name="iSegment">Segment to be changed</param>
        /// <param name="iMoveNumPositions"> Indicates the positions to move the Segment. Positive number means downwards and Negative number means upwards </param>
        /// <param name="iImpacts">The Impact of this command</param>
        public CmdMoveSegment(VSegmentCollection iSegmentCollection, VSegment iSegment, int iMoveNumPositions, ModelCategory iImpacts)
            : base(iSegmentCollection, iImpacts)
        {
            mSegmentCollection = iSegmentCollection;
            mSegmentCollection = iSegmentCollection;
            mSegment = iSegment;
            mMoveNumPositions = iMoveNumPositions;

            InitializeComment();
        }
        #endregion

        #region Command

        public override bool Execute()
        {
            // A distance of zero takes the MoveDown path. It moves nothing but still checks that
            // the segment exists.
            if (mMoveNumPositions >= 0)
            {
                return MoveDown(Math.Abs(mMoveNumPositions));
            }
            else
            {
                return MoveUp(Math.Abs(mMoveNumPositions));
            }
        }

        /// <summary>
        /// Undo moves the same distance in the opposite direction, which restores the original
        /// position.
        /// </summary>
        public override bool Undo()
        {
            if (mMoveNumPositions >= 0)
            {
                return MoveUp(Math.Abs(mMoveNumPositions));
            }
            else
            {
                return MoveDown(Math.Abs(mMoveNumPositions));
            }
        }

        /// <summary> Initializes the command name </summary>
        public override void InitializeCommandName()
        {
            // A distance of zero is labelled "Move Down", matching the path Execute takes.
            CommandName = (mMoveNumPositions < 0) ? "Move Up" : "Move Down";
        }

        /// <summary> Initializes the command comment </summary>
        public override void InitializeComment()
        {
            Comment = "Segment";
        }

        /// <summary>
        /// Moves the segment toward index 0 by swapping it with its upper neighbour numPos times.
        /// The other segments keep their relative order.
        /// </summary>
        private bool MoveUp(int numPos)
        {
            if (mSegmentCollection == null) { return false; }
            if (mSegment == null) { return false; }

            int index = mSegmentCollection.IndexOf(mSegment);
            // There must be at least numPos slots above the segment. For example, at index 1 a
            // move of 2 is refused.
            if (index < numPos) { return false; }

            int count = 0;
            while (count < numPos)
            {
                VSegment vTemp = mSegmentCollection[index - 1];
                mSegmentCollection[index - 1] = mSegment;
                mSegmentCollection[index] = vTemp;
                count++;
                index--;
            }

            return true;
        }

        /// <summary>
        /// Moves the segment toward the end by swapping it with its lower neighbour numPos times.
        /// </summary>
        private bool MoveDown(int numPos)
        {
            if (mSegmentCollection == null) { return false; }
            if (mSegment == null) { return false; }

            int index = mSegmentCollection.IndexOf(mSegment);
            // The segment must stay inside the collection after the move. With 5 segments and a
            // move of 2, the largest allowed starting index is 5 - 2 - 1 = 2.
            if ((index < 0) || index > (mSegmentCollection.Count() - numPos - 1)) { return false; }

            int count = 0;
            while (count < numPos)
            {
                VSegment vTemp = mSegmentCollection[index + 1];
                mSegmentCollection[index] = vTemp;
                mSegmentCollection[index + 1] = mSegment;
                count++;
                index++;
            }

            return true;
        }
        #endregion
    }
}
