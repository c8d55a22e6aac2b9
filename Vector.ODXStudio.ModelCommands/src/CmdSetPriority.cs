/*
 * Undoable command that sets or clears a session description's priority. One constructor carries a
 * new value and the other marks the command as a removal. Execute records whether a priority was
 * present and what its value was, applies the change and rebuilds the texts. Undo uses those
 * records either to set the old value again or to reset it.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetPriority : Command
   {
      private uint mOldValue;
      private readonly uint mNewValue;
      /// <summary>
      /// True when the command was built with the constructor that takes no value, which means
      /// Execute resets the priority.
      /// </summary>
      private readonly bool mNewEmptyValue;
    
      private bool mOldEmptyValue;

      private readonly VSessionDesc mParent;

      public CmdSetPriority(VSessionDesc iParent, uint iNewValue, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewValue = iNewValue;
         mNewEmptyValue = false;
      }

      public CmdSetPriority(VSessionDesc iParent, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewEmptyValue = true;
      }

      public override bool Execute()
      {
         if (mParent == null)
         {
            return false;
         }

         // Presence and value are both captured, and Undo uses the value only when a priority
         // existed before.
         mOldEmptyValue = !mParent.HasPriority();
         mOldValue = mParent.GetPriority();
         if (!mNewEmptyValue)
         {
            mParent.SetPriority(mNewValue);
         }
         else
         {
            mParent.ResetPriority();
         }

         InitializeComment();
         return true;
      }
      
      public override bool Undo()
      {
         if (!mOldEmptyValue)
         {
            mParent.SetPriority(mOldValue);
         }
         else
         {
            mParent.ResetPriority();
         }

         return true;
      }
      
      public override void InitializeCommandName()
      {
         CommandName = "Setting of a Session Desc's Priority";
      }
      
      public override void InitializeComment()
      {
         // The absent side picks the label, and the old side is checked first. For example, old 3
         // and new 5 gives "Set Session Desc's Priority" with the comment "3 -> 5".
         if (mOldEmptyValue)
         {
            CommandName = "New";

            Comment = mNewValue.ToString();
         }
         else if (mNewEmptyValue)
         {
            CommandName = "Delete";

            Comment = mOldValue.ToString();
         }
         else
         {
            CommandName = "Set";

            Comment = mOldValue + " -> " + mNewValue;
         }

         CommandName += " Session Desc's Priority";
      }
   }
}
