/*
 * Undoable command that replaces the encrypt/compress method on a parent that is either a
 * VFlashdata or a VSegment. Any other VQualified makes Execute and Undo return false without
 * touching the model. Execute saves the current method, sets the new one, and then builds a name
 * and comment describing both methods. Undo writes the saved method back through the same parent
 * type.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetEncryptCompressMethod : Command
    {
        private readonly VQualified mParent;
        private VEncryptCompressMethod mOldEncryptCompressMethod;
        private readonly VEncryptCompressMethod mNewEncryptCompressMethod;
        public CmdSetEncryptCompressMethod(VQualified iParent, VEncryptCompressMethod iNewEncryptCompressMethod, ModelCategory iImpacts)
            :base(iParent, iImpacts)
        {
            this.mParent = iParent;
            this.mNewEncryptCompressMethod = iNewEncryptCompressMethod;
        }
        public override bool Execute()
        {
            // The parent is held as VQualified, so it is cast to whichever of the two supported
            // types it actually is before the method is read or written.
            if (this.mParent is VFlashdata)
            {
                this.mOldEncryptCompressMethod = ((VFlashdata)this.mParent).GetEncryptCompressMethod();
                ((VFlashdata)this.mParent).SetEncryptCompressMethod(this.mNewEncryptCompressMethod);
            }
            else if (this.mParent is VSegment)
            {
                this.mOldEncryptCompressMethod = ((VSegment)this.mParent).GetEncryptCompressMethod();
                ((VSegment)this.mParent).SetEncryptCompressMethod(this.mNewEncryptCompressMethod);
            }
            else
                return false;
            this.InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (this.mParent is VFlashdata)
                ((VFlashdata)this.mParent).SetEncryptCompressMethod(this.mOldEncryptCompressMethod);
            else if (this.mParent is VSegment)
                ((VSegment)this.mParent).SetEncryptCompressMethod(this.mOldEncryptCompressMethod);
            else
                return false;
            return true;
        }

        public override void InitializeCommandName()
        {
            // New is checked before Delete, so with both old and new null the name begins "New ".
            // For example, old null and new set on a segment gives "New Segment's '<name>'
            // EncryptCompressMethod".
            if (this.mOldEncryptCompressMethod == null)
                this.CommandName = @"New ";
            else if (this.mNewEncryptCompressMethod == null)
                this.CommandName = @"Delete ";
            else
                this.CommandName = @"Set ";
            // For an unsupported parent no type-specific part is inserted, giving for example "Set
            // EncryptCompressMethod".
            if (this.mParent is VFlashdata)
                this.CommandName = this.CommandName + @"Flashdata's '" + ModelHelpers.GetLongShortName(this.mParent) + @"' ";
            else if (this.mParent is VSegment)
                this.CommandName = this.CommandName + @"Segment's '" + ModelHelpers.GetLongShortName(this.mParent) + @"' ";
            this.CommandName += @"EncryptCompressMethod";
        }

        public override void InitializeComment()
        {
            // The name is rebuilt here too, so both name and comment reflect the old method
            // captured by Execute.
            this.InitializeCommandName();
            // Each method prints as its base member followed by its type text in parentheses. With
            // both present the comment reads "old -> new", otherwise only the one present is
            // shown. With neither present, Comment is left unchanged.
            if ((this.mOldEncryptCompressMethod != null) && (this.mNewEncryptCompressMethod != null))
            {
                this.Comment = this.mOldEncryptCompressMethod.GetBaseMember() + @" (" + VEnumMapper.Instance().GetEncryptCompressMethodTypeStr(this.mOldEncryptCompressMethod.GetType()) + @")";
                this.Comment += @" -> ";
                this.Comment = this.Comment + this.mNewEncryptCompressMethod.GetBaseMember() + @" (" + VEnumMapper.Instance().GetEncryptCompressMethodTypeStr(this.mNewEncryptCompressMethod.GetType()) + @")";
            }
            else if (this.mNewEncryptCompressMethod != null)
                this.Comment = this.mNewEncryptCompressMethod.GetBaseMember() + @" (" + VEnumMapper.Instance().GetEncryptCompressMethodTypeStr(this.mNewEncryptCompressMethod.GetType()) + @")";
            else if (this.mOldEncryptCompressMethod != null)
                this.Comment = this.mOldEncryptCompressMethod.GetBaseMember() + @" (" + VEnumMapper.Instance().GetEncryptCompressMethodTypeStr(this.mOldEncryptCompressMethod.GetType()) + @")";
        }
    }
}
