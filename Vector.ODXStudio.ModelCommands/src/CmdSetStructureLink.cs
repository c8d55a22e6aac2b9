/*
 * Undoable command that replaces the structure link of a case or a default case. Execute
 * dispatches on the parent's runtime type and keeps the previous link for Undo. For any other
 * parent type, both Execute and Undo return false. The name and comment are fixed, so they are set
 * in the constructor and never rebuilt.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetStructureLink : Command
   {
      /// <summary>
      /// Filled by Execute; if Undo runs without a prior Execute, it writes back the default null.
      /// </summary>
      private VStructureLink mOldStructureLink;
      private readonly VStructureLink mNewStructureLink;
      private readonly VQualified mParent;

      public CmdSetStructureLink(VQualified iParent, VStructureLink iNewStructureLink, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewStructureLink = iNewStructureLink;

         InitializeComment();
      }

      public override bool Execute()
      {
         if (mParent is VCase)
         {
            // VCase is tested before VDefaultCase, so an object that matches both types takes this
            // branch.
            mOldStructureLink = ((VCase)mParent).GetStructureLink();
            ((VCase)mParent).SetStructureLink(mNewStructureLink);
         }
         else if (mParent is VDefaultCase)
         {
            mOldStructureLink = ((VDefaultCase)mParent).GetStructureLink();
            ((VDefaultCase)mParent).SetStructureLink(mNewStructureLink);
         }
         else
         {
            return false;
         }

         return true;
      }


      public override bool Undo()
      {
         if (mParent is VCase)
         {
            ((VCase)mParent).SetStructureLink(mOldStructureLink);
         }
         else if (mParent is VDefaultCase)
         {
            ((VDefaultCase)mParent).SetStructureLink(mOldStructureLink);
         }
         else
         {
            return false;
         }

         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Setting of referenced Structure";
      }


      public override void InitializeComment()
      {
         Comment = string.Empty;
      }
   }
}
