using System;
using System.Text;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdSetEncoding : Command
  {
    public CmdSetEncoding(VDiagCodedType iParent, VDiagCodedType.VEncoding iNewEncoding,ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewEncoding = iNewEncoding;
      // Read once here, so Undo restores the encoding as it was when the command was created, not
      // when it ran.
      this.mOldEncoding = this.mParent.GetBaseTypeEncoding();
      this.InitializeComment();
    }

    /// <summary>
    /// Never fails. Example: with old encoding E and new NONE, Execute resets the encoding and Undo
    /// sets E again; with old NONE, Undo resets instead.
    /// </summary>
    public override bool Execute()
    {
      if (!this.mNewEncoding.Equals(VDiagCodedType.VEncoding.NONE))
      {
        this.mParent.SetBaseTypeEncoding(this.mNewEncoding);
      }
      else
      {
        this.mParent.ResetBaseTypeEncoding();
      }
      return true;
    }

    public override bool Undo()
    {
      if (!this.mOldEncoding.Equals(VDiagCodedType.VEncoding.NONE))
      {
        this.mParent.SetBaseTypeEncoding(this.mOldEncoding);
      }
      else
      {
        this.mParent.ResetBaseTypeEncoding();
      }
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Setting of Diag Coded Data's Encoding";      
    }

    public override void InitializeComment()
    {
      string lOldValue = (this.mOldEncoding.Equals(VDiagCodedType.VEncoding.NONE)) ? "<none>" : VEnumMapper.Instance().GetEncodingStr(this.mOldEncoding);
      string lNewValue = (this.mNewEncoding.Equals(VDiagCodedType.VEncoding.NONE)) ? "<none>" : VEnumMapper.Instance().GetEncodingStr(this.mNewEncoding);
      this.Comment =  lOldValue + "->" + lNewValue;
    }

    readonly VDiagCodedType.VEncoding mOldEncoding;
    readonly VDiagCodedType.VEncoding mNewEncoding;
    readonly VDiagCodedType mParent;
  }
}
