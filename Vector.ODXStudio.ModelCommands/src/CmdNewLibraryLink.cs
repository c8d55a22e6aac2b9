/*
 * Adds a single library link to a library link collection as an undoable command. Execute adds the
 * stored link and Undo removes that same link again. The comment is taken once at construction
 * from the short name the link refers to, when one can be resolved.
 */
using System;
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdNewLibraryLink : Vector.ODXStudio.Patterns.Command
   {
      private readonly VLibraryLink mLibraryLink;
      private readonly VLibraryLinkCollection mLibraryLinkCollection;

      public CmdNewLibraryLink(VLibraryLinkCollection iLibraryLinkCollection, VLibraryLink iLibraryLink, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iLibraryLinkCollection, iImpacts)
      {
         mLibraryLinkCollection = iLibraryLinkCollection;
         mLibraryLink = iLibraryLink;
         InitializeComment();
      }

      public override bool Execute()
      {
         if (mLibraryLinkCollection == null)
         {
            return false;
         }
         // Both the collection and the link must be set; either null makes Execute and Undo return
         // false without changing anything.
         if (mLibraryLink == null)
         {
            return false;
         }
         mLibraryLinkCollection.Add(mLibraryLink);
         return true;
      }

      public override bool Undo()
      {
         if (mLibraryLinkCollection == null)
         {
            return false;
         }
         if (mLibraryLink == null)
         {
            return false;
         }
         mLibraryLinkCollection.Remove(mLibraryLink);
         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Adding a Link to a Library";
      }

      public override void InitializeComment()
      {
         // Comment starts empty so it stays empty when the link is null, has no link, or its link
         // has no SNREF form.
         Comment = String.Empty;
         // The three conditions are checked in order so GetLink and GetAsSnref are only called
         // once the earlier ones are known to be non-null.
         if (mLibraryLink != null && mLibraryLink.HasLink() && mLibraryLink.GetLink().GetAsSnref() != null)
         {
                 Comment = mLibraryLink.GetLink().GetAsSnref().GetShortName();
         }
      }
   }
}
