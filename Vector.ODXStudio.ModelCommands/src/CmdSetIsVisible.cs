using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set the IsVisible flag
    /// </summary>
    public class CmdSetIsVisible : Command
    {
        /// <summary>
        /// parent of the command
        /// </summary>
        private VQualified mQualified;
        /// <summary>
        /// old isVisible
        /// </summary>
        private bool mOldIsVisible;
        /// <summary>
        /// new isVisible
        /// </summary>
        private readonly bool mNewIsVisible;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetIsVisible"/> class.
        /// </summary>
        /// <param name="iQualified">The parent.</param>
        /// <param name="iNewIsVisible">The new IsVisible flag.</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetIsVisible(VQualified iQualified, bool iNewIsVisible,
            ModelCategory iImpacts)
            : base(iQualified, iImpacts)
        {
            mQualified = iQualified;
            mNewIsVisible = iNewIsVisible;
        }

        /// <summary>
        /// Executes the command.
        /// Calls the model manipulation method
        /// </summary>
        /// <returns>True if the command executes successfully, false if command execution fails</returns>
        public override bool Execute()
        {
            // IsVisible is reached through each concrete type, so a VQualified of any other type
            // is refused with false and nothing changes.
            if (mQualified is VDtcDop)
            {
                // Each branch captures the old flag before it writes the new one, so Undo restores
                // exactly what was there.
                mOldIsVisible = ((VDtcDop)mQualified).IsVisible();
                ((VDtcDop)mQualified).IsVisible(mNewIsVisible);
            }
            else if (mQualified is VField)
            {
                mOldIsVisible = ((VField)mQualified).IsVisible();
                ((VField)mQualified).IsVisible(mNewIsVisible);
            }
            else if (mQualified is VMux)
            {
                mOldIsVisible = ((VMux)mQualified).IsVisible();
                ((VMux)mQualified).IsVisible(mNewIsVisible);
            }
            else if (mQualified is VStructure)
            {
                mOldIsVisible = ((VStructure)mQualified).IsVisible();
                ((VStructure)mQualified).IsVisible(mNewIsVisible);
            }
            else
            {
                return false;
            }
            // Reached only when one of the four types matched, so the Comment never shows an old
            // value that was not read.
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
            // The type test repeats Execute's order, so Undo reverts on the same branch that
            // Execute changed.
            if (mQualified is VDtcDop)
            {
                ((VDtcDop)mQualified).IsVisible(mOldIsVisible);
            }
            else if (mQualified is VField)
            {
                ((VField)mQualified).IsVisible(mOldIsVisible);
            }
            else if (mQualified is VMux)
            {
                ((VMux)mQualified).IsVisible(mOldIsVisible);
            }
            else if (mQualified is VStructure)
            {
                ((VStructure)mQualified).IsVisible(mOldIsVisible);
            }
            else
            {
                // Matches the refusal in Execute: an unsupported element is never touched.
                return false;
            }
            return true;
        }

        /// <summary>
        /// /// Initialize the CommandName Property
        ///</summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of IsVisible";
        }

        /// <summary>
        /// /// Initialize the Comment Property
        ///</summary>
        public override void InitializeComment()
        {
            Comment = mOldIsVisible + "->" + mNewIsVisible;
        }
    }
}
