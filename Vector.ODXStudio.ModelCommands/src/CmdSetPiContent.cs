/*
 * Undoable command that replaces the content string of one processing instruction. Execute stores
 * the current content, sets the new content and then builds the old->new comment. Undo writes the
 * stored content back. A null instruction makes both methods return false.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetPiContent : Command
    {
        public CmdSetPiContent(VOdxElement parent, VProcessingInstruction processingInstruction, string newContent, ModelCategory iImpacts)
            : base(parent, iImpacts)
        {
            mProcessingInstruction = processingInstruction;
            mNewContent = newContent;
        }

        public override bool Execute()
        {
            if (mProcessingInstruction != null)
            {
                // Must run before SetContent, otherwise Undo would restore the new content instead
                // of the old one.
                mOldContent = mProcessingInstruction.GetContent();
                mProcessingInstruction.SetContent(mNewContent);

                InitializeComment();

                return true;
            }

            return false;
        }

        public override bool Undo()
        {
            if (mProcessingInstruction != null)
            {
                mProcessingInstruction.SetContent(mOldContent);
                return true;
            }
            return false;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of PI's content";
        }

        public override void InitializeComment()
        {
            Comment = mOldContent + "->" + mNewContent;
        }

        /// <summary>
        /// Stays null until Execute succeeds, so Undo only has a meaningful value to restore after
        /// Execute.
        /// </summary>
        private string mOldContent;
        private readonly string mNewContent;
        private readonly VProcessingInstruction mProcessingInstruction;
    }
}
