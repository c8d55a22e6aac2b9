/*
 * Undoable command that replaces the variable group reference of a VDiagVariable. Execute saves
 * the current reference from GetVariableGroupRef and sets the new one, and Undo sets the saved one
 * back. The comment is always empty and is built in the constructor, because it needs no data from
 * Execute.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetVariableGroupLink : Command
    {
        public CmdSetVariableGroupLink(VDiagVariable iParent,
                                       VVariableGroupLink iNewVariableGroupLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewVariableGroupLink = iNewVariableGroupLink;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // Saved before the write because it is the only record Undo has of the previous
            // reference.
            mOldVariableGroupLink = mParent.GetVariableGroupRef();
            mParent.SetVariableGroupRef(mNewVariableGroupLink);
            return true;
        }

        public override bool Undo()
        {
            mParent.SetVariableGroupRef(mOldVariableGroupLink);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of VariableGroupRef";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }

        private VVariableGroupLink mOldVariableGroupLink;
        private readonly VVariableGroupLink mNewVariableGroupLink;
        private readonly VDiagVariable mParent;
    }
}
