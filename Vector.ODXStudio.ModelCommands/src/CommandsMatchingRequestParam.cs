/*
 * Two undoable commands that change the request byte position and the byte length of a matching
 * request parameter. Each accepts a general element and only acts when it is a
 * VMatchingRequestParam; otherwise Execute and Undo return false. Execute reads the old value,
 * writes the new one, then rebuilds the comment. Undo writes the saved value back, so it relies on
 * Execute having run first.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region Request-Byte-Pos

    public class CmdSetRequestBytePos : Command
    {
        /// <summary>
        /// Set only in Execute; until then it holds 0.
        /// </summary>
        int mOldRequestBytePos;
        readonly int mNewRequestBytePos;
        readonly VOdxElement mOdxElement;

        public CmdSetRequestBytePos(VOdxElement iOdxElement, int iNewRequestBytePos, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewRequestBytePos = iNewRequestBytePos;
        }

        public override bool Execute()
        {
            if (mOdxElement is VMatchingRequestParam)
            {
                // Recorded before the write so that Undo can restore it.
                mOldRequestBytePos = ((VMatchingRequestParam)mOdxElement).GetRequestBytePos();
                ((VMatchingRequestParam)mOdxElement).SetRequestBytePos(mNewRequestBytePos);
            }
            else
                return false;

            // Built after the change because the comment includes the recorded old position.
            InitializeComment();

            return true;
        }
        public override bool Undo()
        {
            if (mOdxElement is VMatchingRequestParam)
            {
                ((VMatchingRequestParam)mOdxElement).SetRequestBytePos(mOldRequestBytePos);
            }
            else
                return false;

            return true;
        }
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Request Byte Pos";
        }
        public override void InitializeComment()
        {
            // Example: old 2 and new 5 give "2->5", with no spaces around the arrow.
            Comment = mOldRequestBytePos + @"->" + mNewRequestBytePos;
        }
    }

    #endregion
    #region Byte-Length

    public class CmdSetByteLength : Command
    {
        uint mOldByteLength;
        readonly uint mNewByteLength;
        readonly VOdxElement mOdxElement;

        public CmdSetByteLength(VOdxElement iOdxElement, uint iNewByteLength, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewByteLength = iNewByteLength;
        }

        public override bool Execute()
        {
            if (mOdxElement is VMatchingRequestParam)
            {
                // The old length is saved before it is overwritten; Undo writes this value back.
                mOldByteLength = ((VMatchingRequestParam)mOdxElement).GetByteLength();
                ((VMatchingRequestParam)mOdxElement).SetByteLength(mNewByteLength);
            }
            else
                return false;

            InitializeComment();

            return true;
        }
        public override bool Undo()
        {
            if (mOdxElement is VMatchingRequestParam)
            {
                ((VMatchingRequestParam)mOdxElement).SetByteLength(mOldByteLength);
            }
            else
                return false;

            return true;
        }
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Byte Length";
        }
        public override void InitializeComment()
        {
            // Example: old 1 and new 4 give "1->4".
            Comment = mOldByteLength + @"->" + mNewByteLength;
        }
    }

    #endregion
}
