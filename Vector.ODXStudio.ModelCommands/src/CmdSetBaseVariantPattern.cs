using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the Pattern property of a BaseVariant element
    /// </summary>
    public class CmdSetBaseVariantPattern : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VBaseVariant mParent;
        /// <summary>
        /// The Pattern property before
        /// </summary>
        private VBaseVariantPattern mOldBaseVariantPattern;
        /// <summary>
        /// The Pattern property after
        /// </summary>
        private readonly VBaseVariantPattern mNewBaseVariantPattern;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetBaseVariantPattern"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewBaseVariantPattern">The new Base Variant Pattern property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetBaseVariantPattern(VBaseVariant iParent, VBaseVariantPattern iNewBaseVariantPattern, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewBaseVariantPattern = iNewBaseVariantPattern;
        }

        /// <summary>
        /// Executes the command.
        /// Calls the model manipulation method
        /// </summary>
        /// <returns>True if the command executes successfully, false if command execution fails</returns>
        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // The old pattern object is kept by reference so Undo can reattach it.
            mOldBaseVariantPattern = mParent.GetBaseVariantPattern();
            // A null new pattern removes the pattern; InitializeCommandName reports that as
            // "Delete".
            mParent.SetBaseVariantPattern(mNewBaseVariantPattern);
            InitializeComment();
            return true;
        }

        /// <summary>
        /// Reverts the command.
        /// Calls the model manipulation method
        /// </summary>
        /// <returns>True if the command executes successfully, false if command execution fails</returns>
        public override bool Undo()
        {
            mParent.SetBaseVariantPattern(mOldBaseVariantPattern);
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            // A null old pattern is checked first, so null to null is named "New".
            if (mOldBaseVariantPattern == null)
            {
                CommandName = "New ";
            }
            else if (mNewBaseVariantPattern == null)
            {
                CommandName = "Delete ";
            }
            else
            {
                CommandName = "Set ";
            }

            // The verb strings end in a space, so the joined result reads for example "Set Base
            // Variant's Base Variant Pattern".
            CommandName += "Base Variant's Base Variant Pattern";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            InitializeCommandName();
            // Patterns are objects with no short text form here, so the Comment stays empty and
            // only the name records the edit.
            Comment = string.Empty;
        }
    }
}
