/*
 * Swaps one physical segment in a segment collection for another as an undoable command, with both
 * segments supplied by the caller. Execute finds the old segment's index and writes the new one
 * into that slot. Undo looks up the new segment and puts the old one back there, so the item keeps
 * its position in the collection.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetPhysSegment : Command
   {
      private readonly VPhysSegment mOldPhysSegment;
      private readonly VPhysSegment mNewPhysSegment;
      private readonly VPhysSegmentCollection mParent;

      public CmdSetPhysSegment(VPhysSegmentCollection iParent, VPhysSegment iNewPhysSegment, VPhysSegment iOldPhysSegment, ModelCategory iImpacts)
         : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewPhysSegment = iNewPhysSegment;
         mOldPhysSegment = iOldPhysSegment;
         InitializeComment();
      }

      public override bool Execute()
      {
         if (mOldPhysSegment == null)
         {
            return false;
         }

         if (mNewPhysSegment == null)
         {
            return false;
         }

         // A negative index means the old segment is not in the collection, so the command reports
         // failure without changing anything.
         int index = mParent.IndexOf(mOldPhysSegment);

         if (index < 0)
         {
            return false;
         }

         mParent[index] = mNewPhysSegment;

         return true;
      }

      public override bool Undo()
      {
         if (mOldPhysSegment == null)
         {
            return false;
         }

         if (mNewPhysSegment == null)
         {
            return false;
         }

         // Undo searches for the new segment, so it only succeeds while that instance is still
         // somewhere in the collection.
         int index = mParent.IndexOf(mNewPhysSegment);

         if (index < 0)
         {
            return false;
         }

         mParent[index] = mOldPhysSegment;
         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Changing of Physical Segment";
      }

      public override void InitializeComment()
      {
         Comment = String.Empty;
      }
   }
}
