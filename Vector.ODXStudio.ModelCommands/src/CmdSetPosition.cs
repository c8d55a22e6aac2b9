/*
 * Undoable command that replaces an XDoc's position string. Execute keeps the current position and
 * then writes the new one, and Undo writes the kept value back, so Undo is only meaningful after a
 * successful Execute. After Execute, the comment shows the old and new values joined by an arrow.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetPosition : Command
   {
      private string mOldPosition;
      private readonly string mNewPosition;
      private readonly VXdoc mParent;

      public CmdSetPosition(VXdoc iParent, string iNewPosition, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewPosition = iNewPosition;
      }
      
      public override bool Execute()
      {
         if (mParent == null)
         {
            return false;
         }
         
         // Read before SetPosition, because Undo writes back whatever is stored here; without a
         // prior Execute it would write null.
         mOldPosition = mParent.GetPosition();
         mParent.SetPosition(mNewPosition);

         InitializeComment();
         return true;
      }
      
      public override bool Undo()
      {
         mParent.SetPosition(mOldPosition);
         return true;
      }
      
      public override void InitializeCommandName()
      {
         CommandName = "Setting of Position";
      }
      
      public override void InitializeComment()
      {
         // A null side is left out, so setting a position for the first time gives a comment such
         // as "->12".
         CommandName = "Setting of XDoc's '" + ModelHelpers.GetLongShortName(mParent) + " Position";
      
         Comment = String.Empty;
         if (mOldPosition != null)
         {
            Comment += mOldPosition;
         }
         Comment += "->";
         if (mNewPosition != null)
         {
            Comment += mNewPosition;
         }
      }
   }
}
