/*
 * Undoable command that swaps one precondition state reference for another within its collection,
 * keeping its slot. The caller supplies both references up front. Execute finds the old reference
 * with IndexOf and overwrites that slot with the new one, and Undo finds the new reference and
 * puts the old one back. If either reference is null or cannot be found, either step returns false
 * and changes nothing.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetPreConditionStateRef : Command
   {
      private readonly VPreConditionStateRef mOldPreConditionStateRef;
      private readonly VPreConditionStateRef mNewPreConditionStateRef;
      
      private readonly VPreConditionStateRefCollection mParent;

      public CmdSetPreConditionStateRef(VPreConditionStateRefCollection iParent, VPreConditionStateRef iNewPreConditionStateRef, VPreConditionStateRef iOldPreConditionStateRef, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewPreConditionStateRef = iNewPreConditionStateRef;
         mOldPreConditionStateRef = iOldPreConditionStateRef;
         // The comment is always empty and uses no state from Execute, so it can be set here in
         // the constructor.
         InitializeComment();
      }

      public override bool Execute()
      {
         if (mOldPreConditionStateRef == null)
         {
            return false;
         }
         
         if (mNewPreConditionStateRef == null)
         {
            return false;
         }

         int lIndex;
         // Replacing in place keeps the entry's position, so the order of the collection is not
         // disturbed.
         lIndex = mParent.IndexOf(mOldPreConditionStateRef);
         if (lIndex < 0)
         {
            return false;
         }

         mParent[lIndex] = mNewPreConditionStateRef;
         
         return true;
      }
      
      public override bool Undo()
      {
         if (mOldPreConditionStateRef == null)
         {
            return false;
         }

         if (mNewPreConditionStateRef == null)
         {
            return false;
         }

         int lIndex;
         // Undo looks up the new reference, so it only succeeds while the element placed by
         // Execute is still in the collection.
         lIndex = mParent.IndexOf(mNewPreConditionStateRef);
         if (lIndex < 0)
         {
            return false;
         }

         mParent[lIndex] = mOldPreConditionStateRef;
         
         return true;
      }
      
      public override void InitializeCommandName()
      {
         CommandName = "Changing a PreConditionStateRef";
      }
      
      public override void InitializeComment()
      {
         Comment = string.Empty;
      }
   }
}
