/*
 * Undoable command that swaps one state transition reference for another within its collection,
 * keeping its slot. The caller supplies both references. Execute finds the old reference by
 * IndexOf and overwrites that slot with the new one, and Undo looks up the new reference and
 * restores the old one. If either reference is null or missing from the collection, the step
 * returns false without changing anything.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetStateTransitionRef : Command
   {
      private readonly VStateTransitionRef mOldStateTransitionRef;
      private readonly VStateTransitionRef mNewStateTransitionRef;
      
      private readonly VStateTransitionRefCollection mParent;

      public CmdSetStateTransitionRef(VStateTransitionRefCollection iParent, VStateTransitionRef iNewStateTransitionRef, VStateTransitionRef iOldStateTransitionRef, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewStateTransitionRef = iNewStateTransitionRef;
         mOldStateTransitionRef = iOldStateTransitionRef;
         // The comment is always empty and needs no state from Execute, so it is set in the
         // constructor.
         InitializeComment();
      }

      public override bool Execute()
      {
         if (mOldStateTransitionRef == null)
         {
            return false;
         }
         
         if (mNewStateTransitionRef == null)
         {
            return false;
         }

         int lIndex;
         // Only the first match found by IndexOf is replaced, and the replacement keeps its index
         // so the order is preserved.
         lIndex = mParent.IndexOf(mOldStateTransitionRef);
         if (lIndex < 0)
         {
            return false;
         }

         mParent[lIndex] = mNewStateTransitionRef;
         
         return true;
      }
      
      public override bool Undo()
      {
         if (mOldStateTransitionRef == null)
         {
            return false;
         }

         if (mNewStateTransitionRef == null)
         {
            return false;
         }

         int lIndex;
         // Undo depends on the new reference still being in the collection; once it has been
         // removed, Undo returns false.
         lIndex = mParent.IndexOf(mNewStateTransitionRef);
         if (lIndex < 0)
         {
            return false;
         }

         mParent[lIndex] = mOldStateTransitionRef;
         
         return true;
      }
      
      public override void InitializeCommandName()
      {
         CommandName = "Changing a StateTransition Link";
      }
      
      public override void InitializeComment()
      {
         Comment = string.Empty;
      }
   }
}
