/*
 * Sets, creates or clears a datablock's target address offset as an undoable command. Execute
 * records the current offset, installs the new one (which may be null), and then builds the name
 * and comment from both. Undo installs the recorded offset again.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetTargetAddrOffset : Command
   {
      private VTargetAddrOffset mOldTargetAddrOffset;
      private readonly VTargetAddrOffset mNewTargetAddrOffset;
      private readonly VDatablock mParent;

      public CmdSetTargetAddrOffset(VDatablock iParent, VTargetAddrOffset iNewTargetAddrOffset, ModelCategory iImpacts)
         : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewTargetAddrOffset = iNewTargetAddrOffset;
      }

      public override bool Execute()
      {
         if (mParent == null) {
            return false;
         }

         mOldTargetAddrOffset = mParent.GetTargetAddrOffset();

         mParent.SetTargetAddrOffset(mNewTargetAddrOffset);
         
         InitializeComment();

         return true;
      }

      public override bool Undo()
      {
         mParent.SetTargetAddrOffset(mOldTargetAddrOffset);
         
         return true;
      }

      /// <summary>
      /// A missing old offset gives "New", a null new offset gives "Delete", and anything else
      /// gives "Set". When both are null, the old-offset check wins.
      /// </summary>
      public override void InitializeCommandName()
      {
         if (mOldTargetAddrOffset == null) {
            CommandName = "New ";
         }
         else if (mNewTargetAddrOffset == null) {
            CommandName = "Delete ";
         }
         else {
            CommandName = "Set ";
         }

         CommandName += "Datablock's Target Address Offset";
      }

      public override void InitializeComment()
      {
         InitializeCommandName();

         // Each offset is shown as its value and direction, e.g. a positive offset of 16 becomes
         // "16 (pos.)". Any other offset subtype gives an empty string.
         String oldCommentValue = String.Empty;
         if (mOldTargetAddrOffset != null) {
            if (mOldTargetAddrOffset is VPosOffset) {
               oldCommentValue = ((VPosOffset)(mOldTargetAddrOffset)).GetPositiveOffset() + " (pos.)";
            }
            else if (mOldTargetAddrOffset is VNegOffset) {
               oldCommentValue = ((VNegOffset)(mOldTargetAddrOffset)).GetNegativeOffset() + " (neg.)";
            }
         }

         String newCommentValue = String.Empty;
         if (mNewTargetAddrOffset != null) {
            if (mNewTargetAddrOffset is VPosOffset) {
               newCommentValue = ((VPosOffset)(mNewTargetAddrOffset)).GetPositiveOffset() + " (pos.)";
            }
            else if (mNewTargetAddrOffset is VNegOffset) {
               newCommentValue = ((VNegOffset)(mNewTargetAddrOffset)).GetNegativeOffset() + " (neg.)";
            }
         }

         // With both offsets present the comment reads "old -> new", e.g. "16 (pos.) -> 4 (neg.)".
         // With only one present, only that side is shown; with neither, the comment is left
         // unchanged.
         if (mOldTargetAddrOffset != null && mNewTargetAddrOffset != null) {
            Comment = oldCommentValue;
            Comment += " -> ";
            Comment += newCommentValue;
         }
         else if (mNewTargetAddrOffset != null) {
            Comment = newCommentValue;
         }
         else if (mOldTargetAddrOffset != null) {
            Comment = oldCommentValue;
         }
      }
   }
}
