/*
 * Sets the revision string on a ProgCode, an ODX link or a Library as an undoable command. The
 * constructor turns a null new revision into an empty string. Execute records the element's
 * current revision and writes the new one. Undo writes the recorded revision back. The comment
 * shows the old and new revisions once Execute has captured the old one.
 */
using System;

using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetRevision : Vector.ODXStudio.Patterns.Command
   {
      private string mOldRevision;
      private readonly string mNewRevision;
      private readonly VOdxElement mOdxElement;

      public CmdSetRevision(VOdxElement iOdxElement, String iNewRevision, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iOdxElement, iImpacts)
      {
         mOdxElement = iOdxElement;
         // Null and empty both become String.Empty, so the setter never receives null on Execute.
         mNewRevision = (!string.IsNullOrEmpty(iNewRevision)) ? iNewRevision : String.Empty;
      }

      public override bool Execute()
      {
         if (mOdxElement == null)
         {
            return false;
         }
         // The type tests run in order and the first match handles the element; any other type
         // returns false without recording an old value.
         if (mOdxElement is VProgCode)
         {
            mOldRevision = ((VProgCode)mOdxElement).GetRevision();
            ((VProgCode)mOdxElement).SetRevision(mNewRevision);
         }
         else if (mOdxElement is VOdxlink)
         {
            mOldRevision = ((VOdxlink)mOdxElement).GetRevision();
            ((VOdxlink)mOdxElement).SetRevision(mNewRevision);
         }
         else if (mOdxElement is VLibrary)
         {
             mOldRevision = ((VLibrary)mOdxElement).GetRevision();
             ((VLibrary)mOdxElement).SetRevision(mNewRevision);
         }
         else
         {
            return false;
         }
         InitializeComment();
         return true;
      }

      public override bool Undo()
      {
         if (mOdxElement == null)
         {
            return false;
         }
         if (mOdxElement is VProgCode)
         {
            ((VProgCode)mOdxElement).SetRevision(mOldRevision);
         }
         else if (mOdxElement is VOdxlink)
         {
            ((VOdxlink)mOdxElement).SetRevision(mOldRevision);
         }
         else if (mOdxElement is VLibrary)
         {
             ((VLibrary)mOdxElement).SetRevision(mOldRevision);
         }
         else
         {
            return false;
         }
         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Setting of ProgCode's Revision";
      }

      public override void InitializeComment()
      {
         Comment = String.Empty;
         // Empty sides are left out, for example old "2" and new "" yield "2 -> ".
         if (!string.IsNullOrEmpty(mOldRevision))
         {
            Comment += mOldRevision;
         }
         Comment += " -> ";
         if (!string.IsNullOrEmpty(mNewRevision))
         {
            Comment += mNewRevision;
         }
      }
   }
}
