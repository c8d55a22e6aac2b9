/*
 * Replaces, adds or restores a byte stream on an ODX element as an undoable command. When an old
 * stream is known and the element is a byte-stream collection, Execute finds the entry whose bytes
 * equal the old stream and overwrites its bytes, and Undo reverses this by matching the new bytes.
 * Otherwise both go through ByteStreamHelper, with the tag value picking which stream of the
 * element is read and written. InitializeComment also derives the command name from which of the
 * two streams is null.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetByteStream : Command
    {
        /// <summary>
        /// This is null until Execute fills it on the helper path, unless the caller passed the old
        /// stream. Whether it is null decides both the branch taken and the command name.
        /// </summary>
        private VByteStream mOldByteStream;

        private readonly VByteStream mNewByteStream;
        /// <summary>
        /// Selects which byte stream of the element ByteStreamHelper reads and writes; the
        /// collection path does not use it.
        /// </summary>
        private VOdxTagEnum mByteStreamOdxTagEnum;

        private readonly VOdxElement mOdxElement;

        /// <summary>
        /// Modify Bytestream, which already exists
        /// </summary>
        public CmdSetByteStream(VOdxElement iOdxElement, VByteStream iNewByteStream, VByteStream iOldByteStream, VOdxTagEnum iByteStreamOdxTagEnum, ModelCategory iImpacts) : 
            base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewByteStream = iNewByteStream;
            mOldByteStream = iOldByteStream;
            mByteStreamOdxTagEnum = iByteStreamOdxTagEnum;
         }

        /// <summary>
        /// New Bytestream is added
        /// </summary>
        public CmdSetByteStream(VOdxElement iOdxElement, VByteStream iNewByteStream, VOdxTagEnum iByteStreamOdxTagEnum, ModelCategory iImpacts) : 
            base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewByteStream = iNewByteStream;
            mOldByteStream = null;
            mByteStreamOdxTagEnum = iByteStreamOdxTagEnum;
        }


        /// <summary>
        /// execute the command
        /// </summary>
        public override bool Execute()
        {
            if (mOldByteStream != null && (mOdxElement is VByteStreamCollection))
            {
                // The comment is built before the search, so it is set even when no entry matches
                // and Execute returns false.
                InitializeComment();
                VByteStreamCollection byteStreamCollection = mOdxElement as VByteStreamCollection;

                // find the reference to the old byte stream
                foreach (VByteStream byteStream in byteStreamCollection)
                {
                    // Entries are matched by content, not by reference, so the first entry whose
                    // bytes equal the old stream is the one changed.
                    if(ByteArrayCompare(byteStream.GetBytes(), mOldByteStream.GetBytes()))
                    {
                        byteStream.SetBytes(mNewByteStream.GetBytes());
                        return true;
                    }
                }

            }
            else
            {
                // The element's current stream is captured first so Undo can write it back. After
                // this, mOldByteStream may be non-null, which also changes the name
                // InitializeComment gives.
                mOldByteStream = ByteStreamHelper.GetByteStream(mByteStreamOdxTagEnum, mOdxElement);
                InitializeComment();
                return ByteStreamHelper.SetByteStream(mNewByteStream, mByteStreamOdxTagEnum, mOdxElement);
            }
            return false;

        }

        /// <summary>
        /// Lengths are compared first, so [1,2] against [1,2,3] fails at once. Arrays of equal
        /// length are then checked element by element, and the first difference returns false.
        /// </summary>
        private static bool ByteArrayCompare(byte[] a1, byte[] a2)
        {
            if (a1.Length != a2.Length)
                return false;

            for (int i = 0; i < a1.Length; i++)
                if (a1[i] != a2[i])
                    return false;
            return true;
        }

        /// <summary>
        /// undo the command
        /// </summary>
        public override bool Undo()
        {
            // Undo re-tests the same condition as Execute, using the old stream as it stands now
            // rather than as it was when Execute chose its branch.
            if (mOldByteStream != null && (mOdxElement is VByteStreamCollection))
            {
                VByteStreamCollection byteStreamCollection = mOdxElement as VByteStreamCollection;

                // find the reference to the new byte stream
                foreach (VByteStream byteStream in byteStreamCollection)
                {
                    // Undo searches for the new bytes because Execute wrote them into the matching
                    // entry; that entry gets the old bytes back.
                    if (ByteArrayCompare(byteStream.GetBytes(), mNewByteStream.GetBytes()))
                    {
                        byteStream.SetBytes(mOldByteStream.GetBytes());
                        return true;
                    }
                }

            }
            else
            {

                return ByteStreamHelper.SetByteStream(mOldByteStream, mByteStreamOdxTagEnum, mOdxElement);
            }
            // This is reached only when no entry in the collection holds the new bytes.
            return false;
        }

        /// <summary>
        /// initialize the command name
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = string.Empty;
        }

        /// <summary>
        /// initialize the command comment
        /// </summary>
        public override void InitializeComment()
        {
            // With a null new stream the name comes from the old one and reads 'Delete …'. With
            // only a new stream it reads 'New …'. With both it reads 'Setting of …', and the
            // comment shows 'old -> new' through each stream's ToString.
            string uByteStreamName = ByteStreamHelper.GetByteStreamName(mNewByteStream ?? mOldByteStream);

            if (mNewByteStream == null)
            {
                CommandName = "Delete " + uByteStreamName;

                Comment = (mOldByteStream != null) ? mOldByteStream.ToString() : string.Empty;
            }
            else if (mOldByteStream == null)
            {
                CommandName = "New " + uByteStreamName;

                Comment = (mNewByteStream != null) ? mNewByteStream.ToString() : string.Empty;
            }
            else
            {
                CommandName = "Setting of " + uByteStreamName;

                Comment = mOldByteStream + " -> " + mNewByteStream;
            }
        }
    }
}
