/*
 * Undoable command that flips the use-physical-addressing flag of a matching base variant
 * parameter. Execute keeps the current flag, writes the new one and rebuilds the comment. Undo
 * writes the kept flag back. With a null parent, both Execute and Undo return false without doing
 * anything.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetUsePhysicalAddressing : Command
   {
      private bool mOldUsePhysicalAddressing;
      private readonly bool mNewUsePhysicalAddressing;
      
      private readonly VMatchingBaseVariantParameter mParent;

      public CmdSetUsePhysicalAddressing(VMatchingBaseVariantParameter iParent, bool iNewUsePhysicalAddressing, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewUsePhysicalAddressing = iNewUsePhysicalAddressing;
      }

      public override bool Execute()
      {
         if (mParent != null)
         {
            mOldUsePhysicalAddressing = mParent.IsUsePhysicalAddressing();
            // The overload of IsUsePhysicalAddressing that takes a bool acts as the setter, while
            // the parameterless one above acts as the getter.
            mParent.IsUsePhysicalAddressing(mNewUsePhysicalAddressing);
         }
         else
         {
            return false;
         }

         InitializeComment();
       
         return true;
      }
      
      public override bool Undo()
      {
         // Undo repeats the null check, so calling it on a command whose parent is null returns
         // false.
         if (mParent != null)
         {
            mParent.IsUsePhysicalAddressing(mOldUsePhysicalAddressing);
         }
         else
         {
            return false;
         }
           
         return true;
      }
      
      public override void InitializeCommandName()
      {
         CommandName = "Setting of UsePhysicalAddressing";
      }
      
      public override void InitializeComment()
      {
         // Uses Boolean formatting, so turning the flag on gives "False->True".
         Comment = mOldUsePhysicalAddressing + "->" + mNewUsePhysicalAddressing;
      }
   }
}
