/*
 * Undoable command that deletes one processing instruction from a collection. Execute removes it
 * and Undo adds the same instance back. The display comment is built once in the constructor from
 * the instruction's name, because neither Execute nor Undo changes it.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelProcessingInstruction : Command
    {
        public CmdDelProcessingInstruction(VOdxElement iParent, VProcessingInstructionCollection iProcessingInstructionCollection, VProcessingInstruction iProcessingInstruction, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mProcessingInstructionCollection = iProcessingInstructionCollection;
            mProcessingInstruction = iProcessingInstruction;
            InitializeComment();
        }

        public override bool Execute()
        {
            // Without a collection there is nothing to act on, so the command reports failure and
            // leaves the model unchanged.
            if (mProcessingInstructionCollection == null)
            {
                return false;
            }

            mProcessingInstructionCollection.Remove(mProcessingInstruction);
            return true;
        }

        public override bool Undo()
        {
            if (mProcessingInstructionCollection == null)
            {
                return false;
            }

            // Puts back the instance that Execute removed, so Undo only has an effect after a
            // successful Execute.
            mProcessingInstructionCollection.Add(mProcessingInstruction);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = "Processing Instruction '" + mProcessingInstruction.GetName() + "'";
        }

        private readonly VProcessingInstruction mProcessingInstruction;
        private readonly VProcessingInstructionCollection mProcessingInstructionCollection;
    }
}
