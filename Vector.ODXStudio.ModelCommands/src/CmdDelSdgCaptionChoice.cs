/*
 * Clears the caption choice of one SDG and restores it on undo. Unlike the collection-based
 * deletes, the removed value is captured during Execute rather than at construction, so it
 * reflects the SDG's state when the command runs.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdDelSdgCaptionChoice

    public class CmdDelSdgCaptionChoice : Command
    {
        /// <summary>
        /// Not readonly because Execute overwrites it; it stays null until Execute finds a choice.
        /// </summary>
        private ISdgCaptionLinkSdgCaptionChoice mSdgCaptionChoice;
        private readonly VSdg mSdg;

        public CmdDelSdgCaptionChoice(VSdg iSdg, ModelCategory iImpacts)
            : base(iSdg, iImpacts)
        {
            mSdg = iSdg;
            mSdgCaptionChoice = null;

            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mSdg == null)
            {
                return false;
            }

            // When no choice is present, the field keeps its earlier value and true is returned,
            // so Undo writes back null or a choice captured by an earlier run.
            if (!mSdg.HasSdgCaptionLinkSdgCaptionChoice())
            {
                return true;
            }

            mSdgCaptionChoice = mSdg.GetSdgCaptionLinkSdgCaptionChoice();
            mSdg.SetSdgCaptionLinkSdgCaptionChoice(null);

            return true;
        }

        public override bool Undo()
        {
            if (mSdg == null)
            {
                return false;
            }

            mSdg.SetSdgCaptionLinkSdgCaptionChoice(mSdgCaptionChoice);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = "Sdg Caption";
        }

        #endregion
    }

    #endregion
}
