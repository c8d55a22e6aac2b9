/*
 * Undoable command that sets the env-data-desc reference of an env data connector. The parent is
 * typed as a general ODX element, so any parent that is not an env data connector is only detected
 * at run time, and both methods then return false. Execute saves the current reference before
 * setting the new one, and Undo sets the saved one back.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetEnvDataDescLink : Command
    {
        /// <summary>
        /// Filled by Execute; an Undo without a prior Execute sets null.
        /// </summary>
        private VEnvDataDescLink mOldEnvDataDescLink;
        private readonly VEnvDataDescLink mNewEnvDataDescLink;
        private readonly VOdxElement mParent;

        public CmdSetEnvDataDescLink(VOdxElement iParent, VEnvDataDescLink iNewEnvDataDescLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewEnvDataDescLink = iNewEnvDataDescLink;

            // The comment is always empty, so it can be set before anything is executed.
            InitializeComment();
         }

        public override bool Execute()
        {
            if (mParent is VEnvDataConnector)
            {
                // Read before the setter so Undo can restore it.
                mOldEnvDataDescLink = ((VEnvDataConnector)mParent).GetEnvDataDescRef();
                ((VEnvDataConnector)mParent).SetEnvDataDescRef(mNewEnvDataDescLink);
            }
            else
            {
                // Unsupported parent: nothing is saved or changed.
                return false;
            }
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VEnvDataConnector)
            {
                ((VEnvDataConnector)mParent).SetEnvDataDescRef(mOldEnvDataDescLink);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of EnvDataDescLink";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
}
