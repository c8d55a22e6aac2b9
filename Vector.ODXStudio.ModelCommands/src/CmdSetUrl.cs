/*
 * Undoable command that sets the URL string of a VXdoc. Execute saves the old URL, writes the new
 * one and then rebuilds the command name and the comment. The name includes the element's name
 * from ModelHelpers.GetLongShortName. Undo writes the saved URL back.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    // URL Reference to the XDOC link object
    public class CmdSetUrl : Command
    {
        public CmdSetUrl(VXdoc iParent, string iNewUrl, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewUrl = iNewUrl;
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            mOldUrl = mParent.GetUrl();
            mParent.SetUrl(mNewUrl);

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            mParent.SetUrl(mOldUrl);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Url";
        }

        public override void InitializeComment()
        {
            // Replaces the generic name from InitializeCommandName with one that includes the
            // element's name.
            CommandName = "Setting of XDoc's '" + ModelHelpers.GetLongShortName(mParent) + "' Url";

            Comment = string.Empty;
            // Null URLs are simply left out. Clearing "a" gives "a->", and setting a null URL to
            // "b" gives "->b".
            if (mOldUrl != null)
            {
                Comment += mOldUrl;
            }
            Comment += "->";
            if (mNewUrl != null)
            {
                Comment += mNewUrl;
            }
        }

        private string mOldUrl;
        private readonly string mNewUrl;
        private readonly VXdoc mParent;
    }
}
