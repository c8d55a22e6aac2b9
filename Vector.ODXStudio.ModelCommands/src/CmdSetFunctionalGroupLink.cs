/*
 * Undoable command that sets the functional group reference of a logical link. Execute saves the
 * link's current reference and then sets the new one; Undo sets the saved reference back. There
 * are no type or null checks, so the parent must be a non-null logical link, and both methods
 * always return true.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetFunctionalGroupLink : Command
    {
        /// <summary>
        /// Filled by Execute; an Undo without a prior Execute sets null.
        /// </summary>
        private VFunctionalGroupLink mOldFunctionalGroupLink;
        private readonly VFunctionalGroupLink mNewFunctionalGroupLink;
        private readonly VLogicalLink mParent;

        public CmdSetFunctionalGroupLink(VLogicalLink iParent, VFunctionalGroupLink iNewFunctionalGroupLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewFunctionalGroupLink = iNewFunctionalGroupLink;
            // The comment is always empty, so it can be set before Execute runs.
            InitializeComment();
        }

        public override bool Execute()
        {
            // Read before the setter so Undo can restore it.
            mOldFunctionalGroupLink = mParent.GetFunctionalGroupRef();
            mParent.SetFunctionalGroupRef(mNewFunctionalGroupLink);
    
            return true;
        }

        public override bool Undo()
        {
            mParent.SetFunctionalGroupRef(mOldFunctionalGroupLink);
  
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of FunctionalGroupLink";
        }

        public override void InitializeComment()
        {
           Comment = string.Empty;
        }
    }
}
