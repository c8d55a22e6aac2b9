/*
 * Holds an ordered, editable list of VSession objects and is itself an ODX element tagged
 * OT_Sessions, exposed through IList<VSession>. Add, Insert and HandleTag all go through Insert.
 * Insert sets the session's physical parent and, in edit mode, registers IDs and resolves links
 * before storing the session. Remove, RemoveAt and Clear mirror this by running an IdRefMapRemover
 * visitor in edit mode before dropping entries. GetXPath and GetInternalXPath build paths upward:
 * a child asks this collection for its segment, this collection first asks its own parent, then
 * appends the child's element name and returns a position or short-name index through the ref
 * parameter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201Model;

namespace Vector.ODXToolset.ODX201Model
{
   [Serializable]
   public class VSessionCollection : VOdxElement, IOdxElementCollection, IList<VSession>
   {
      /// <summary>
      /// List order is the document order of the sessions, and GetInternalXPath's numeric indices
      /// are derived from it.
      /// </summary>
      private List<VSession> mCollection;

      public VSessionCollection( VOdxElement iParent )
         : base( iParent )
      {
         mCollection = new List<VSession>();
         SetRootElement( iParent.GetRootElement() );
         SetOdxTag( VOdxTagEnum.OT_Sessions );
      }
      /// <summary>
      /// Clones every session with this new collection as its parent, keeping the source order, so
      /// numeric XPath indices match the source.
      /// </summary>
      public VSessionCollection( VSessionCollection iRhs, VOdxElement iParent )
         : base( iRhs, iParent )
      {
         mCollection = new List<VSession>();
         SetRootElement( iParent.GetRootElement() );
         foreach( VSession lSession in iRhs.mCollection )
         {
            mCollection.Add( lSession.Clone( this ) );
         }
         SetRootElement( iParent.GetRootElement() );
      }
      public VSessionCollection Clone( VOdxElement iParent )
      {
         return new VSessionCollection( this, iParent );
      }
      #region LIST

      /// <summary>
      /// Count is a method here; the ICollection&lt;VSession&gt;.Count property further down
      /// forwards to it.
      /// </summary>
      public int Count( )
      {
         return mCollection.Count;
      }

      /// <summary>
      /// Appending means inserting at index Count(). For example, with 2 items the new one goes to
      /// index 2 and receives the same parent, edit-mode and OnChanged handling as Insert.
      /// </summary>
      public void Add( VSession iElementToAdd )
      {
         this.Insert( Count(), iElementToAdd );
      }

      /// <summary>
      /// A null argument returns false with no change notification. Otherwise, in edit mode the
      /// session's IDs are removed from the root's maps before it leaves the list. OnChanged fires
      /// even when the session was not in the list and success is false.
      /// </summary>
      public bool Remove( VSession iElementToRemove )
      {
         if( iElementToRemove != null )
         {
            if( IsInEditMode )
            {
               iElementToRemove.Accept( new IdRefMapRemover( GetRootElement() ) );
            }

            bool success = mCollection.Remove( iElementToRemove );
            OnChanged();
            return success;
         }
         return false;
      }

      /// <summary>
      /// In edit mode the remover visits the whole collection, so every contained session's IDs are
      /// unmapped before the list is emptied. OnChanged fires even if the list was already empty.
      /// </summary>
      public void Clear( )
      {
         if( IsInEditMode )
         {
            this.Accept( new IdRefMapRemover( GetRootElement() ) );
         }

         mCollection.Clear();
         OnChanged();
      }

      public IEnumerator<VSession> GetEnumerator( )
      {
         return mCollection.GetEnumerator();
      }


      #endregion
      #region ACCESSORS

      /// <summary>
      /// The setter writes the slot directly. It does not set the parent, do edit-mode registration
      /// or raise OnChanged the way Insert does.
      /// </summary>
      public VSession this[int iValue]
      {
         get
         {
            return mCollection[iValue];

         }
         set
         {
            mCollection[iValue] = value;
         }
      }
      #endregion

      /// <summary>
      /// Returns the first matching session in list order, or null when none matches.
      /// </summary>
      public VSession Find( Predicate<VSession> iPredicate )
      {
         return mCollection.Find( iPredicate );
      }

      public List<VSession> FindAll( Predicate<VSession> iPredicate )
      {
         return mCollection.FindAll( iPredicate );
      }

      #region IList-INHERITANCE

      public Boolean Contains( VSession item )
      {
          return mCollection.Contains( item );
      }

      public Int32 FindIndex( Predicate<VSession> predicate )
      {
          return mCollection.FindIndex( predicate );
      }

      public Int32 FindIndex( Int32 startIndex, Predicate<VSession> predicate )
      {
          return mCollection.FindIndex( startIndex, predicate );
      }

      public Int32 FindIndex( Int32 startIndex, Int32 count, Predicate<VSession> predicate )
      {
          return mCollection.FindIndex( startIndex, count, predicate );
      }

      public void ForEach( Action<VSession> item )
      {
          mCollection.ForEach( item );
      }

      #region IList<VSession>-INHERITANCE

      public Int32 IndexOf( VSession item )
      {
          return mCollection.IndexOf( item );
      }

      public Int32 IndexOf( VSession item, Int32 index )
      {
          return mCollection.IndexOf( item, index );
      }

      public Int32 IndexOf( VSession item, Int32 index, Int32 count )
      {
          return mCollection.IndexOf( item, index, count );
      }

      /// <summary>
      /// The parent is set before edit-mode registration, so the registration sees the session
      /// already attached here. List.Insert throws for an index outside 0..Count(), and that check
      /// comes after the two steps above.
      /// </summary>
      public void Insert( Int32 index, VSession item )
      {
        item.SetPhysicalParent(this);
        if(IsInEditMode)
        {
         InvokeIdRefMapAdderAndLinkResolver( item );
        }

         mCollection.Insert( index, item );
        OnChanged();
      }

      /// <summary>
      /// Looks up the item and routes it through Remove, so edit-mode cleanup and OnChanged apply.
      /// An invalid index throws from the list indexer.
      /// </summary>
      public void RemoveAt( Int32 index )
      {
          Remove( mCollection[index] );
      }

      #endregion


      #endregion


      /// <summary>
      /// Returns a new VOdxElementCollection snapshot. Later changes to this list do not affect it.
      /// </summary>
      public VOdxElementCollection GetAsOdxElementCollection()
      {
         VOdxElementCollection lOdxElementCollection = new VOdxElementCollection();
         foreach (VSession lSession in mCollection)
         {
            lOdxElementCollection.Add( lSession );
         }
        return lOdxElementCollection;
      }

      /// <summary>
      /// The collection's own path is the parent's path for it plus "/SESSIONS". For example, a
      /// parent path "/P" gives "/P/SESSIONS". The index the parent writes into lXPathIndex is not
      /// used.
      /// </summary>
      public override string GetXPath( VXPathType type )
      {
         string lXPath = "";
         string lXPathIndex = "";

         lXPath += GetPhysicalParent().GetInternalXPath( this, ref lXPathIndex, type );

         lXPath = lXPath + "/SESSIONS";
         return lXPath;
      }

      /// <summary>
      /// Called by a child session building its own XPath. It resolves the parent's path first,
      /// then sets index either to a short-name predicate or to the 1-based position of the caller
      /// among sessions with the same XML tag.
      /// </summary>
      public override string GetInternalXPath( VOdxElement callerElement, ref string index, VXPathType type )
      {
        string lXPath = "";

        lXPath += GetPhysicalParent().GetInternalXPath( this, ref index, type );

        VQualified lCallerQualifiedElement = callerElement as VQualified;

        if( lCallerQualifiedElement != null && type == VXPathType.ShortName )
        {
          // Only qualified callers get a short-name predicate, such as SHORT-NAME='name'. Any
          // other caller, or another XPath type, falls through to the numeric position.
          index = "SHORT-NAME='" + lCallerQualifiedElement.GetShortName() + "'";
        }
        else
        {
          // Counts the earlier same-tag siblings. If the caller is third of three matching
          // sessions, index becomes "3". If the caller is not in the list, the loop ends at 1 plus
          // the number of same-tag sessions.
          int lIndex = 1;
          foreach( VSession lSession in mCollection )
          {
            VOdxElement lOdxElement = lSession;
            if( lOdxElement.GetXmlTag() == callerElement.GetXmlTag() )
            {
              if( lOdxElement == callerElement )
              {
                break;
              }
              else
              {
                lIndex++;
              }
            }
          }
          index = lIndex.ToString();
        }

        // Only the element name is appended to the path; the index travels back through the ref
        // parameter for the caller to place.
        lXPath = lXPath + "/" + GetNameForXPATH( callerElement );
        return lXPath;
      }

      /// <summary>
      /// The name segment is the caller's tag text from VOdxTagEnumMapper with "S" appended.
      /// </summary>
      private string GetNameForXPATH( VOdxElement callerElement )
      {
          string lXPathElementName = VOdxTagEnumMapper.EnumToChar( callerElement.GetOdxTag() );
          lXPathElementName += "S";
          return lXPathElementName;
      }

      public override void Accept( VOdxElementVisitor visitor )
      {
         visitor.VisitSessionCollection( this );
      }

      /// <summary>
      /// Elements that are not VSession are rejected before the tag is examined, and only
      /// OT_Session adds to the list. Adding goes through Add, so edit-mode handling applies during
      /// parsing too.
      /// </summary>
      public override bool HandleTag( VOdxTagEnum iEnum, VOdxElement iElement )
      {
         VSession lValueToBeAdded = iElement as VSession;
         if( lValueToBeAdded == null )
         {
            return false;
         }

         switch( iEnum )
         {
            case VOdxTagEnum.OT_Session:
            {
               Add( lValueToBeAdded );
               break;
            }
            default:
            {
               return false;
            }

         }
         return true;
      }

      #region ICollection<VSession> Members


      public void CopyTo( VSession[] array, int arrayIndex )
      {
          mCollection.CopyTo( array, arrayIndex );
      }

      Int32 ICollection<VSession>.Count
      {
          get { return Count(); }
      }

      /// <summary>
      /// Always writable, since every list operation above mutates mCollection.
      /// </summary>
      public bool IsReadOnly
      {
          get { return false; }
      }

      IEnumerator IEnumerable.GetEnumerator( )
      {
          return mCollection.GetEnumerator();
      }

      #endregion

   }
}
