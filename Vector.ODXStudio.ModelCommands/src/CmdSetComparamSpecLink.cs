/*
 * Replaces the comparam spec link held by a protocol and can put the previous one back. The
 * previous link is not taken in the constructor but read in Execute just before the new one is
 * set, so Undo restores whatever was current when the command ran. Undo therefore needs Execute to
 * have run first; otherwise it writes the still-unset old link.
 */
using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetComparamSpecLink : Command
    {
        private VComparamSpecLink mOldComparamSpecLink;
        private readonly VComparamSpecLink mNewComparamSpecLink;
        private readonly VProtocol mParent;

        public CmdSetComparamSpecLink(VProtocol iParent, VComparamSpecLink iNewComparamSpecLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewComparamSpecLink = iNewComparamSpecLink;
        }

        public override bool Execute()
        {
            if (mParent == null) { return false; }

            mOldComparamSpecLink = mParent.GetComparamSpecRef();
            mParent.SetComparamSpecRef(mNewComparamSpecLink);
            // The comment is built here rather than in the constructor because it names the old
            // link, which is only known once it has been read above.
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            mParent.SetComparamSpecRef(mOldComparamSpecLink);
            return true;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "Because this is intended!")]
        public override void InitializeCommandName()
        {
            CommandName = "Setting of ComparamSpecRef";
        }

        public override void InitializeComment()
        {
            Comment = string.Empty;

            // Each side shows the spec's name from ModelHelpers.GetLongShortName, or the fixed
            // empty text when the link is null or has no spec. When a link is first set, this
            // gives "Empty ComparamSpecRef->" followed by the new spec's name.
            if (mOldComparamSpecLink != null && mOldComparamSpecLink.HasComparamSpec())
            {
                Comment += ModelHelpers.GetLongShortName(mOldComparamSpecLink.GetComparamSpec());
            }
            else
            {
                Comment += "Empty ComparamSpecRef";
            }

            Comment += "->";

            if (mNewComparamSpecLink != null && mNewComparamSpecLink.HasComparamSpec())
            {
                Comment += ModelHelpers.GetLongShortName(mNewComparamSpecLink.GetComparamSpec());
            }
            else
            {
                Comment += "Empty ComparamSpecRef";
            }
        }
    }
}
