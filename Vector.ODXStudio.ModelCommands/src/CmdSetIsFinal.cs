using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set the corresponding boolean value.
    /// </summary>
    public class CmdSetIsFinal : Command
    {
        /// <summary>
        /// The old value is captured in Execute, not in the constructor, so Undo restores the state
        /// found at the last Execute.
        /// </summary>
        bool mOldIsFinal;
        readonly bool mNewIsFinal;
        readonly VQualified mParent;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iParent">diag. comm or table row object to work on </param>
        /// <param name="iNewIsFinal">new value that is to be set</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdSetIsFinal(VQualified iParent, bool iNewIsFinal, ModelCategory iImpacts)
            : base (iParent, iImpacts)
        {
            mParent = iParent;
            mNewIsFinal = iNewIsFinal;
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
                mOldIsFinal = ((VDiagComm)mParent).IsFinal();
                ((VDiagComm)mParent).IsFinal(mNewIsFinal);
            }
            else if (mParent is VTableRow)
            {
                mOldIsFinal = ((VTableRow)mParent).IsFinal();
                ((VTableRow)mParent).IsFinal(mNewIsFinal);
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
                ((VDiagComm)mParent).IsFinal(mOldIsFinal);
            }
            else if (mParent is VTableRow)
            {
                ((VTableRow)mParent).IsFinal(mOldIsFinal);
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
            CommandName = "Setting of IsFinal";
        }

        /// <summary>
        /// Initializes the command's comment.
        /// </summary>
        public override void InitializeComment()
        {
            // For example, false then true gives "False->True".
            Comment = mOldIsFinal + "->" + mNewIsFinal;
        }
    }
}
