/*
 * Sets or removes the maximum length of a min-max length type as an undoable command. The
 * constructor with a length writes it, and the one without removes it. Execute records whether a
 * maximum existed and its value, then applies the action. Undo either rewrites the recorded value
 * or removes the maximum again. After Execute, the command name becomes New, Delete or Set plus a
 * fixed suffix.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
  public class CmdSetMaxByteLength : Command
  {
    
    public CmdSetMaxByteLength(VMinMaxLengthType iParent, uint iNewMaxLength, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewValue = iNewMaxLength;
      this.mNewEmptyValue = false;
    }

    public CmdSetMaxByteLength(VMinMaxLengthType iParent, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewEmptyValue = true;
    }

    public override bool Execute()
    {
      if (this.mParent == null)
      {
        return false;
      }
      this.mOldEmptyValue = !(this.mParent.HasMaxLength());
      // Read unconditionally; the empty flag, not this value, decides what Undo does.
      this.mOldValue = this.mParent.GetMaxLength();
      if (!mNewEmptyValue) this.mParent.SetMaxLength(this.mNewValue);
      else this.mParent.ResetMaxLength();
      this.InitializeComment();
      return true;
    }

    public override bool Undo()
    {
      if (!mOldEmptyValue) this.mParent.SetMaxLength(this.mOldValue);
      else this.mParent.ResetMaxLength();
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Setting of Diag Coded Types Max-Max-Length-Type's MaxLength value";
    }

    /// <summary>
    /// An absent old maximum is checked first, so removing a maximum that did not exist counts as
    /// New. Example: old 10 and new 20 gives Set with the comment 10 -&gt; 20, while removing old
    /// 10 gives Delete with the comment 10.
    /// </summary>
    public override void InitializeComment()
    {
      if (mOldEmptyValue)
      {
        this.CommandName = "New";
        this.Comment = this.mNewValue.ToString();
      }
      else if (mNewEmptyValue)
      {
        this.CommandName = "Delete";
        this.Comment = this.mOldValue.ToString();
      }
      else
      {
        this.CommandName = "Set";
        this.Comment = this.mOldValue + " -> " + this.mNewValue;
      }
      this.CommandName += " Diag Coded Types Max-Max-Length-Type's MaxLength value"; 
    }
 
    readonly uint mNewValue;
    readonly bool mNewEmptyValue;
    readonly VMinMaxLengthType mParent;

    uint mOldValue;
		bool mOldEmptyValue;

  }
}
