/*
 * Undoable command that replaces an XDoc's publisher string. Execute keeps the current publisher
 * and then writes the new one, and Undo writes the kept value back, so Undo relies on Execute
 * having run first. The comment shows the old and new values joined by an arrow.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetPublisher : Command
   {
      private string mOldPublisher;
      private readonly string mNewPublisher;
      private readonly VXdoc mParent;

      public CmdSetPublisher(VXdoc iParent, string iNewPublisher, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewPublisher = iNewPublisher;
      }
      
      public override bool Execute()
      {
         if (mParent == null)
         {
            return false;
         }
         
         // Read before SetPublisher, because Undo restores exactly this value; without a prior
         // Execute it would restore null.
         mOldPublisher = mParent.GetPublisher();
         mParent.SetPublisher(mNewPublisher);

         InitializeComment();
         return true;
      }
      
      public override bool Undo()
      {
         mParent.SetPublisher(mOldPublisher);
         return true;
      }
      
      public override void InitializeCommandName()
      {
         CommandName = "Setting of Publisher";
      }
      
      public override void InitializeComment()
      {
         // A null side is left out, so clearing a publisher gives a comment such as "Acme->".
         CommandName = "Setting of XDoc's '" + ModelHelpers.GetLongShortName(mParent) + " Publisher";
      
         Comment = String.Empty;
         if (mOldPublisher != null)
         {
            Comment += mOldPublisher;
         }
         Comment += "->";
         if (mNewPublisher != null)
         {
            Comment += mNewPublisher;
         }
      }
   }
}
