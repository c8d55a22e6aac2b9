/*
 * Undoable command that sets the env data short-name reference of an env data connector. The
 * parent is typed as a general ODX element, so a parent of any other type is only detected at run
 * time and makes both methods return false. Execute saves the current reference before setting the
 * new one, and Undo sets the saved one back.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetEnvDataLink : Command
    {
        /// <summary>
        /// Filled by Execute; an Undo without a prior Execute sets null.
        /// </summary>
        private VEnvDataLink mOldEnvDataLink;
        private readonly VEnvDataLink mNewEnvDataLink;
        private readonly VOdxElement mParent;

        public CmdSetEnvDataLink(VOdxElement iParent, VEnvDataLink iNewEnvDataLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewEnvDataLink = iNewEnvDataLink;

            // The comment is always empty, so it does not depend on Execute.
            InitializeComment();
         }

        public override bool Execute()
        {
            if (mParent is VEnvDataConnector)
            {
                // Read before the setter so Undo can restore it.
                mOldEnvDataLink = ((VEnvDataConnector)mParent).GetEnvDataSnref();
                ((VEnvDataConnector)mParent).SetEnvDataSnref(mNewEnvDataLink);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VEnvDataConnector)
            {
                ((VEnvDataConnector)mParent).SetEnvDataSnref(mOldEnvDataLink);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of EnvData Shortname Reference";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
}
