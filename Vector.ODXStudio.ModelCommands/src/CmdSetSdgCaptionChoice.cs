/*
 * Undoable command that replaces the caption choice of an SDG, where a choice is either a local
 * caption or a reference to one. Execute rejects a null SDG or a null new choice, saves the
 * current choice, sets the new one, then builds a comment describing both sides. Undo restores the
 * saved choice, but only when the SDG currently has a caption choice. InitializeComment inspects
 * each side's kind and resolves the caption it names for display.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetSdgCaptionChoice : Command
    {
        #region Fields

        private ISdgCaptionLinkSdgCaptionChoice mOldSdgCaptionChoice;
        private readonly ISdgCaptionLinkSdgCaptionChoice mNewSdgCaptionChoice;
        private readonly VSdg mSdg;

        #endregion

        #region Methods

        public CmdSetSdgCaptionChoice(VSdg iSdg, ISdgCaptionLinkSdgCaptionChoice iNewSdgCaptionChoice, ModelCategory iImpacts)
            : base(iSdg, iImpacts)
        {
            mSdg = iSdg;
            mNewSdgCaptionChoice = iNewSdgCaptionChoice;
        }

        public override bool Execute()
        {
            if (null == mSdg)
            {
                return false;
            }

            // A null new choice is refused, so this command never clears the caption choice.
            if (null == mNewSdgCaptionChoice)
            {
                return false;
            }

            mOldSdgCaptionChoice = mSdg.GetSdgCaptionLinkSdgCaptionChoice();
            mSdg.SetSdgCaptionLinkSdgCaptionChoice(mNewSdgCaptionChoice);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (null == mSdg)
            {
                return false;
            }

            // Undo fails when the SDG has no caption choice at that point, leaving it unchanged.
            if (false == mSdg.HasSdgCaptionLinkSdgCaptionChoice())
            {
                return false;
            }

            mSdg.SetSdgCaptionLinkSdgCaptionChoice(mOldSdgCaptionChoice);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of SdgCaption";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;
            
            // Without both an old and a new choice the comment stays empty, so a first-time
            // assignment gets no description.
            if (null == mOldSdgCaptionChoice)
            {
                return;
            }

            if (null == mNewSdgCaptionChoice)
            {
                return;
            }

            // Holds the caption whose name is shown; it stays null for a reference with no
            // resolved caption.
            VSdgCaption sdgCaption = null;

            if (mOldSdgCaptionChoice.IsSdgCaption())
            {
                Comment += "local Caption";
                sdgCaption = mOldSdgCaptionChoice.GetAsSdgCaption();
            }
            else if (mOldSdgCaptionChoice.IsSdgCaptionRef())
            {
                Comment += "referenced Caption";

                // A reference may not resolve to a caption, and then no caption is picked up for
                // this side.
                if (mOldSdgCaptionChoice.GetAsSdgCaptionRef().HasSdgCaption())
                {
                    sdgCaption = mOldSdgCaptionChoice.GetAsSdgCaptionRef().GetSdgCaption();
                }
            }

            // A local caption becoming a referenced one gives text like "local Caption
            // 'A'->referenced Caption 'B'". Each quoted name is whatever
            // ModelHelpers.GetLongShortName returns for that caption.
            string captionDisplayString = ModelHelpers.GetLongShortName(sdgCaption as VQualified);
            Comment += " '" +captionDisplayString + "'";


            Comment += "->";

            // Same classification as for the old choice, appended after the arrow.
            if (mNewSdgCaptionChoice.IsSdgCaption())
            {
                Comment += "local Caption";
                sdgCaption = mNewSdgCaptionChoice.GetAsSdgCaption();
            }
            else if (mNewSdgCaptionChoice.IsSdgCaptionRef())
            {
                Comment += "referenced Caption";

                if (mNewSdgCaptionChoice.GetAsSdgCaptionRef().HasSdgCaption())
                {
                    sdgCaption = mNewSdgCaptionChoice.GetAsSdgCaptionRef().GetSdgCaption();
                }
            }
            
            captionDisplayString = ModelHelpers.GetLongShortName(sdgCaption as VQualified);
            Comment += " '" + captionDisplayString + "'";
        }

        #endregion
    }
}
