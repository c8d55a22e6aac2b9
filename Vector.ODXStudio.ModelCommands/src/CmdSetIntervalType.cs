/*
 * Changes the interval type of a limit as an undoable command. Execute reads the current interval
 * type, writes the new one and only then builds the comment, which shows old and new type as text
 * from the enum mapper. Undo writes the saved type back and relies on Execute having run first.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdSetIntervalType : Command
  {
    //*************************************************************************
    public CmdSetIntervalType(VLimit iParent, VLimit.VIntervalType iNewIntervalType, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewIntervalType = iNewIntervalType;
    }

    /// <summary>
    /// Fails only for a null limit; an unchanged interval type is still written and reported as
    /// success.
    /// </summary>
    public override bool Execute()
    {
      // check if all is valid
      if (this.mParent == null)
      {
        return false;
      }
      // get the old value
      this.mOldIntervalType = this.mParent.GetIntervalType();
      // register the new value
      this.mParent.SetIntervalType(this.mNewIntervalType);
      // register the comment
      this.InitializeComment();
      return true;
    }

    public override bool Undo()
    {
      // register the old value
      this.mParent.SetIntervalType(this.mOldIntervalType);
      return true;
    }

    public override void InitializeCommandName()
    {
      // register the Command name
      this.CommandName = "Setting of Limit's Interval Type";
    }

    public override void InitializeComment()
    {
      // register the comment
      this.Comment = VEnumMapper.Instance().GetIntervalTypeStr(this.mOldIntervalType) +
        "->" + VEnumMapper.Instance().GetIntervalTypeStr(this.mNewIntervalType);
    }
    /// <summary>
    /// Holds the type read in Execute; before that it is the enum's default value.
    /// </summary>
    private VLimit.VIntervalType mOldIntervalType;
    readonly VLimit.VIntervalType mNewIntervalType;
    readonly VLimit mParent;
  }
}
