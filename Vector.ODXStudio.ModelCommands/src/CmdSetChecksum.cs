using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary> Change a checksum. </summary>
    public class CmdSetChecksum : Command
    {
        /// <summary>
        /// The checksum currently stored in the collection. Execute looks it up, and Undo puts it
        /// back.
        /// </summary>
        private readonly VChecksum mOldChecksum;
        /// <summary>
        /// The replacement checksum. Undo finds it by identity to know which slot to restore.
        /// </summary>
        private readonly VChecksum mNewChecksum;
        private readonly VChecksumCollection mParent;

        /// <summary> Creates a command. </summary>
        /// <param name="iParent">The parent of the definition</param>
        /// <param name="iNewChecksum">The new checksum</param>
        /// <param name="iOldChecksum">The old checksum</param>
        /// <param name="iImpacts">The impacts of this command</param>
        public CmdSetChecksum(VChecksumCollection iParent, VChecksum iNewChecksum, VChecksum iOldChecksum, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewChecksum = iNewChecksum;
            mOldChecksum = iOldChecksum;
            InitializeComment();
        }

        /// <summary> Executes the command. Returns false, if the command couldn't be executed. </summary>
        public override bool Execute()
        {
            // Both checksums are needed because Undo swaps them back. A null on either side would
            // leave the slot unrestorable.
            if (mOldChecksum == null) { return false; }
            if (mNewChecksum == null) { return false; }

            // The replacement goes into the same slot, so the checksum's position in the
            // collection stays the same.
            var lChecksumIndex = mParent.IndexOf(mOldChecksum);
            // If the old checksum is no longer in the collection, nothing is written.
            if (lChecksumIndex < 0) { return false; }

            mParent[lChecksumIndex] = mNewChecksum;

            return true;
        }

        /// <summary> Undo the command. Returns false, if the command couldn't be undone. </summary>
        public override bool Undo()
        {
            if (mOldChecksum == null) { return false; }
            if (mNewChecksum == null) { return false; }

            // This only finds the slot if the new checksum is still in the collection after
            // Execute.
            var lChecksumIndex = mParent.IndexOf(mNewChecksum);
            if (lChecksumIndex < 0) { return false; }

            mParent[lChecksumIndex] = mOldChecksum;

            return true;
        }

        /// <summary> Initializes the command name </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Changing of Checksum";
        }

        /// <summary> Initializes the command comment </summary>
        public override void InitializeComment()
        {
            // The history entry for this command is only the command name, with no detail text.
            Comment = string.Empty;
        }
    }
}
