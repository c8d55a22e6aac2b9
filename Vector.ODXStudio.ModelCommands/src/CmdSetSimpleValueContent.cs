using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands {

    /// <summary>
    /// Sets a new String value to a SimpleValue element.
    /// </summary>
    public class CmdSetSimpleValueContent : Command {
        /// <summary>
        /// Read in Execute before the new content is written. Undo writes it back.
        /// </summary>
        private string mOldContent;
        private readonly string mNewContent;
        private readonly VSimpleValue mParent;

        /// <summary>
        /// Creates a new Instance of this type.
        /// </summary>
        /// <param name="iParent">The SimpleValue element to set the content.</param>
        /// <param name="iNewContent">The new string value for the SimpleValue element.</param>
        /// <param name="iImpacts">The (possible) impact of the element in the file tree.</param>
        public CmdSetSimpleValueContent(VSimpleValue iParent,
                                        string iNewContent,
                                        ModelCategory iImpacts)
            : base(iParent, iImpacts) {
            mParent = iParent;
            mNewContent = iNewContent;
        }

        /// <summary>
        /// Executes this command: Sets a new String value to a SimpleValue element.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Execute() {
            // null check
            if (mParent == null) {
                return false;
            }

            // The old content is read before the set, so Undo can restore it.
            mOldContent = mParent.GetBaseMember();
            mParent.SetBaseMember(mNewContent);
            InitializeComment();

            return true;
        }

        /// <summary>
        /// Undoes this command: Sets the old String value back.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Undo() {
            // Depends on Execute having captured the old content.
            mParent.SetBaseMember(mOldContent);
            return true;
        }

        /// <summary>
        /// (re)Initializes the localized name of this command
        /// </summary>
        public override void InitializeCommandName() {
            CommandName = "Changing the SimpleValue";
        }

        /// <summary>
        /// (re-)Initializes the command comment.
        /// </summary>
        public override void InitializeComment() {
            // For example, old "5" and new "7" give "5->7". A null side shows as empty.
            Comment = mOldContent + "->" + mNewContent;
        }
    }
}
