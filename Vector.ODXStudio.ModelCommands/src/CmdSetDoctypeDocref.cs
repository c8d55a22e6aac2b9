/*
 * Undoable command that either points a VOdxlink at another document via a doctype and docref, or
 * makes it local by resetting both. Execute first classifies the current link as local when either
 * part is missing and saves both parts otherwise; it then applies the new state. Undo replays the
 * saved state the same way. The two-argument constructor builds the make-local variant and leaves
 * the new doctype and docref unset.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDoctypeDocref : Command
    {
        VDoctype mOldDoctype;
        string mOldDocref;
        readonly VDoctype mNewDoctype;
        readonly string mNewDocref;
        readonly VOdxlink mOdxlink;

        /// <summary>
        /// This is true only via the two-argument constructor. The four-argument constructor leaves
        /// it false even when the new doctype or docref passed in is null.
        /// </summary>
        readonly bool mNewLinkIsLocal;
        bool mOldLinkIsLocal;

        public CmdSetDoctypeDocref(VOdxlink iOdxlink, VDoctype iNewDoctype, string iNewDocref, ModelCategory iImpacts)
            :base(iOdxlink, iImpacts)
        {
            this.mOdxlink = iOdxlink;
            this.mNewDoctype = iNewDoctype;
            this.mNewDocref = iNewDocref;
        }

        public CmdSetDoctypeDocref(VOdxlink iOdxlink, ModelCategory iImpacts)
            :base(iOdxlink, iImpacts)
        {
            this.mOdxlink = iOdxlink;
            this.mNewLinkIsLocal = true;
        }

        public override bool Execute()
        {
            // A link holding only one of doctype or docref counts as local, so Undo resets both
            // parts instead of restoring the lone one.
            if (!this.mOdxlink.HasDoctype() || !this.mOdxlink.HasDocref())
                this.mOldLinkIsLocal = true;
            else
            {
                this.mOldLinkIsLocal = false;
                this.mOldDoctype = this.mOdxlink.GetDoctype();
                this.mOldDocref = this.mOdxlink.GetDocref();
            }
            // The local case resets both parts together rather than setting them to values.
            if (this.mNewLinkIsLocal)
            {
                this.mOdxlink.ResetDoctype();
                this.mOdxlink.ResetDocref();
            }
            else
            {
                this.mOdxlink.SetDoctype(this.mNewDoctype);
                this.mOdxlink.SetDocref(this.mNewDocref);
            }
            // The comment is built after the change so its old side reflects the state captured
            // above.
            this.InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (this.mOldLinkIsLocal)
            {
                this.mOdxlink.ResetDoctype();
                this.mOdxlink.ResetDocref();
            }
            else
            {
                this.mOdxlink.SetDoctype(this.mOldDoctype);
                this.mOdxlink.SetDocref(this.mOldDocref);
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            this.CommandName = @"Setting of Odxlink's Doctype and/or Docref";
        }

        public override void InitializeComment()
        {
            // Each side renders as "(local)" or as the doctype text, a comma and the docref. For
            // example, a local old link and new docref "DOC1" gives "(local) -> <doctype text>,
            // DOC1".
            string oldComment = this.mOldLinkIsLocal ? @"(local)" : VEnumMapper.Instance().GetDoctypeStr(this.mOldDoctype) + ", " + this.mOldDocref;
            string newComment = this.mNewLinkIsLocal ? @"(local)" : VEnumMapper.Instance().GetDoctypeStr(this.mNewDoctype) + ", " + this.mNewDocref;
            this.Comment = oldComment + " -> " + newComment;
        }
    }
}
