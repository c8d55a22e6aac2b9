using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands {
    /// <summary>
    /// Sets a value to an itemValue element.
    /// </summary>
    public class CmdSetMeaning : Command {
        /// <summary>
        /// Captured in Execute just before the new meaning is written. Undo writes it back, and it
        /// may be null if the item had no meaning.
        /// </summary>
        private VText mOldMeaning;
        private readonly VText mNewMeaning;
        private readonly VItemValue mItemValue;

        /// <summary>
        /// Creates a new Instance of this type.
        /// </summary>
        /// <param name="iParent">The ItemValue to be accessed.</param>
        /// <param name="iNewMeaning">The new meaning to be written to the ItemValue.</param>
        /// <param name="iImpacts">The (possible) impact of the element in the file tree.</param>
        public CmdSetMeaning(VItemValue iParent,
                             VText iNewMeaning,
                             ModelCategory iImpacts)
            : base(iParent, iImpacts) {
            mItemValue = iParent;
            mNewMeaning = iNewMeaning;
        }

        /// <summary>
        /// Executes this command: Sets a value to an itemValue element.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Execute() {
            // With no target there is no old meaning to save, so nothing is changed.
            if (mItemValue == null) {
                return false;
            }
            mOldMeaning = mItemValue.GetMeaning();
            mItemValue.SetMeaning(mNewMeaning);
            InitializeComment();

            return true;
        }

        /// <summary>
        /// Undoes this command: Sets the old value back.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Undo() {
            // Relies on Execute having run first to capture the old meaning.
            mItemValue.SetMeaning(mOldMeaning);
            return true;
        }

        /// <summary>
        /// (re)Initializes the localized name of this command
        /// </summary>
        public override void InitializeCommandName() {
            CommandName = "Setting of Item Value's Meaning";
        }

        /// <summary>
        /// (re-)Initializes the command comment.
        /// </summary>
        public override void InitializeComment() {
            //The comment shall contain (if any) the old value and (if any) the new value
            Comment = string.Empty;
            // Either side may be null, and the arrow is always written. For example, old "On" with
            // no new meaning gives "On -> ".
            if (mOldMeaning != null) {
                Comment += mOldMeaning.GetBaseMember();
            }
            Comment += " -> ";
            if (mNewMeaning != null) {
                Comment += mNewMeaning.GetBaseMember();
            }
        }
    }
}
