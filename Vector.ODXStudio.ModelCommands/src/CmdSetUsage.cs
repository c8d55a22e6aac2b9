/*
 * Undoable command that changes a comparam's usage through the Cpusage accessors. Execute keeps
 * the previous usage, writes the new one and rebuilds the comment. Undo writes the kept usage
 * back.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetUsage : Command
   {
      private VBaseComparam.VUsage mOldUsage;
      private readonly VBaseComparam.VUsage mNewUsage;
      
      private readonly VBaseComparam mParent;

      public CmdSetUsage(VBaseComparam iParent, VBaseComparam.VUsage iNewUsage, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewUsage = iNewUsage;
      }

      public override bool Execute()
      {
         if (mParent == null)
         {
            return false;
         }
         
         // Captured before the write, because Undo restores exactly this enum value.
         mOldUsage = mParent.GetCpusage();
         mParent.SetCpusage(mNewUsage);

         InitializeComment();
         return true;
      }
      
      public override bool Undo()
      {
         mParent.SetCpusage(mOldUsage);
         return true;
      }
      
      public override void InitializeCommandName()
      {
         CommandName = "Setting of Usage";
      }
      
      public override void InitializeComment()
      {
         // Both usages are turned into display strings by the shared VEnumMapper instance, giving
         // "old->new".
         Comment = VEnumMapper.Instance().GetUsageStr(mOldUsage) + "->" + VEnumMapper.Instance().GetUsageStr(mNewUsage);
      }
   }
}
