/*
 * Undoable command that changes a comparam's standardisation level, which is read and written
 * through the Cptype accessors. Execute keeps the previous level for Undo, writes the new one and
 * rebuilds the comment. The comment shows both levels as display strings produced by the enum
 * mapper.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetStandardisationLevel: Command
   {
      /// <summary>
      /// Holds a value only after Execute; Undo writes it back exactly as it was read.
      /// </summary>
      private VBaseComparam.VStandardisationLevel mOldStandardisationLevel;
      private readonly VBaseComparam.VStandardisationLevel mNewStandardisationLevel;
      
      private readonly VBaseComparam mParent;

      public CmdSetStandardisationLevel(VBaseComparam iParent, VBaseComparam.VStandardisationLevel iNewStandardisationLevel, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewStandardisationLevel = iNewStandardisationLevel;
      }

      public override bool Execute()
      {
         if (mParent == null)
         {
            return false;
         }
         
         mOldStandardisationLevel = mParent.GetCptype();
         mParent.SetCptype(mNewStandardisationLevel);

         InitializeComment();
         return true;
      }
      
      public override bool Undo()
      {
         mParent.SetCptype(mOldStandardisationLevel);
         return true;
      }
      
      public override void InitializeCommandName()
      {
         CommandName = "Setting of CpType";
      }
      
      public override void InitializeComment()
      {
         // The shared VEnumMapper instance turns both levels into display strings, which are
         // joined as "old->new".
         Comment = VEnumMapper.Instance().GetStandardisationLevelStr(mOldStandardisationLevel) + "->" + VEnumMapper.Instance().GetStandardisationLevelStr(mNewStandardisationLevel);
      }
   }
}
