using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Adds one Comparam Ref to a collection as an undoable step.
    /// </summary>
    public class CmdNewComparamRef : Command
    {
        private readonly VComparamRef mComparamRef;

        private readonly VComparamRefCollection mComparamRefCollection;

        /// <summary>
        /// Constructs a command to create a new Comparam Ref
        /// </summary>
        /// <param name="iComparamRefCollection">Comparam Refs Collection in which to add the new ComarpamRef</param>
        /// <param name="iComparamRef">The Comparam Ref to add to the collection</param>
        /// <param name="impacts">Impacted Model category</param>
        public CmdNewComparamRef(VComparamRefCollection iComparamRefCollection, VComparamRef iComparamRef, ModelCategory impacts)
            : base(iComparamRefCollection, impacts)
        {
            mComparamRefCollection = iComparamRefCollection;
            mComparamRef = iComparamRef;
            // The comment depends only on the impact category, so it can be built before Execute
            // runs.
            InitializeComment();
        }

        /// <summary>
        /// Executes the add of the Comparam Ref to the Command's supplied Comparam Refs Collection
        /// </summary>
        /// <returns>True if successful, false if either the Comparam Refs Collection object or the Comparam Ref objects are null</returns>
        public override bool Execute()
        {
            if (mComparamRefCollection == null) { return false; }
            if (mComparamRef == null) { return false; }

            mComparamRefCollection.Add(mComparamRef);

            return true;
        }

        /// <summary>
        /// If Execute was called - undoes the add of the Comparam Ref to the Comparam Refs Collection
        /// </summary>
        /// <returns>True if the Comparam Ref was removed from the collection or added back but should not have been
        /// false otherwise.
        /// </returns>
        public override bool Undo()
        {
            if (mComparamRefCollection == null) { return false; }

            // There is no null check on the ref here; Execute refuses a null ref, so Undo only
            // runs after a successful add.
            mComparamRefCollection.Remove(mComparamRef);

            return true;
        }

        /// <summary>
        /// Initializes the Command Name
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "Because this is intended!")]
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary>
        /// Initializes the Comment
        /// </summary>
        public override void InitializeComment()
        {
            Comment = "Comparam Ref";

            // For the Location category the history text is prefixed with "Link", the same as in
            // the delete command.
            if (ImpactedModelCategory.Equals(ModelCategory.Location))
            {
                Comment = "Link " + Comment;
            }
        }
    }
}
