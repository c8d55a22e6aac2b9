/*
 * Sets a session description's session reference as an undoable command. The reference present at
 * Execute time is kept for Undo.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetSessionLink : Command
   {
      private VSessionLink mOldSessionLink;
      private readonly VSessionLink mNewSessionLink;
      private readonly VSessionDesc mParent;

      public CmdSetSessionLink (VSessionDesc iParent, VSessionLink iNewSessionLink, ModelCategory iImpacts) : 
         base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewSessionLink = iNewSessionLink;
         InitializeComment();
      }

      public override bool Execute()
      {
         // With no parent, nothing is recorded or changed and the command reports failure.
         if (mParent == null) {
            return false;
         }
         
         // Read before the set, so Undo restores the link that was current when this command ran
         // rather than at construction.
         mOldSessionLink = mParent.GetSessionSnref();

         mParent.SetSessionSnref(mNewSessionLink);
         
         return true;
      }

      public override bool Undo()
      {
         mParent.SetSessionSnref(mOldSessionLink);

         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Setting of SessionLink";
      }

      public override void InitializeComment()
      {
         Comment = String.Empty;
      }
   }
}
