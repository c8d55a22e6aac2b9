/*
 * Replaces one negative response link in its parent collection with another as an undoable
 * command. Execute finds the old link's position and writes the new link into that slot; Undo
 * finds the new link and writes the old one back. The position is looked up at call time in both
 * directions, so the element keeps its place in the collection.
 */
using System;

using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetNegResponseLink : Vector.ODXStudio.Patterns.Command
   {
      private readonly VNegResponseLink mOldNegResponseLink;
      private readonly VNegResponseLink mNewNegResponseLink;
      private readonly VNegResponseLinkCollection mParent;

      public CmdSetNegResponseLink(VNegResponseLinkCollection iParent, VNegResponseLink iNewNegResponseLink, VNegResponseLink iOldNegResponseLink, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewNegResponseLink = iNewNegResponseLink;
         mOldNegResponseLink = iOldNegResponseLink;
         InitializeComment();
      }

      public override bool Execute()
      {
         // Both links are required; a null on either side makes Execute and Undo return false.
         if (mOldNegResponseLink == null)
         {
            return false;
         }
         if (mNewNegResponseLink == null)
         {
            return false;
         }
         // Returns -1 when the old link is not in the collection, which aborts without change.
         int lIndex = mParent.IndexOf(mOldNegResponseLink);
         if (lIndex < 0)
         {
            return false;
         }
         // Worked example: links A,B,C with B replaced by D gives A,D,C; Undo then finds D at
         // index 1 and puts B back.
         mParent[lIndex] = mNewNegResponseLink;
         return true;
      }

      public override bool Undo()
      {
         if (mOldNegResponseLink == null)
         {
            return false;
         }
         if (mNewNegResponseLink == null)
         {
            return false;
         }
         // Undo searches for the new link, since that is what now occupies the slot after Execute.
         int lIndex = mParent.IndexOf(mNewNegResponseLink);
         if (lIndex < 0)
         {
            return false;
         }
         mParent[lIndex] = mOldNegResponseLink;
         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Changing of NegResponseLink";
      }

      public override void InitializeComment()
      {
         // The comment is always the empty string for this command.
         Comment = String.Empty;
      }
   }
}
