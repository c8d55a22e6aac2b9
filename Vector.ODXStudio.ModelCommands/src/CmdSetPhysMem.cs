/*
 * Creates, replaces or clears the physical memory of an EcuMem element as an undoable command.
 * Execute stores the previous physical memory before setting the new one, and Undo sets the stored
 * one back. The command name is chosen at construction from whether a physical memory already
 * exists and whether the replacement is null.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetPhysMem : Command
   {
      private readonly VPhysMem mNewPhysMem;
      private VPhysMem mOldPhysMem;
      private readonly VEcuMem mParent;

      public CmdSetPhysMem(VEcuMem iParent, VPhysMem iNewPhysMem, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewPhysMem = iNewPhysMem;
         InitializeCommandName();
         InitializeComment();
      }

      public override bool Execute()
      {
         if (mParent == null) {
            return false;
         }

         // Captured at Execute time so Undo puts back exactly the object that was replaced.
         mOldPhysMem = mParent.GetPhysMem();

         mParent.SetPhysMem(mNewPhysMem);
         return true;
      }

      public override bool Undo()
      {
         mParent.SetPhysMem(mOldPhysMem);
         return true;
      }

      /// <summary>
      /// The choice depends on model state at construction. An existing memory with a null
      /// replacement gives "Delete", and no memory with a non-null replacement gives "New". Every
      /// other case, including a null parent, gives "Set".
      /// </summary>
      public override void InitializeCommandName()
      {
         if (mParent != null && mParent.HasPhysMem() && mNewPhysMem == null) {
            CommandName = "Delete";
         }
         else if (mParent != null && !mParent.HasPhysMem() && mNewPhysMem != null) {
            CommandName = "New";
         } else {
            CommandName = "Set";
         }
      }

      public override void InitializeComment()
      {
         Comment = "EcuMem's '" + ModelHelpers.GetLongShortName(mParent) + "' Physical Memory";
      }
   }
}
