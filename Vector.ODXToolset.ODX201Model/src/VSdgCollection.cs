/*
 * Keeps an element's ordered SDG groups as a node in the model tree. Insert is reached through Add
 * and HandleTag; it makes this collection the group's physical parent and, in edit mode, registers
 * the group with the id-reference map. Remove and Clear unregister in edit mode before the list
 * changes, and each of these methods raises OnChanged. GetInternalXPath lets each group find its
 * path and its index among its siblings.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VSdgCollection : VOdxElement, IOdxElementCollection, IList<VSdg>
  {
    private List<VSdg> mCollection;
    public VSdgCollection( VOdxElement iParent )
      : base( iParent )
    {
      mCollection = new List<VSdg>();
      SetRootElement( iParent.GetRootElement() );
      SetOdxTag( VOdxTagEnum.OT_Sdgs );
    }

    public VSdgCollection( VSdgCollection iRhs, VOdxElement iParent )
      : base( iRhs, iParent )
    {
      mCollection = new List<VSdg>();

      SetRootElement( iParent.GetRootElement() );

      foreach( VSdg parameter in iRhs.mCollection )
      {
        // Each group is cloned with this collection as its parent, and the original order is kept.
        mCollection.Add( parameter.Clone( this ) );
      }
      SetRootElement( iParent.GetRootElement() );
    }

    public VSdgCollection Clone( VOdxElement iParent )
    {
      return new VSdgCollection( this, iParent );
    }

    public int Count()
    {
      return mCollection.Count;
    }

    public void Add( VSdg iElementToAdd )
    {
      Insert( Count(), iElementToAdd );
    }

    /// <summary>
    /// A null argument returns false and raises no event. Otherwise the map cleanup runs in edit
    /// mode, and OnChanged fires whether or not the group was found.
    /// </summary>
    public bool Remove( VSdg iElementToRemove )
    {
      if( iElementToRemove != null )
      {
        if( IsInEditMode )
        {
          iElementToRemove.Accept( new IdRefMapRemover( GetRootElement() ) );
        }
        bool returnValue = mCollection.Remove( iElementToRemove );
        OnChanged();
        return returnValue;
      }
      return false;
    }
    /// <summary>
    /// Unregisters by having the remover visit the whole collection, then empties the list and
    /// raises a single change event.
    /// </summary>
    public void Clear()
    {
      if( IsInEditMode )
      {
        Accept( new IdRefMapRemover( GetRootElement() ) );
      }
      mCollection.Clear();
      OnChanged();
    }

    public new IEnumerator<VSdg> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    public VSdg this[int iValue]
    {
      get { return mCollection[iValue]; }
      set { mCollection[iValue] = value; }
    }

    public VSdg Find( Predicate<VSdg> iPredicate )
    {
      return mCollection.Find( iPredicate );
    }

    public List<VSdg> FindAll( Predicate<VSdg> iPredicate )
    {
      return mCollection.FindAll( iPredicate );
    }
    public bool Contains(VSdg item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(Predicate<VSdg> predicate)
    {
      return mCollection.FindIndex(predicate);
    }

    public int FindIndex(int startIndex, Predicate<VSdg> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }

    public int FindIndex(int startIndex, int count, Predicate<VSdg> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }

    public void ForEach(Action<VSdg> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(VSdg item)
    {
      return mCollection.IndexOf(item);
    }

    public int IndexOf(VSdg item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    public int IndexOf(VSdg item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }

    /// <summary>
    /// Parenting and, in edit mode, registration happen before the insert, so the group is already
    /// linked to the tree when it enters the list. A null group throws at SetPhysicalParent.
    /// </summary>
    public void Insert(int index, VSdg item)
    {
      item.SetPhysicalParent( this );
      if( IsInEditMode )
      {
        InvokeIdRefMapAdderAndLinkResolver( item );
      }
      mCollection.Insert( index, item );
      OnChanged();
    }

    /// <summary>
    /// Goes through Remove. An out-of-range index throws from the list indexer before anything
    /// changes.
    /// </summary>
    public void RemoveAt( int index )
    {
      Remove( mCollection[ index ] );
    }

    public VOdxElementCollection GetAsOdxElementCollection()
    {
      VOdxElementCollection ret = new VOdxElementCollection();
      foreach( VSdg parameter in mCollection )
      {
        ret.Add( parameter );
      }
      return ret;
    }

    /// <summary>
    /// Returns the parent's path plus "/SDGS"; the index that the parent writes is not used.
    /// </summary>
    public override string GetXPath( VXPathType type )
    {
      string lStr = "";
      string index = "";
      lStr += GetPhysicalParent().GetInternalXPath( this, ref index, type );
      lStr = lStr + "/" + "SDGS";
      return lStr;
    }

    /// <summary>
    /// For ShortName paths and a qualified group, the index is a SHORT-NAME='…' predicate;
    /// otherwise it is the 1-based position among entries with the same XML tag. Example: with
    /// groups G1, G2 and G3 of one tag and G2 as the caller, G1 raises i to 2 and G2 breaks the
    /// loop, so index is "2". The return value is the parent's path plus the GetNameForXPATH
    /// segment.
    /// </summary>
    public override string GetInternalXPath( VOdxElement callerElement, ref string index, VXPathType type )
    {
      string lStr = "";
      lStr += GetPhysicalParent().GetInternalXPath( this, ref index, type );
      VQualified tmpQ = callerElement as VQualified;
      if( tmpQ != null && type == VXPathType.ShortName )
      {
        index = "SHORT-NAME='" + tmpQ.GetShortName() + "'";
      }
      else
      {
        int i = 1;
        foreach( VSdg elem in mCollection )
        {
          VOdxElement parameter = elem;
          if( parameter.GetXmlTag() == callerElement.GetXmlTag() )
          {
            if( parameter == callerElement )
            {
              break;
            }
            else
            {
              i++;
            }
          }
        }
        index = i.ToString();
      }
      lStr = lStr + "/" + GetNameForXPATH( callerElement );
      return lStr;
    }

    /// <summary>
    /// The segment is the mapper's name for the caller's ODX tag with "S" appended.
    /// </summary>
    private string GetNameForXPATH( VOdxElement callerElement )
    {
      string ret = VOdxTagEnumMapper.EnumToChar( callerElement.GetOdxTag() );
      ret = ret + "S";
      return ret;
    }

    public override void Accept( VOdxElementVisitor visitor )
    {
      visitor.VisitSdgCollection( this );
    }

    /// <summary>
    /// Only VSdg elements under OT_Sdg are added; anything else returns false.
    /// </summary>
    public override bool HandleTag( VOdxTagEnum iEnum, VOdxElement iElement )
    {
      VSdg lElement = iElement as VSdg;
      if( lElement == null ){ return false;}
      VOdxTagEnum lEnum = iEnum;
      switch( lEnum )
      {
        case VOdxTagEnum.OT_Sdg:
          Add( lElement ); break;
        default:
          return false;
      }

      return true;
    }

    public void CopyTo(VSdg[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }

    /// <summary>
    /// Explicit interface property that forwards to the Count method, because the public Count is a
    /// method rather than a property.
    /// </summary>
    int ICollection<VSdg>.Count
    {
      get { return Count(); }
    }

    public bool IsReadOnly
    {
      get { return false; }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }
  }
}
