/*
 * Sets the condensed flag of a standard-length type as an undoable command, following the same
 * pattern as the byte-order command. Execute changes the flag only if it differs and otherwise
 * returns false. Undo writes the opposite of the requested value.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdSetCondensed : Command
  {
    public CmdSetCondensed(VStandardLengthType iParent, bool iNewCondensed,ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewCondensed = iNewCondensed;
      this.InitializeComment();
    }

    public override bool Execute()
    {
      if (this.mParent != null)
      {
        // Equal values count as no change, so an Execute that returns false leaves the flag as it
        // was.
        if (!this.mParent.IsCondensed().Equals(this.mNewCondensed))
        {
          this.mParent.IsCondensed(this.mNewCondensed);
          return true;
        }
      }
      return false;
    }

    public override bool Undo()
    {
      this.mParent.IsCondensed(!this.mNewCondensed);
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Changing of Diag Coded Data's Standard-Length-Type's Condensed flag";
    }

    public override void InitializeComment()
    {
      // Runs in the constructor, so the old side reflects the flag before any Execute.
      this.Comment = (this.mParent.IsCondensed() == true).ToString()
        + "->" + this.mNewCondensed.ToString();
    }

    readonly bool mNewCondensed;
    readonly VStandardLengthType mParent;
  }
}
