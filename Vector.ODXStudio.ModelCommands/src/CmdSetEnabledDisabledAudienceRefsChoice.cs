/*
 * Undoable command that sets an audience's choice between enabled and disabled audience
 * references. Execute saves the audience's current choice and then sets the new one; Undo sets the
 * saved choice back. The new choice is not checked for null and is passed to the setter as given.
 * A null audience makes both methods return false.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetEnabledDisabledAudienceRefsChoice : Command
    {
        /// <summary>
        /// Filled only by Execute, so an Undo without a prior Execute passes null to the setter.
        /// </summary>
        private IEnabledAudienceRefsDisabledAudienceRefsChoice mOldEnabledDisabledAudienceRefsChoice;
        private readonly IEnabledAudienceRefsDisabledAudienceRefsChoice mNewEnabledDisabledAudienceRefsChoice;
        private readonly VAudience mAudience;

        public CmdSetEnabledDisabledAudienceRefsChoice(VAudience iAudience, IEnabledAudienceRefsDisabledAudienceRefsChoice iNewEnabledDisabledAudienceRefsChoice, ModelCategory iImpacts)
            : base(iAudience, iImpacts)
        {
            mAudience = iAudience;
            mNewEnabledDisabledAudienceRefsChoice = iNewEnabledDisabledAudienceRefsChoice;
        }

        public override bool Execute()
        {
            // Nothing is saved when the audience is missing, so a later Undo changes nothing
            // either.
            if (mAudience == null) return false;

            // Read before the setter so the previous choice can be restored.
            mOldEnabledDisabledAudienceRefsChoice = mAudience.GetEnabledAudienceRefsDisabledAudienceRefsChoice();
            mAudience.SetEnabledAudienceRefsDisabledAudienceRefsChoice(mNewEnabledDisabledAudienceRefsChoice);

            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mAudience == null) return false;
            mAudience.SetEnabledAudienceRefsDisabledAudienceRefsChoice(mOldEnabledDisabledAudienceRefsChoice);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Additional Audiences";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
    }
}
