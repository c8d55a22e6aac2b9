/*
 * Swaps one positive response link in its parent collection for another as an undoable command.
 * Execute looks up the old link's index and stores the new link there. Undo looks up the new
 * link's index and restores the old one there. Both directions keep the collection's size and the
 * order of the other entries.
 */
using System;

using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetPosResponseLink : Vector.ODXStudio.Patterns.Command
   {
      private readonly VPosResponseLink mOldPosResponseLink;
      private readonly VPosResponseLink mNewPosResponseLink;
      private readonly VPosResponseLinkCollection mParent;

      public CmdSetPosResponseLink(VPosResponseLinkCollection iParent, VPosResponseLink iNewPosResponseLink, VPosResponseLink iOldPosResponseLink, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewPosResponseLink = iNewPosResponseLink;
         mOldPosResponseLink = iOldPosResponseLink;
         InitializeComment();
      }

      public override bool Execute()
      {
         // Either link being null makes the command a no-op that returns false.
         if (mOldPosResponseLink == null)
         {
            return false;
         }
         if (mNewPosResponseLink == null)
         {
            return false;
         }
         // A missing old link yields -1 and Execute returns false instead of adding the new link
         // anywhere.
         int lIndex = mParent.IndexOf(mOldPosResponseLink);
         if (lIndex < 0)
         {
            return false;
         }
         // Example: E,F,G with F replaced by H gives E,H,G, and Undo turns it back to E,F,G.
         mParent[lIndex] = mNewPosResponseLink;
         return true;
      }

      public override bool Undo()
      {
         if (mOldPosResponseLink == null)
         {
            return false;
         }
         if (mNewPosResponseLink == null)
         {
            return false;
         }
         // The slot is found by the new link, since that is what Execute left in place.
         int lIndex = mParent.IndexOf(mNewPosResponseLink);
         if (lIndex < 0)
         {
            return false;
         }
         mParent[lIndex] = mOldPosResponseLink;
         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Changing of PosResponseLink";
      }

      public override void InitializeComment()
      {
         // No descriptive text is built; Comment is always empty.
         Comment = String.Empty;
      }
   }
}
