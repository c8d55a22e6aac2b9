/*
 * Undoable command that sets the allow-multiple-values flag of a VComplexComparam. The same method
 * name reads the flag when called with no argument and writes it when given one. Execute saves the
 * old flag, writes the new one and builds the comment, and Undo writes the saved flag back.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetIsAllowMultipleValues : Command
    {
        private readonly VComplexComparam mParent;
        private bool mOldIsAllowMultipleValues;
        private readonly bool mNewIsAllowMultipleValues;
        public CmdSetIsAllowMultipleValues(VComplexComparam iParent, bool iNewIsAllowMultipleValues, ModelCategory iImpacts)
            :base(iParent, iImpacts)
        {
            this.mParent = iParent;
            this.mNewIsAllowMultipleValues = iNewIsAllowMultipleValues;
        }

        public override bool Execute()
        {
            if (this.mParent == null)
                return false;
            this.mOldIsAllowMultipleValues = this.mParent.IsAllowMultipleValues();
            this.mParent.IsAllowMultipleValues(this.mNewIsAllowMultipleValues);
            this.InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            this.mParent.IsAllowMultipleValues(this.mOldIsAllowMultipleValues);
            return true;
        }

        public override void InitializeCommandName()
        {
            this.CommandName = @"Setting of a ComplexComparam's IsAllowMultipleValues";
        }

        public override void InitializeComment()
        {
            // The flags are rendered with bool's text form, so old false and new true gives
            // "False->True".
            this.Comment = this.mOldIsAllowMultipleValues + @"->" + this.mNewIsAllowMultipleValues;
        }
    }
}
