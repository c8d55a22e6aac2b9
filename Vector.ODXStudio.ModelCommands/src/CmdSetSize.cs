/*
 * Sets the size of a size-defined physical segment as an undoable command. The size found at
 * Execute time is kept for Undo and for the comment.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetSize : Command
   {
      private uint mOldSize;
      private readonly uint mNewSize;
      private readonly VSizedefPhysSegment mParent;

      public CmdSetSize(VSizedefPhysSegment iParent, uint iNewSize, ModelCategory iImpacts) : 
         base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewSize = iNewSize;
      }

      public override bool Execute()
      {
         mOldSize = mParent.GetSize();

         mParent.SetSize(mNewSize);
         // Built after the change so the comment shows the real old size, e.g. "16->32".
         InitializeComment();
         return true;
      }

      public override bool Undo()
      {
         mParent.SetSize(mOldSize);
         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Setting of a Physical Segment's Size";
      }

      public override void InitializeComment()
      {
         Comment = mOldSize + "->" + mNewSize;
      }
   }
}
