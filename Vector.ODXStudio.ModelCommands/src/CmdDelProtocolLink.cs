/*
 * Deletes one or more protocol links from a protocol link collection as an undoable command. A
 * single link or a caller-supplied list is held as one element list that Execute walks forward,
 * removing each VProtocolLink, and Undo walks backward, adding each back. Entries of any other
 * type are ignored in both directions.
 */
using System.Collections.Generic;

using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdDelProtocolLink : Vector.ODXStudio.Patterns.Command
   {
      /// <summary>
      /// Element list shared by Execute, Undo and InitializeComment; the first constructor builds
      /// it with one entry, the second keeps the caller's list reference.
      /// </summary>
      private readonly List<VOdxElement> mProtocolLinkList;
      private readonly VProtocolLinkCollection mProtocolLinkCollection;

      public CmdDelProtocolLink(VProtocolLinkCollection iProtocolLinkCollection, VProtocolLink iProtocolLink, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iProtocolLinkCollection, iImpacts)
      {
         mProtocolLinkCollection = iProtocolLinkCollection;
         mProtocolLinkList = new List<VOdxElement>();
         mProtocolLinkList.Add(iProtocolLink);
         InitializeComment();
      }

      public CmdDelProtocolLink(VProtocolLinkCollection iProtocolLinkCollection, List<VOdxElement> iProtocolLinkList, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iProtocolLinkCollection, iImpacts)
      {
         mProtocolLinkCollection = iProtocolLinkCollection;
         mProtocolLinkList = iProtocolLinkList;
         InitializeComment();
      }

      public override bool Execute()
      {
         if (mProtocolLinkCollection == null)
         {
            return false;
         }

         if (mProtocolLinkList == null)
         {
            return false;
         }

         // Each entry is cast with as, so null entries or non-VProtocolLink entries are silently
         // skipped rather than causing a failure.
         for(int n=0; n < mProtocolLinkList.Count; n++)
         {
            VProtocolLink lElement = mProtocolLinkList[n] as VProtocolLink;
            if (lElement != null)
            {
               mProtocolLinkCollection.Remove(lElement);
            }
         }

         return true;
      }

      public override bool Undo()
      {
         if (mProtocolLinkCollection == null)
         {
            return false;
         }

         if (mProtocolLinkList == null)
         {
            return false;
         }

         // Undo iterates from the last entry to the first and calls Add, so links go back through
         // the collection's Add rather than to saved indices.
         for (int n = mProtocolLinkList.Count - 1; n >= 0; n--)
         {
            VProtocolLink lElement = mProtocolLinkList[n] as VProtocolLink;
            if (lElement != null)
            {
               mProtocolLinkCollection.Add(lElement);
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
         // The same text is used for one or many links; an empty or null list leaves Comment
         // unchanged.
         if (mProtocolLinkList != null && mProtocolLinkList.Count > 0)
         {
            Comment  = "ProtocolLink(s)";
         }
      }
   }
}
