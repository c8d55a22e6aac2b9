/*
 * Undoable command that replaces the in/out parameter interface link choice on a VCommRelation.
 * Execute saves the current choice and installs the new one, and Undo reinstalls the saved one.
 * The comment is set once in the constructor and is always empty.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetInParamIfLinkOutParamIfLinkChoice : Command
    {
        readonly VCommRelation mParent;
        IInParamIfLinkOutParamIfLinkChoice mOldInParamIfLinkOutParamIfLinkChoice;
        readonly IInParamIfLinkOutParamIfLinkChoice mNewInParamIfLinkOutParamIfLinkChoice;

        public CmdSetInParamIfLinkOutParamIfLinkChoice(VCommRelation iParent, IInParamIfLinkOutParamIfLinkChoice iNewInParamIfLinkOutParamIfLinkChoice, ModelCategory iImpacts)
            :base(iParent, iImpacts)
        {
            this.mParent = iParent;
            this.mNewInParamIfLinkOutParamIfLinkChoice = iNewInParamIfLinkOutParamIfLinkChoice;
            this.InitializeComment();
        }

        public override bool Execute()
        {
            // The choice is read just before it is overwritten so that Undo restores exactly the
            // replaced value. Until Execute runs, the saved choice is null.
            this.mOldInParamIfLinkOutParamIfLinkChoice = this.mParent.GetInParamIfLinkOutParamIfLinkChoice();
            this.mParent.SetInParamIfLinkOutParamIfLinkChoice(this.mNewInParamIfLinkOutParamIfLinkChoice);
            return true;
        }

        public override bool Undo()
        {
            this.mParent.SetInParamIfLinkOutParamIfLinkChoice(this.mOldInParamIfLinkOutParamIfLinkChoice);
            return true;
        }

        public override void InitializeCommandName()
        {
            this.CommandName = @"Setting of InParamIfLinkOutParamIfLinkChoice";
        }

        public override void InitializeComment()
        {
            this.Comment = string.Empty;
        }
    }
}
