using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set the corresponding boolean value.
    /// </summary>
    public class CmdSetIsMandatory : Command
    {
        VQualified mParent;
        bool mOldIsMandatory;
        bool mNewIsMandatory;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iParent">diag. comm or table row object to work on </param>
        /// <param name="iNewIsMandatory">new value that is to be set</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdSetIsMandatory(VQualified iParent, bool iNewIsMandatory, ModelCategory iImpacts)
            : base (iParent, iImpacts)
        {
            // The old value is not read here; Execute records it just before overwriting.
            mParent = iParent;
            mNewIsMandatory = iNewIsMandatory;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            // Only diag comms and table rows carry this flag here; any other parent fails without
            // a change.
            if (mParent is VDiagComm)
            {
                mOldIsMandatory = ((VDiagComm)mParent).IsMandatory();
                ((VDiagComm)mParent).IsMandatory(mNewIsMandatory);
            }
            else if (mParent is VTableRow)
            {
                mOldIsMandatory = ((VTableRow)mParent).IsMandatory();
                ((VTableRow)mParent).IsMandatory(mNewIsMandatory);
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
            // Undo uses the same type test as Execute, so it writes back to the same kind of
            // object it read from.
            if (mParent is VDiagComm)
            {
                ((VDiagComm)mParent).IsMandatory(mOldIsMandatory);
            }
            else if (mParent is VTableRow)
            {
                ((VTableRow)mParent).IsMandatory(mOldIsMandatory);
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
            CommandName = "Setting of IsMandatory";
        }

        /// <summary>
        /// Initializes the command's comment.
        /// </summary>
        public override void InitializeComment()
        {
            // For example, true then false gives "True->False".
            Comment = mOldIsMandatory + "->" + mNewIsMandatory;
        }
    }
}
