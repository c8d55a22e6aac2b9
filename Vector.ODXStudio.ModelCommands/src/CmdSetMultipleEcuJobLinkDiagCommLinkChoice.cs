/*
 * Swaps the multiple-ECU-job link or diag-comm link choice held by a matching component, as an
 * undoable command. Execute reads the current choice into a field before setting the new one, and
 * Undo writes that field back. Undo is therefore only meaningful after Execute; before it, the
 * field is null.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetMultipleEcuJobLinkDiagCommLinkChoice : Command
    {
        private IMultipleEcuJobLinkDiagCommLinkChoice mOldMultipleEcuJobLinkDiagCommLinkChoice;
        private readonly IMultipleEcuJobLinkDiagCommLinkChoice mNewMultipleEcuJobLinkDiagCommLinkChoice;
        private readonly VMatchingComponent mParent;

        public CmdSetMultipleEcuJobLinkDiagCommLinkChoice(VMatchingComponent iParent, IMultipleEcuJobLinkDiagCommLinkChoice iNewMultipleEcuJobLinkDiagCommLinkChoice, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewMultipleEcuJobLinkDiagCommLinkChoice = iNewMultipleEcuJobLinkDiagCommLinkChoice;
            InitializeComment();
        }

        public override bool Execute()
        {
            // Captured at Execute time, so Undo restores what the component held just before this
            // command ran, even if it changed after construction.
            mOldMultipleEcuJobLinkDiagCommLinkChoice = mParent.GetMultipleEcuJobLinkDiagCommLinkChoice();
            mParent.SetMultipleEcuJobLinkDiagCommLinkChoice(mNewMultipleEcuJobLinkDiagCommLinkChoice);
            return true;
        }

        public override bool Undo()
        {
            mParent.SetMultipleEcuJobLinkDiagCommLinkChoice(mOldMultipleEcuJobLinkDiagCommLinkChoice);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of MultipleEcuJobLinkDiagCommLinkChoice";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
}
