/*
 * Undoable command that swaps the data-object-property reference on a VDynamicEndmarkerField.
 * Execute saves the current reference, installs the new one and builds an "old -> new" comment.
 * Undo reinstalls the saved reference, so it relies on a prior successful Execute.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDynEndDopRef : Command
    {
        readonly VDynamicEndmarkerField mParent;
        VDynEndDopRef mOldDynEndDopRef;
        readonly VDynEndDopRef mNewDynEndDopRef;

        public CmdSetDynEndDopRef(VDynamicEndmarkerField iParent, VDynEndDopRef iNewDynEndDopRef, ModelCategory iImpacts)
            :base(iParent, iImpacts)
        {
            this.mParent = iParent;
            this.mNewDynEndDopRef = iNewDynEndDopRef;
        }

        public override bool Execute()
        {
            if (this.mParent == null)
                return false;

            // Captured immediately before the set so that Undo restores the reference that was
            // actually replaced.
            this.mOldDynEndDopRef = this.mParent.GetDataObjectPropRef();
            this.mParent.SetDataObjectPropRef(this.mNewDynEndDopRef);
            this.InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            this.mParent.SetDataObjectPropRef(this.mOldDynEndDopRef);
            return true;
        }

        public override void InitializeCommandName()
        {
            this.CommandName = @"Setting of a DynamicEndmarkerField's DynEndDopRef";
        }

        public override void InitializeComment()
        {
            this.Comment = string.Empty;
            // A null reference and one without a DOP base both print "<broken link>". For example,
            // an unresolved old and a resolved new gives "<broken link> -> " followed by the new
            // DOP's long/short name.
            if (this.mOldDynEndDopRef != null && this.mOldDynEndDopRef.HasDopBase())
                this.Comment += ModelHelpers.GetLongShortName(this.mOldDynEndDopRef.GetDopBase());
            else
                this.Comment += @"<broken link>";
            if (this.mNewDynEndDopRef != null && this.mNewDynEndDopRef.HasDopBase())
                this.Comment += @" -> " + ModelHelpers.GetLongShortName(this.mNewDynEndDopRef.GetDopBase());
            else
                this.Comment += @" -> <broken link>";
        }
    }
}
