/*
 * Sets or removes a flashdata's size length as an undoable command. One constructor supplies a new
 * value, and the other requests removal. Execute records whether a value existed and what it was,
 * then sets or resets it. Undo uses the same record to restore the prior state, including having
 * no value at all.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetSizeLength : Command
   {
      private uint mOldValue;
      private readonly uint mNewValue;
      private readonly bool mNewEmptyValue;
      private bool mOldEmptyValue;
      private readonly VFlashdata mParent;

      public CmdSetSizeLength(VFlashdata iParent, uint iNewSizeLength, ModelCategory iImpacts) 
         : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewValue = iNewSizeLength;
         mNewEmptyValue = false;
      }
	   
      /// <summary>
      /// Removal constructor: mNewValue stays 0, and only the flag drives Execute.
      /// </summary>
      public CmdSetSizeLength(VFlashdata iParent, ModelCategory iImpacts) 
         : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewEmptyValue = true;
      }

      public override bool Execute()
      {
         if (mParent == null) {
            return false;
         }
         
         mOldEmptyValue = !mParent.HasSizeLength();
         // Read even when no value is present. In that case mOldEmptyValue makes Undo reset
         // instead of writing this value back.
         mOldValue = mParent.GetSizeLength();
         
         if (!mNewEmptyValue) {
            mParent.SetSizeLength(mNewValue);
         }
         else {
            mParent.ResetSizeLength();
         }

         InitializeComment();

         return true;
      }

      public override bool Undo()
      {
         if (!mOldEmptyValue) {
            mParent.SetSizeLength(mOldValue);
         }
         else {
            mParent.ResetSizeLength();
         }

         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Setting of a Flashdata's Size Length";
      }

      /// <summary>
      /// Also overrides the command name. No old value gives "New" with the new value, removal
      /// gives "Delete" with the old value, and otherwise the name is "Set" with "old -&gt; new".
      /// </summary>
      public override void InitializeComment()
      {
         
         if (mOldEmptyValue)
         {
            CommandName = "New";
            Comment = mNewValue.ToString();
         }
         else if (mNewEmptyValue)
         {
            CommandName = "Delete";
            Comment = mOldValue.ToString();
         } else
         {
            CommandName = "Set";
            Comment = mOldValue + " -> " + mNewValue;
         }
         CommandName += " Flashdata's Size Length";
      }
   }
}
