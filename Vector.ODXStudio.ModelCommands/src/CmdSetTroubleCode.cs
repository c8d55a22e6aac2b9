/*
 * Undoable command that replaces a DTC's numeric trouble code. Execute keeps the current code,
 * writes the new one and rebuilds the comment. Undo writes the kept code back.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetTroubleCode : Command
   {
      private uint mOldValue;
      private readonly uint mNewValue;
      private readonly VDtc mParent;

      public CmdSetTroubleCode(VDtc iParent, uint iNewTroubleCode, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewValue = iNewTroubleCode;
      }

      public override bool Execute()
      {
         if (mParent == null)
         {
            return false;
         }

         // The old code must be read before SetTroubleCode, because Undo writes back only this
         // field.
         mOldValue = mParent.GetTroubleCode();
         mParent.SetTroubleCode(mNewValue);

         InitializeComment();
         return true;
      }
      
      public override bool Undo()
      {
         mParent.SetTroubleCode(mOldValue);
         return true;
      }
      
      public override void InitializeCommandName()
      {
         CommandName = "Set DTC's TroubleCode";
      }
      
      public override void InitializeComment()
      {
         // Uses the default uint formatting, so old 4660 and new 4661 give "4660 -> 4661".
         Comment = mOldValue + " -> " + mNewValue;
      }
   }
}
