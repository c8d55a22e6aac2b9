using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands {
    /// <summary>
    /// Sets a new value to an shortnameref element.
    /// </summary>
    public class CmdSetShortNameRef : Command {
        private string mOldShortName;
        private readonly string mNewShortName;
        private readonly VSnref mSnref;

        /// <summary>
        /// Creates a new Instance of this type.
        /// </summary>
        /// <param name="iSnref">The snref element to be modified.</param>
        /// <param name="iNewShortName">The new shortname value to be written to the element.</param>
        /// <param name="iImpacts">The (possible) impact of the element in the file tree.</param>
        public CmdSetShortNameRef(VSnref iSnref,
                             string iNewShortName,
                             ModelCategory iImpacts)
            : base(iSnref, iImpacts) {
            mSnref = iSnref;
            mNewShortName = iNewShortName;
        }

        /// <summary>
        /// Executes this command: Sets a new value to an shortnameref element.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Execute() {
            // The old name is read before it is overwritten so that Undo can restore it.
            mOldShortName = mSnref.GetShortName();
            mSnref.SetShortName(mNewShortName);
            InitializeComment();

            return true;
        }

        /// <summary>
        /// Undoes this command: Sets the old value back.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Undo() {
            // Writes back the value captured by Execute.
            mSnref.SetShortName(mOldShortName);
            return true;
        }

        /// <summary>
        /// (re)Initializes the localized name of this command
        /// </summary>
        public override void InitializeCommandName() {
            CommandName = "Setting of Shortnameref";
        }

        /// <summary>
        /// (re-)Initializes the command comment.
        /// </summary>
        public override void InitializeComment() {
            // For example, old "A" and new "B" give "A->B". A null side shows as empty.
            Comment = mOldShortName + "->" + mNewShortName;
        }

    }
}
