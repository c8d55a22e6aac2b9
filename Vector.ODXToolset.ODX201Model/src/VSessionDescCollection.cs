/*
 * Keeps an ordered, editable list of VSessionDesc objects and is itself an ODX element tagged
 * OT_SessionDescs, usable through IList<VSessionDesc>. Add, Insert and the parse path in HandleTag
 * all go through Insert. Insert sets the description's physical parent and, in edit mode,
 * registers IDs and resolves links before the list changes. Remove, RemoveAt and Clear run an
 * IdRefMapRemover visitor in edit mode before entries go. Child descriptions obtain their XPath by
 * calling GetInternalXPath here, which first asks this collection's own parent and then appends
 * the child's segment and index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201Model;

namespace Vector.ODXToolset.ODX201Model
{
   [Serializable]
   public class VSessionDescCollection : VOdxElement, IOdxElementCollection, IList<VSessionDesc>
   {
      /// <summary>
      /// Order here is document order and defines the numeric XPath index of each description.
      /// </summary>
      private List<VSessionDesc> mCollection;

      public VSessionDescCollection( VOdxElement iParent )
         : base( iParent )
      {
         mCollection = new List<VSessionDesc>();
         SetRootElement( iParent.GetRootElement() );
         SetOdxTag( VOdxTagEnum.OT_SessionDescs );
      }
      /// <summary>
      /// Each description is cloned with this new collection as its parent, in source order, so
      /// positions and numeric indices are preserved.
      /// </summary>
      public VSessionDescCollection( VSessionDescCollection iRhs, VOdxElement iParent )
         : base( iRhs, iParent )
      {
         mCollection = new List<VSessionDesc>();
         SetRootElement( iParent.GetRootElement() );
         foreach( VSessionDesc lSessionDesc in iRhs.mCollection )
         {
            mCollection.Add( lSessionDesc.Clone( this ) );
         }
         SetRootElement( iParent.GetRootElement() );
      }
      public VSessionDescCollection Clone( VOdxElement iParent )
      {
         return new VSessionDescCollection( this, iParent );
      }
      #region LIST

      public int Count( )
      {
         return mCollection.Count;
      }

      /// <summary>
      /// Inserting at index Count() appends; for example, with 3 items the new one lands at index 3
      /// and gets Insert's full handling.
      /// </summary>
      public void Add( VSessionDesc iElementToAdd )
      {
         this.Insert( Count(), iElementToAdd );
      }

      /// <summary>
      /// A null argument returns false without notification. In edit mode the item's IDs are
      /// unmapped before removal, and OnChanged fires whether or not the item was present.
      /// </summary>
      public bool Remove( VSessionDesc iElementToRemove )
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
      /// In edit mode the remover walks this collection and all its descriptions before the list is
      /// emptied. OnChanged fires even when nothing was removed.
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

      public IEnumerator<VSessionDesc> GetEnumerator( )
      {
         return mCollection.GetEnumerator();
      }


      #endregion
      #region ACCESSORS

      /// <summary>
      /// The setter replaces the slot directly, without the parent assignment, edit-mode
      /// registration or OnChanged that Insert performs.
      /// </summary>
      public VSessionDesc this[int iValue]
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


      #region IList-INHERITANCE

      /// <summary>
      /// Returns the first match in list order, or null if nothing matches.
      /// </summary>
      public VSessionDesc Find( Predicate<VSessionDesc> iPredicate )
      {
         return mCollection.Find( iPredicate );
      }

      public List<VSessionDesc> FindAll( Predicate<VSessionDesc> iPredicate )
      {
         return mCollection.FindAll( iPredicate );
      }

      public Boolean Contains( VSessionDesc item )
      {
          return mCollection.Contains( item );
      }

      public Int32 FindIndex( Predicate<VSessionDesc> predicate )
      {
          return mCollection.FindIndex( predicate );
      }

      public Int32 FindIndex( Int32 startIndex, Predicate<VSessionDesc> predicate )
      {
          return mCollection.FindIndex( startIndex, predicate );
      }

      public Int32 FindIndex( Int32 startIndex, Int32 count, Predicate<VSessionDesc> predicate )
      {
          return mCollection.FindIndex( startIndex, count, predicate );
      }

      public void ForEach( Action<VSessionDesc> item )
      {
          mCollection.ForEach( item );
      }

      #region IList<VSessionDesc>-INHERITANCE

      public Int32 IndexOf( VSessionDesc item )
      {
          return mCollection.IndexOf( item );
      }

      public Int32 IndexOf( VSessionDesc item, Int32 index )
      {
          return mCollection.IndexOf( item, index );
      }

      public Int32 IndexOf( VSessionDesc item, Int32 index, Int32 count )
      {
          return mCollection.IndexOf( item, index, count );
      }

      /// <summary>
      /// The parent is set first, so edit-mode registration runs on an already attached
      /// description. List.Insert rejects an index outside 0..Count() only after these steps.
      /// </summary>
      public void Insert( Int32 index, VSessionDesc item )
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
      /// Goes through Remove after the index lookup, so edit-mode cleanup and OnChanged still
      /// apply. A bad index throws from the list indexer.
      /// </summary>
      public void RemoveAt( Int32 index )
      {
          Remove( mCollection[index] );
      }

      #endregion


      #endregion


      /// <summary>
      /// Builds a new VOdxElementCollection holding the same description objects; it does not track
      /// later changes to this list.
      /// </summary>
      public VOdxElementCollection GetAsOdxElementCollection()
      {
         VOdxElementCollection lOdxElementCollection = new VOdxElementCollection();
         foreach (VSessionDesc lSessionDesc in mCollection)
         {
            lOdxElementCollection.Add( lSessionDesc );
         }
        return lOdxElementCollection;
      }

      /// <summary>
      /// Appends "/SESSION-DESCS" to the path the parent reports for this collection. For example,
      /// "/P" becomes "/P/SESSION-DESCS". The parent's index output is ignored.
      /// </summary>
      public override string GetXPath( VXPathType type )
      {
         string lXPath = "";
         string lXPathIndex = "";

         lXPath += GetPhysicalParent().GetInternalXPath( this, ref lXPathIndex, type );

         lXPath = lXPath + "/SESSION-DESCS";
         return lXPath;
      }

      /// <summary>
      /// Resolves the parent's path first, then fills index for the calling description with a
      /// short-name predicate or a 1-based position among same-tag siblings.
      /// </summary>
      public override string GetInternalXPath( VOdxElement callerElement, ref string index, VXPathType type )
      {
        string lXPath = "";

        lXPath += GetPhysicalParent().GetInternalXPath( this, ref index, type );

        VQualified lCallerQualifiedElement = callerElement as VQualified;

        // The short-name form applies only when the caller is a VQualified and ShortName paths are
        // requested; otherwise the position is computed.
        if( lCallerQualifiedElement != null && type == VXPathType.ShortName )
        {
          index = "SHORT-NAME='" + lCallerQualifiedElement.GetShortName() + "'";
        }
        else
        {
          // Counts same-tag entries before the caller. If the caller is second among matching
          // descriptions, index is "2". A caller missing from the list gets 1 plus the number of
          // same-tag entries.
          int lIndex = 1;
          foreach( VSessionDesc lSessionDesc in mCollection )
          {
            VOdxElement lOdxElement = lSessionDesc;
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

        // The returned string holds only the element name; the index reaches the caller through
        // the ref parameter.
        lXPath = lXPath + "/" + GetNameForXPATH( callerElement );
        return lXPath;
      }

      /// <summary>
      /// Uses VOdxTagEnumMapper's text for the caller's tag with "S" appended.
      /// </summary>
      private string GetNameForXPATH( VOdxElement callerElement )
      {
          string lXPathElementName = VOdxTagEnumMapper.EnumToChar( callerElement.GetOdxTag() );
          lXPathElementName += "S";
          return lXPathElementName;
      }

      public override void Accept( VOdxElementVisitor visitor )
      {
         visitor.VisitSessionDescCollection( this );
      }

      /// <summary>
      /// Non-VSessionDesc elements return false regardless of tag, and only OT_SessionDesc adds.
      /// Adding goes through Add and so through Insert's edit-mode handling.
      /// </summary>
      public override bool HandleTag( VOdxTagEnum iEnum, VOdxElement iElement )
      {
         VSessionDesc lValueToBeAdded = iElement as VSessionDesc;
         if( lValueToBeAdded == null )
         {
            return false;
         }

         switch( iEnum )
         {
            case VOdxTagEnum.OT_SessionDesc:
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

      #region ICollection<VSessionDesc> Members


      public void CopyTo( VSessionDesc[] array, int arrayIndex )
      {
          mCollection.CopyTo( array, arrayIndex );
      }

      Int32 ICollection<VSessionDesc>.Count
      {
          get { return Count(); }
      }

      /// <summary>
      /// Always reported as writable, since the list methods above mutate mCollection.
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
