/*
 * Changes the high-low byte order flag of a diag coded type as an undoable command. Execute writes
 * the flag only when it differs from the requested value and reports false otherwise. Undo writes
 * the negation of the requested value, which equals the prior state only when Execute actually
 * changed it.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdSetByteOrder : Command
  {
    public CmdSetByteOrder(VDiagCodedType iParent, bool iNewHighlowByteOrder,ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewHighlowByteOrder = iNewHighlowByteOrder;
      this.InitializeComment();
    }

    public override bool Execute()
    {
      if (this.mParent != null)
      {
        if (!this.mParent.IsHighlowByteOrder().Equals(this.mNewHighlowByteOrder))
        {
          this.mParent.IsHighlowByteOrder(this.mNewHighlowByteOrder);
          return true;
        }
      }
      return false;
    }

    public override bool Undo()
    {
      this.mParent.IsHighlowByteOrder(!this.mNewHighlowByteOrder);
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Changing of Diag Coded Data's Byte Order";
    }

    public override void InitializeComment()
    {
      // Built in the constructor, so the left side is the flag as read before Execute, e.g.
      // False->True.
      this.Comment = (this.mParent.IsHighlowByteOrder() == true).ToString()
        + "->" + this.mNewHighlowByteOrder.ToString();
    }


    readonly bool mNewHighlowByteOrder;
    readonly VDiagCodedType mParent;
  }
}
