using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdSetLimitContent : Command
  {
    public CmdSetLimitContent(VLimit iParent, string iNewLimitContent, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewLimitContent = iNewLimitContent;
      this.InitializeComment();
    }

    /// <summary>
    /// Setting content on an OPEN limit also switches it to INFINITE, and the flag records that so
    /// Undo can reopen it.
    /// </summary>
    public override bool Execute()
    {
      if (this.mParent != null)
      {
        this.mOldLimitContent = this.mParent.GetBaseMember();
        (this.mParent as VLimit).SetBaseMember(this.mNewLimitContent);
        //now try to see wheater we need to either change interval type or not
        //this is false, for example in the case if the interval type is Open and if we set a real value
        this.mOldIntervalTypeInfinite = false;
        if ((this.mParent as VLimit).GetIntervalType().Equals(VLimit.VIntervalType.OPEN))
        {
          this.mOldIntervalTypeInfinite = true;
          (this.mParent as VLimit).SetIntervalType(VLimit.VIntervalType.INFINITE);
        }
        return true;
      }
      return false;
    }
    
    public override bool Undo()
    {
      // Content is restored before the interval type, reversing the order of Execute.
      this.mParent.SetBaseMember(this.mOldLimitContent);
      if (this.mOldIntervalTypeInfinite)
      {
        this.mParent.SetIntervalType(VLimit.VIntervalType.OPEN);
      }
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Setting of Limit's Content";
    }

    public override void InitializeComment()
    {
      // Built at construction, so the old part is empty or null until the comment is rebuilt.
      this.Comment = this.mOldLimitContent + "->" + this.mNewLimitContent;
    }

    string mOldLimitContent;
    readonly string mNewLimitContent;
    readonly VLimit mParent;
    bool mOldIntervalTypeInfinite;
  }
}
