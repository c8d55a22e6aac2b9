/*
 * Undoable command that puts a prog code into the compu-scales-or-prog-code choice of an
 * internal-to-physical or a physical-to-internal computation. Execute dispatches on the parent's
 * runtime type. It stores the whole previous choice for Undo and, separately, the previous prog
 * code for labelling. For any other parent type, both Execute and Undo return false. The command
 * name is rebuilt from whether an old prog code existed and whether the new one is null.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetProgCode : Command
   {
      private VProgCode mOldProgCode;
      /// <summary>
      /// The previous choice exactly as the getter returned it, which may be compu scales, a prog
      /// code or null; Undo writes it back unchanged.
      /// </summary>
      private ICompuScalesProgCodeChoice mOldChoice;
      private readonly VProgCode mNewProgCode;

      private readonly VOdxElement mParent;

      public CmdSetProgCode(VOdxElement iParent, VProgCode iNewProgCode, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewProgCode = iNewProgCode;
      }

      public override bool Execute()
      {
         // Cleared so that a repeated Execute does not label the command with the prog code from
         // an earlier run.
         mOldProgCode = null;
         
         if (mParent is VCompuInternalToPhys)
         {
            if (((VCompuInternalToPhys)mParent).HasCompuScalesProgCodeChoice())
            {
               // The old prog code is taken from the current choice before it is overwritten, for
               // the command name.
               mOldProgCode = ((VCompuInternalToPhys)mParent).GetCompuScalesProgCodeChoice().GetAsProgCode();
            }

            // Read even when HasCompuScalesProgCodeChoice is false, so Undo restores whatever the
            // getter returned at that point.
            mOldChoice = ((VCompuInternalToPhys)mParent).GetCompuScalesProgCodeChoice();
            ((VCompuInternalToPhys)mParent).SetCompuScalesProgCodeChoice(mNewProgCode);
         }
         else if (mParent is VCompuPhysToInternal)
         {
            if (((VCompuPhysToInternal)mParent).HasCompuScalesProgCodeChoice())
            {
               mOldProgCode = ((VCompuPhysToInternal)mParent).GetCompuScalesProgCodeChoice().GetAsProgCode();
            }

            mOldChoice = ((VCompuPhysToInternal)mParent).GetCompuScalesProgCodeChoice();
            ((VCompuPhysToInternal)mParent).SetCompuScalesProgCodeChoice(mNewProgCode);
         }
         else
         {
            // The parent is neither compu direction, so nothing is changed and the name and
            // comment are not rebuilt.
            return false;
         }

         InitializeComment();
         return true;
      }

      /// <summary>
      /// Writes back the whole choice read by Execute, be it a prog code, compu scales or null.
      /// </summary>
      public override bool Undo()
      {
         if (mParent is VCompuInternalToPhys)
         {
            ((VCompuInternalToPhys)mParent).SetCompuScalesProgCodeChoice(mOldChoice);
         }
         else if (mParent is VCompuPhysToInternal)
         {
            ((VCompuPhysToInternal)mParent).SetCompuScalesProgCodeChoice(mOldChoice);
         }
         else
         {
            return false;
         }
         return true;
      }

      public override void InitializeCommandName()
      {
         // The old side is checked first. No previous prog code with a non-null new one gives "New
         // CompuInternalToPhys's ProgCode", and an existing one replaced by null gives "Delete
         // ...".
         if (mOldProgCode == null)
         {
            CommandName = "New ";
         }
         else if (mNewProgCode == null)
         {
            CommandName = "Delete ";
         }
         else
         {
            CommandName = "Set ";
         }

         if (mParent is VCompuInternalToPhys)
         {
            CommandName += "CompuInternalToPhys's ProgCode";
         }
         else if (mParent is VCompuPhysToInternal)
         {
            CommandName += "CompuPhysToInternal's ProgCode";
         }
         else
         {
            CommandName += "ProgCode";
         }
      }

      public override void InitializeComment()
      {
         // The name is rebuilt here because it depends on mOldProgCode, which is only known once
         // Execute has run.
         InitializeCommandName();
         Comment = string.Empty;
      }
   }
}
