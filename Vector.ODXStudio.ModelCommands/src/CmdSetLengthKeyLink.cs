/*
 * Replaces the length-key reference of a parameter length info type as an undoable command.
 * Execute keeps the previous reference and Undo puts it back. The comment is always empty.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdSetLengthKeyLink : Command
  {
    public CmdSetLengthKeyLink(VParamLengthInfoType iParent, VLengthKeyLink iNewLengthKeyLink, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewLengthKeyLink = iNewLengthKeyLink;
      this.InitializeComment();
    }
    
    public override bool Execute()
    {
      if (this.mParent == null)
      {
        return false;
      }
      // Read just before the write, so Undo restores the reference as it was when the command ran
      // rather than when it was built.
      this.mOldLengthKeyLink = this.mParent.GetLengthKeyRef();
      this.mParent.SetLengthKeyRef(this.mNewLengthKeyLink);
      return true;
    }

    public override bool Undo()
    {
      this.mParent.SetLengthKeyRef(this.mOldLengthKeyLink);
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Setting of a LengthKey reference";
    }

    public override void InitializeComment()
    {
      this.Comment = String.Empty;
    }

    VLengthKeyLink mOldLengthKeyLink;
    readonly VLengthKeyLink mNewLengthKeyLink;
    readonly VParamLengthInfoType mParent;
  }
}
