/*
 * Undoable command that replaces a dynamic end DOP reference's termination value string. Execute
 * keeps the current value, writes the new one and rebuilds the comment. Undo writes the kept value
 * back.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetTerminationValue : Command
   {
      private string mOldTerminationValue;
      private readonly string mNewTerminationValue;
      private readonly VDynEndDopRef mParent;

      public CmdSetTerminationValue(VDynEndDopRef iParent, string iNewTerminationValue, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewTerminationValue = iNewTerminationValue;
      }
      
      public override bool Execute()
      {
         if (mParent == null)
         {
            return false;
         }
         
         // Read before the write, because Undo restores exactly this string, even if it is null or
         // empty.
         mOldTerminationValue = mParent.GetTerminationValue();
         mParent.SetTerminationValue(mNewTerminationValue);

         InitializeComment();
         return true;
      }
      
      public override bool Undo()
      {
         mParent.SetTerminationValue(mOldTerminationValue);
         return true;
      }
      
      public override void InitializeCommandName()
      {
         CommandName = "Setting of DynEndDopRef's Termination Value";
      }
      
      public override void InitializeComment()
      {
         
         Comment = string.Empty;
         // Null and empty values both show as blank. For example, an empty value changed to 10
         // gives " -> 10", and a value cleared from 10 gives "10 -> ".
         if (!String.IsNullOrEmpty(mOldTerminationValue))
         {
            Comment += mOldTerminationValue;
         }

         Comment += " -> ";

         if (!String.IsNullOrEmpty(mNewTerminationValue))
         {
            Comment += mNewTerminationValue;
         }
      }
   }
}
