/*
 * Sets the termination of a min-max length type as an undoable command. The old termination is
 * read in the constructor, so Undo restores the value present when the command was created.
 * Execute and Undo only write one termination or the other.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetTermination : Command
   {
      private readonly VMinMaxLengthType.VTermination mOldTermination;
      private readonly VMinMaxLengthType.VTermination mNewTermination;
      private readonly VMinMaxLengthType mParent;

      public CmdSetTermination(VMinMaxLengthType iParent, VMinMaxLengthType.VTermination iNewTermination, ModelCategory iImpacts)
         : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewTermination = iNewTermination;
         // Read at construction, before InitializeComment, because the comment needs both values
         // immediately. This call also means the parent must not be null when the command is
         // created.
         mOldTermination = mParent.GetTermination();
         InitializeComment();
      }

      public override bool Execute()
      {
         mParent.SetTermination(mNewTermination);
         return true;
      }

      public override bool Undo()
      {
         mParent.SetTermination(mOldTermination);
         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Setting of Diag Coded Types's Min-Max-Length Type's Termination";
      }

      public override void InitializeComment()
      {
         // Both enum values are turned into display strings by VEnumMapper and joined as
         // "old->new".
         String oldTermination = VEnumMapper.Instance().GetTerminationStr(mOldTermination);
         String newTermination = VEnumMapper.Instance().GetTerminationStr(mNewTermination);
         Comment = oldTermination + "->" + newTermination;
      }
   }
}
