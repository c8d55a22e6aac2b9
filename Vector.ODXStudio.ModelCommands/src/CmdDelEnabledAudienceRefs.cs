/*
 * Removes the enabled/disabled audience reference choice from an audience as an undoable command.
 * Execute saves the current choice object in a field and then sets the audience's choice to null,
 * and Undo writes the saved object back. Both return false when no audience was given. The command
 * name and comment are fixed strings.
 */
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting of <see cref="VEnabledAudienceRefs"/> from <see cref="VOdxElement"/>.
    /// </summary>
    public class CmdDelEnabledAudienceRefs : Command
    {
        /// <summary>
        /// Holds the choice that Execute took from the audience so Undo can put it back; it is null
        /// until Execute has run.
        /// </summary>
        IEnabledAudienceRefsDisabledAudienceRefsChoice mEnDisabledAudienceRefsChoice;
        private readonly VAudience mAudience;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdDelEnabledAudienceRefs"/>
        public CmdDelEnabledAudienceRefs(VAudience iAudience, ModelCategory iImpacts)
            : base(iAudience, iImpacts)
        {
            mAudience = iAudience;
            mEnDisabledAudienceRefsChoice = null;
            InitializeComment();
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            if (mAudience == null)
                return false;

            // The choice is read before it is cleared, because once the setter has run with null
            // there is nothing left on the audience to restore.
            mEnDisabledAudienceRefsChoice = mAudience.GetEnabledAudienceRefsDisabledAudienceRefsChoice();
            mAudience.SetEnabledAudienceRefsDisabledAudienceRefsChoice(null);

            return true;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            if (mAudience == null)
                return false;

            mAudience.SetEnabledAudienceRefsDisabledAudienceRefsChoice(mEnDisabledAudienceRefsChoice);
            return true;
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            Comment = "Enabled Audience References";
        }

    }
}
