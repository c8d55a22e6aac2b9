using System.ComponentModel.Design;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands {
    /// <summary>
    /// Sets a string value to a VSdg element.
    /// </summary>
    public class CmdSetSdgSi : Command {
        private string mOldSi;

        /// <summary>
        /// Official accessor to the new SemanticInfo to the ParentElement.
        /// </summary>
        public string NewSi {
            get {
                return mNewSi;
            }
            set {
                mNewSi = value;
            }
        }
        /// <summary>
        /// Can be changed after construction. Execute reads it at the moment it runs.
        /// </summary>
        private string mNewSi;

        public VSdg Sdg {
            get {
                return mSdg;
            }
        }
        private VSdg mSdg;

        /// <summary>
        /// Creates a new Instance of this type.
        /// </summary>
        /// <param name="sdg">The VSdg element to write the string .</param>
        /// <param name="impacts">The (possible) impact of the element in the file tree.</param>
        public CmdSetSdgSi(VSdg sdg,
                           ModelCategory impacts)
            : base(sdg, impacts) {
            mSdg = sdg;
        }

        /// <summary>
        /// Executes this command: Sets a string value to a VSdg element.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Execute() {
            //Surrogate for not-instantiated object mSdg
            if (Sdg == null) {
                return false;
            }

            // A missing SI is recorded as null, so Undo removes the SI rather than storing an
            // empty one.
            mOldSi = (Sdg.HasSi()) ? Sdg.GetSi() : null;

            // An empty string is treated like null: the SI is removed instead of being stored
            // empty.
            if (string.IsNullOrEmpty(NewSi)) {
                Sdg.SetSi(null);
            }
            else {
                Sdg.SetSi(NewSi);
            }

            InitializeComment();

            return true;
        }

        /// <summary>
        /// Undoes this command: Sets the old string value back.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Undo() {
            //Surrogate for not-instantiated object mSdg
            if (Sdg == null) {
                return false;
            }

            Sdg.SetSi(mOldSi);

            return true;
        }

        /// <summary>
        /// (re)Initializes the localized name of this command
        /// </summary>
        public override void InitializeCommandName() {
            CommandName = "Setting of Sdg's Semantic Info";
        }

        /// <summary>
        /// (re-)Initializes the command comment.
        /// </summary>
        public override void InitializeComment() {
            // Shows NewSi as given, so an empty string and null both appear as nothing after the
            // arrow.
            Comment = mOldSi + "->" + mNewSi;
        }

    }
}
