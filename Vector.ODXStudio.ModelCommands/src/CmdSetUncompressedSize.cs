/*
 * Undoable command that sets or clears the uncompressed size on a VChecksum,
 * VDiagCommDataConnector or VSegment. One constructor supplies a new uint value, and the other
 * requests clearing, which it records in mNewEmptyValue. Execute checks the parent's runtime type,
 * saves whether a size was present together with its value, and then sets or resets the size. Undo
 * uses that saved pair either to write the old value back or to reset again. The
 * VDiagCommDataConnector branch has no empty state and only ever calls SetUncompressedSize.
 * InitializeComment derives both the verb and the element name from the same state.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetUncompressedSize : Command
    {
        public CmdSetUncompressedSize(VOdxElement iParent, uint iNewUncompressedSize, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValue = iNewUncompressedSize;
            // False means there is a real value to write.
            mNewEmptyValue = false;
        }
        public CmdSetUncompressedSize(VOdxElement iParent, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            // Clearing request: for VChecksum and VSegment, Execute calls ResetUncompressedSize
            // instead of writing a value. mNewValue stays at its default of 0.
            mNewEmptyValue = true;
        }

        public override bool Execute()
        {
            if (mParent is VChecksum)
            {
                // The inverted Has check records whether the size was absent, so that Undo knows
                // to reset rather than write mOldValue back.
                mOldEmptyValue = !((VChecksum)mParent).HasUncompressedSize();
                // Read even when the size is absent, because Undo only uses it when mOldEmptyValue
                // is false.
                mOldValue = ((VChecksum)mParent).GetUncompressedSize();

                if (!mNewEmptyValue)
                {
                    ((VChecksum)mParent).SetUncompressedSize(mNewValue);
                }
                else
                {
                    ((VChecksum)mParent).ResetUncompressedSize();
                }
            }
            else if (mParent is VDiagCommDataConnector)
            {
                // This type is treated as always having a size, so Undo for it always writes
                // mOldValue back.
                mOldEmptyValue = false;

                mOldValue = ((VDiagCommDataConnector)mParent).GetUncompressedSize();
                ((VDiagCommDataConnector)mParent).SetUncompressedSize(mNewValue);

            }
            else if (mParent is VSegment)
            {
                mOldEmptyValue = !((VSegment)mParent).HasUncompressedSize();
                mOldValue = ((VSegment)mParent).GetUncompressedSize();

                if (!mNewEmptyValue)
                {
                    ((VSegment)mParent).SetUncompressedSize(mNewValue);
                }
                else
                {
                    ((VSegment)mParent).ResetUncompressedSize();
                }
            }
            else
            {
                return false;
            }

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            if (mParent is VChecksum)
            {
                // Restores the earlier state exactly: a size that was present gets its old number
                // back, and one that was absent is reset again.
                if (!mOldEmptyValue)
                {
                    ((VChecksum)mParent).SetUncompressedSize(mOldValue);
                }
                else
                {
                    ((VChecksum)mParent).ResetUncompressedSize();
                }
            }
            else if (mParent is VDiagCommDataConnector)
            {
                ((VDiagCommDataConnector)mParent).SetUncompressedSize(mOldValue);
            }
            else if (mParent is VSegment)
            {
                if (!mOldEmptyValue)
                {
                    ((VSegment)mParent).SetUncompressedSize(mOldValue);
                }
                else
                {
                    ((VSegment)mParent).ResetUncompressedSize();
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Uncompressed Size";
        }

        public override void InitializeComment()
        {
            // Picks the verb first and then appends the element kind and "Uncompressed Size".
            // Example: a VSegment going from 100 to 200 gives "Set Segment's Uncompressed Size"
            // with the comment "100 -> 200".
            if (mOldEmptyValue)
            {
                // The "New" case is tested first, so clearing a size that was already absent is
                // still named "New" and shows mNewValue.
                CommandName = "New";
                Comment = mNewValue.ToString();
            }
            else if (mNewEmptyValue)
            {
                CommandName = "Delete";
                Comment = mOldValue.ToString();
            }
            else
            {
                CommandName = "Set";
                Comment = mOldValue + " -> " + mNewValue;
            }

            if (mParent is VChecksum)
            {
                CommandName += " Checksum's";
            }
            else if (mParent is VDiagCommDataConnector)
            {
                CommandName += " DiagCommDataConnector's";
            }
            else if (mParent is VSegment)
            {
                CommandName += " Segment's";
            }
            CommandName += " Uncompressed Size";
        }
        private uint mOldValue;
        private readonly uint mNewValue;
        private readonly bool mNewEmptyValue;
        /// <summary>
        /// Set only by Execute. True means the element had no size before the command ran.
        /// </summary>
        private bool mOldEmptyValue;
        private readonly VOdxElement mParent;
    }
}
