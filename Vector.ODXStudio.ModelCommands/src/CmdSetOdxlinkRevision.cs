/*
 * Changes the revision string of an ODX link as an undoable command, capturing the previous
 * revision in Execute so Undo can restore it.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetOdxlinkRevision : Command
    {
        private string mOldRevision;
        private readonly string mNewRevision;
        private readonly VOdxlink mOdxlink;

        public CmdSetOdxlinkRevision(VOdxlink iOdxlink, string iNewRevision, ModelCategory iImpacts)
            : base(iOdxlink, iImpacts)
        {
            mOdxlink = iOdxlink;
            mNewRevision = iNewRevision;
        }

        public override bool Execute()
        {
            // Read before the set so Undo has the prior value.
            mOldRevision = mOdxlink.GetRevision();
            mOdxlink.SetRevision(mNewRevision);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            mOdxlink.SetRevision(mOldRevision);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Odxlink's Revision";
        }

        public override void InitializeComment()
        {
            // Example: revision "1.0" set to "1.1" gives "1.0->1.1"; Execute calls this after the
            // old value has been read.
            Comment = mOldRevision + "->" + mNewRevision;
        }
    }
}
