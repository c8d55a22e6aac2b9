/*
 * Deletes one or more library links from a library link collection as an undoable command. The two
 * constructors normalise a single link or a caller-supplied list into one element list, which
 * Execute and Undo both walk. Execute removes every entry that is a VLibraryLink and Undo adds
 * those entries back. The comment text is fixed from the list size at construction.
 */
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdDelLibraryLink : Vector.ODXStudio.Patterns.Command
   {
      /// <summary>
      /// Typed as VOdxElement so a mixed list can be passed in; entries that are not VLibraryLink
      /// are skipped by both Execute and Undo.
      /// </summary>
      private readonly List<VOdxElement> mLibraryLinkList;
      private readonly VLibraryLinkCollection mLibraryLinkCollection;

      public CmdDelLibraryLink(VLibraryLinkCollection iLibraryLinkCollection, VLibraryLink iLibraryLink, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iLibraryLinkCollection, iImpacts)
      {
         mLibraryLinkCollection = iLibraryLinkCollection;
         mLibraryLinkList = new List<VOdxElement>();
         // Wrapping the single link in a list lets Execute, Undo and InitializeComment share one
         // code path for both constructors.
         mLibraryLinkList.Add(iLibraryLink);
         InitializeComment();
      }

      public CmdDelLibraryLink(VLibraryLinkCollection iLibraryLinkCollection, List<VOdxElement> iLibraryLinkList, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iLibraryLinkCollection, iImpacts)
      {
         mLibraryLinkCollection = iLibraryLinkCollection;
         // The caller's list reference is kept, not copied, so later changes to that list change
         // what Execute and Undo act on.
         mLibraryLinkList = iLibraryLinkList;
         InitializeComment();
      }

      public override bool Execute()
      {
         if (mLibraryLinkCollection == null)
         {
            return false;
         }

         if (mLibraryLinkList == null)
         {
            return false;
         }

         // Entries are removed in list order; a null entry or one of another type fails the
         // as-cast and is skipped.
         for(int n=0; n < mLibraryLinkList.Count; n++)
         {
            VLibraryLink lElement = mLibraryLinkList[n] as VLibraryLink;
            if (lElement != null)
            {
               mLibraryLinkCollection.Remove(lElement);
            }
         }

         return true;
      }

      public override bool Undo()
      {
         if (mLibraryLinkCollection == null)
         {
            return false;
         }

         if (mLibraryLinkList == null)
         {
            return false;
         }

         // Re-adding walks the list backwards, from the last index down to 0, and uses Add on the
         // collection rather than inserting at any stored position.
         for (int n = mLibraryLinkList.Count - 1; n >= 0; n--)
         {
            VLibraryLink lElement = mLibraryLinkList[n] as VLibraryLink;
            if (lElement != null)
            {
               mLibraryLinkCollection.Add(lElement);
            }
         }

         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Delete";
      }

      public override void InitializeComment()
      {
         // A null or empty list leaves Comment unset; one entry gives the singular text and two or
         // more give the plural.
         if (mLibraryLinkList != null && mLibraryLinkList.Count > 0)
         {
             if (mLibraryLinkList.Count == 1)
             {
                 Comment = "Library Link";
             }
             else
             {
                 Comment = "Library Links";
             }
         }
      }
   }
}
