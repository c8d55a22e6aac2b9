/*
 * Undoable command that sets, replaces or removes a table's struct label, with null meaning no
 * label. Execute keeps the previous label, writes the new one and rebuilds the name and comment.
 * Undo writes the kept label back.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetStructLabel : Command
   {
      private string mOldStructLabel;
      private readonly string mNewStructLabel;
      private readonly VTable mParent;

      public CmdSetStructLabel(VTable iParent, string iNewStructLabel, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewStructLabel = iNewStructLabel;
      }
      
      public override bool Execute()
      {
         if (mParent == null)
         {
            return false;
         }
         
         // Captured before writing so that Undo can restore the label, including a null one.
         mOldStructLabel = mParent.GetStructLabel();
         mParent.SetStructLabel(mNewStructLabel);

         InitializeComment();
         return true;
      }
      
      public override bool Undo()
      {
         mParent.SetStructLabel(mOldStructLabel);
         return true;
      }
      
      public override void InitializeCommandName()
      {
         // A null old label gives "New Table's '...' StructLabel", a null new label gives "Delete
         // ...", and anything else gives "Set ...".
         if (mOldStructLabel == null)
         {
            CommandName = "New";
         }
         else if (mNewStructLabel == null)
         {
            CommandName = "Delete";
         }
         else
         {
            CommandName = "Set";
         }

         CommandName += " Table's '" + ModelHelpers.GetLongShortName(mParent) + "' StructLabel";
      }
      
      public override void InitializeComment()
      {
         InitializeCommandName();
         // The comment follows the same cases as the name: only the new label, only the old one,
         // or for example "A->B".
         if (mOldStructLabel == null)
         {
            Comment = mNewStructLabel;
         }
         else if (mNewStructLabel == null)
         {
            Comment = mOldStructLabel;
         }
         else
         {
            Comment = mOldStructLabel + "->" + mNewStructLabel;
         }
      }
   }
}
