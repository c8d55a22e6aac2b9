using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set the corresponding boolean value.
    /// </summary>
    public class CmdSetIsExecutable : Command
    {
        VQualified mParent;
        bool mOldIsExecutable;
        bool mNewIsExecutable;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iParent">diag. comm, multi.ecu job or table row object to work on </param>
        /// <param name="iNewIsExecutable">new value that is to be set</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdSetIsExecutable(VQualified iParent, bool iNewIsExecutable, ModelCategory iImpacts)
            : base (iParent, iImpacts)
        {
            // The old value is not read here; Execute records it just before overwriting.
            mParent = iParent;
            mNewIsExecutable = iNewIsExecutable;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            // Diag comms, multiple-ECU jobs and table rows are handled; any other parent fails
            // without a change.
            if (mParent is VDiagComm)
            {
                mOldIsExecutable = ((VDiagComm)mParent).IsExecutable();
                ((VDiagComm)mParent).IsExecutable(mNewIsExecutable);
            }
            else if (mParent is VMultipleEcuJob)
            {
                mOldIsExecutable = ((VMultipleEcuJob)mParent).IsExecutable();
                ((VMultipleEcuJob)mParent).IsExecutable(mNewIsExecutable);
            }
            else if (mParent is VTableRow)
            {
                mOldIsExecutable = ((VTableRow)mParent).IsExecutable();
                ((VTableRow)mParent).IsExecutable(mNewIsExecutable);
            }
            else
            {
                return false;
            }

            // The comment is built after Execute because the old value is not known before then.
            InitializeComment();
            return true;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Undo()
        {
            // Undo uses the same type test as Execute, so the old value goes back to the same kind
            // of object.
            if (mParent is VDiagComm)
            {
                ((VDiagComm)mParent).IsExecutable(mOldIsExecutable);
            }
            else if (mParent is VMultipleEcuJob)
            {
                ((VMultipleEcuJob)mParent).IsExecutable(mOldIsExecutable);
            }
            else if (mParent is VTableRow)
            {
                ((VTableRow)mParent).IsExecutable(mOldIsExecutable);
            }
            else
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Initializes the command's name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of IsExecutable";
        }

        /// <summary>
        /// Initializes the command's comment.
        /// </summary>
        public override void InitializeComment()
        {
            // For example, true then false gives "True->False".
            Comment = mOldIsExecutable + "->" + mNewIsExecutable;
        }
    }
}
