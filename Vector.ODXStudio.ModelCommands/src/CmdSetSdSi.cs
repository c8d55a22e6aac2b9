using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands {
    /// <summary>
    /// Sets the string value to an Sd element.
    /// </summary>
    public class CmdSetSdSi : Command {
        /// <summary>
        /// Null when the Sd had no SI. Undo then removes the SI again.
        /// </summary>
        private string mOldSi;
        private readonly string mNewSi;
        private readonly VSd mSd;

        /// <summary>
        /// Creates a new Instance of this type.
        /// </summary>
        /// <param name="sd">The VSd element to write the content.</param>
        /// <param name="iNewSi">The new SemanticInfo value to be written to the SD element.</param>
        /// <param name="impacts">The (possible) impact of the element in the file tree.</param>
        public CmdSetSdSi(VSd sd,
                          string iNewSi,
                          ModelCategory impacts)
            : base(sd, impacts) {
            mSd = sd;
            mNewSi = iNewSi;
        }

        /// <summary>
        /// Executes this command: Sets the string value to an Sd element.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Execute() {
            //Surrogate for not-instantiated object mSd
            if (mSd == null) {
                return false;
            }

            // Absence is recorded as null, so Undo restores "no SI" rather than an empty value.
            mOldSi = (mSd.HasSi()) ? mSd.GetSi() : null;

            // An empty string removes the SI instead of storing it empty.
            if (string.IsNullOrEmpty(mNewSi)) {
                mSd.SetSi(null);
            }
            else {
                mSd.SetSi(mNewSi);
            }

            InitializeComment();

            return true;
        }

        /// <summary>
        /// Undoes this command: Sets the old value back.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Undo() {
            //Surrogate for not-instantiated object mSd
            if (mSd == null) {
                return false;
            }

            mSd.SetSi(mOldSi);

            return true;
        }

        /// <summary>
        /// (re)Initializes the localized name of this command
        /// </summary>
        public override void InitializeCommandName() {
            CommandName = "Setting of Sd's Semantic Info";
        }

        /// <summary>
        /// (re-)Initializes the command comment.
        /// </summary>
        public override void InitializeComment() {
            // Shows the new value as given. Both "" and null appear as nothing after the arrow.
            Comment = mOldSi + "->" + mNewSi;
        }
    }
}
