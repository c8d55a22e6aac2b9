using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands {
    /// <summary>
    /// Sets the string value to an sd element.
    /// </summary>
    public class CmdSetSdContent : Command {
        private string mOldContent;
        private readonly string mNewContent;
        private readonly VSd mSd;

        /// <summary>
        /// Creates a new Instance of this type.
        /// </summary>
        /// <param name="sd">The accessor to the SD element.</param>
        /// <param name="newContent">The new content value to be written to the SD element.</param>
        /// <param name="impacts">The (possible) impact of the element in the file tree.</param>
        public CmdSetSdContent(VSd sd,
                               string newContent,
                               ModelCategory impacts)
            : base(sd, impacts) {
            mSd = sd;
            mNewContent = newContent;

        }

        /// <summary>
        /// Executes this command: Sets the string value to an sd element.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Execute() {

            // The old content is read before it is overwritten so Undo can restore it.
            mOldContent = mSd.GetBaseMember();
            mSd.SetBaseMember(mNewContent);
            InitializeComment();

            return true;
        }

        /// <summary>
        /// Undoes this command: Sets the old value back.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Undo() {
            // Writes back the value captured by Execute.
            mSd.SetBaseMember(mOldContent);

            return true;
        }

        /// <summary>
        /// (re)Initializes the localized name of this command
        /// </summary>
        public override void InitializeCommandName() {
            CommandName = "Setting of Sd's Content";
        }

        /// <summary>
        /// (re-)Initializes the command comment.
        /// </summary>
        public override void InitializeComment() {
            // For example, old "abc" and new "xyz" give "abc->xyz". A null side shows as empty.
            Comment = mOldContent + "->" + mNewContent;
        }

    }
}
