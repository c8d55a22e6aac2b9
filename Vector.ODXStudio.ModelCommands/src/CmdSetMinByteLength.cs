/*
 * Changes the minimum length of a min-max length type as an undoable command. The value found at
 * Execute time is remembered so Undo can write it back.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetMinByteLength : Command
   {
      private readonly UInt32 mNewMinLength;
      private UInt32 mOldMinLength;
      private readonly VMinMaxLengthType mParent;

      public CmdSetMinByteLength(VMinMaxLengthType iParent, uint iNewMinLength, ModelCategory iImpacts)
         : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewMinLength = iNewMinLength;
         InitializeComment();
      }

      public override bool Execute()
      {
         if (mParent != null)
         {
            // The previous value is read here rather than in the constructor, so Undo restores
            // whatever was current when the command actually ran.
            mOldMinLength = mParent.GetMinLength();

            mParent.SetMinLength(mNewMinLength);
            return true;
         }
         return false;
      }

      public override bool Undo()
      {
         mParent.SetMinLength(mOldMinLength);
         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Setting of Diag Coded Types Min-Max-Length-Type's MinLength value";
      }

      /// <summary>
      /// When this is called from the constructor, mOldMinLength still holds its default 0. A new
      /// length of 5 therefore gives the text "0-&gt;5".
      /// </summary>
      public override void InitializeComment()
      {
         Comment = mOldMinLength + "->" + mNewMinLength;
      }
   }
}
