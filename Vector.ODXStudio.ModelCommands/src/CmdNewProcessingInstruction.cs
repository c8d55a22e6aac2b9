/*
 * Undoable command that adds a given processing instruction to a collection. Execute calls Add,
 * and Undo removes that same instance again, which makes it the mirror of the delete command. The
 * comment is built in the constructor from the instruction's name. The instruction must therefore
 * be non-null when the command is constructed, even though Execute checks it for null again.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewProcessingInstruction : Command
    {
        public CmdNewProcessingInstruction(VOdxElement parent, VProcessingInstructionCollection processingInstructionCollection, VProcessingInstruction processingInstruction, ModelCategory impacts)
            : base(parent, impacts)
        {
            mProcessingInstructionCollection = processingInstructionCollection;
            mProcessingInstruction = processingInstruction;
            InitializeComment();
        }

        public override bool Execute()
        {
            if (mProcessingInstructionCollection == null)
            {
                return false;
            }
            // Both the target collection and the instruction must be present. If either is
            // missing, Execute returns false without touching the model.
            if (mProcessingInstruction == null)
            {
                return false;
            }

            mProcessingInstructionCollection.Add(mProcessingInstruction);
            return true;
        }

        public override bool Undo()
        {
            if (mProcessingInstructionCollection == null)
            {
                return false;
            }

            // Takes back the Add by removing the same instance held in the field.
            mProcessingInstructionCollection.Remove(mProcessingInstruction);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "ProcessingInstruction: " + mProcessingInstruction.GetName();
        }

        private readonly VProcessingInstruction mProcessingInstruction;
        private readonly VProcessingInstructionCollection mProcessingInstructionCollection;
    }
}
