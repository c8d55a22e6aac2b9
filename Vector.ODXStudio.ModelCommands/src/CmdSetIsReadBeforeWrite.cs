/*
 * Undoable command that sets the read-before-write flag of a VDiagVariable. The same method name
 * reads the flag with no argument and writes it with one. Execute saves the old flag, writes the
 * new one and builds the comment, and Undo writes the saved flag back.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetIsReadBeforeWrite : Command
    {
        private readonly VDiagVariable mParent;
        private bool mOldIsReadBeforeWrite;
        private readonly bool mNewIsReadBeforeWrite;
        public CmdSetIsReadBeforeWrite(VDiagVariable iParent, bool iNewIsReadBeforeWrite, ModelCategory iImpacts)
            :base(iParent, iImpacts)
        {
            this.mParent = iParent;
            this.mNewIsReadBeforeWrite = iNewIsReadBeforeWrite;
        }
        public override bool Execute()
        {
            if (this.mParent == null)
                return false;
            // The no-argument overload reads the flag here, and the one-argument overload on the
            // next line writes it.
            this.mOldIsReadBeforeWrite = this.mParent.IsReadBeforeWrite();
            this.mParent.IsReadBeforeWrite(this.mNewIsReadBeforeWrite);
            this.InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            this.mParent.IsReadBeforeWrite(this.mOldIsReadBeforeWrite);
            return true;
        }

        public override void InitializeCommandName()
        {
            this.CommandName = @"Setting of IsReadBeforeWrite";
        }

        public override void InitializeComment()
        {
            // The comment depends on Execute having captured the old flag first. For example, true
            // changed to false gives "True->False".
            this.Comment = this.mOldIsReadBeforeWrite + @"->" + this.mNewIsReadBeforeWrite;
        }
    }
}
