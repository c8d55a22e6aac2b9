/*
 * Holds an ordered list of row wrappers as one node of the ODX model tree and keeps the tree's
 * bookkeeping in step with changes to the list. Every add goes through Insert, which makes this
 * collection the wrapper's physical parent and, in edit mode, registers table rows with the
 * id-reference map. Remove and Clear unregister elements in edit mode before they change the list.
 * Add, Insert, Remove and Clear all raise OnChanged, and HandleTag brings parsed row and
 * row-reference children in through Add.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VRowWrapperCollection : VOdxElement, IOdxElementCollection, IList<IRowWrapper>
  {
    private List<IRowWrapper> mCollection;
    public VRowWrapperCollection( VOdxElement iParent )
      : base( iParent )
    {
      mCollection = new List<IRowWrapper>();
      SetRootElement( iParent.GetRootElement() );
      SetOdxTag( VOdxTagEnum.OT_RowWrappers );
    }

    /// <summary>
    /// Copy constructor: each wrapper is cloned with this collection as its parent.
    /// </summary>
    public VRowWrapperCollection( VRowWrapperCollection iRhs, VOdxElement iParent )
      : base( iRhs, iParent )
    {
      mCollection = new List<IRowWrapper>();

      SetRootElement( iParent.GetRootElement() );

      foreach( IRowWrapper wrapper in iRhs.mCollection )
      {
        mCollection.Add( wrapper.CloneRowWrapper( this ) );
      }
      SetRootElement( iParent.GetRootElement() );
    }

    public VRowWrapperCollection Clone( VOdxElement iParent )
    {
      return new VRowWrapperCollection( this, iParent );
    }

    public int Count()
    {
      return mCollection.Count;
    }

    public void Add( IRowWrapper iElementToAdd )
    {
      Insert( Count(), iElementToAdd );
    }

    /// <summary>
    /// A null argument returns false and raises no event. Otherwise, in edit mode and when the
    /// wrapper is a VOdxElement, its ids leave the root's id-reference map before the list removal.
    /// OnChanged fires even when the wrapper was not in the list and false is returned.
    /// </summary>
    public bool Remove( IRowWrapper iElementToRemove )
    {
      if( iElementToRemove != null )
      {
        VOdxElement baseElement = iElementToRemove as VOdxElement;
        if( baseElement != null && IsInEditMode )
        {
          baseElement.Accept( new IdRefMapRemover( GetRootElement() ) );
        }
        bool returnValue = mCollection.Remove( iElementToRemove );
        OnChanged();
        return returnValue;
      }
      return false;
    }
    /// <summary>
    /// In edit mode the remover visits this collection before the list is emptied, so the wrappers
    /// are still in the list when it runs.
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

    public new IEnumerator<IRowWrapper> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    public IRowWrapper this[int iValue]
    {
      get { return mCollection[iValue]; }
      set { mCollection[iValue] = value; }
    }

    public IRowWrapper Find( Predicate<IRowWrapper> iPredicate )
    {
      return mCollection.Find( iPredicate );
    }

    public List<IRowWrapper> FindAll( Predicate<IRowWrapper> iPredicate )
    {
      return mCollection.FindAll( iPredicate );
    }
    public bool Contains(IRowWrapper item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(Predicate<IRowWrapper> predicate)
    {
      return mCollection.FindIndex(predicate);
    }

    public int FindIndex(int startIndex, Predicate<IRowWrapper> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }

    public int FindIndex(int startIndex, int count, Predicate<IRowWrapper> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }

    public void ForEach(Action<IRowWrapper> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(IRowWrapper item)
    {
      return mCollection.IndexOf(item);
    }

    public int IndexOf(IRowWrapper item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    public int IndexOf(IRowWrapper item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }

    /// <summary>
    /// The cast throws InvalidCastException for a wrapper that is not a VOdxElement. Only wrappers
    /// that report IsTableRow go to the id-reference adder and link resolver, so a row reference
    /// added here gets a parent but is not registered. An index outside 0..Count makes List.Insert
    /// throw ArgumentOutOfRangeException.
    /// </summary>
    public void Insert(int index, IRowWrapper item)
    {
      ((VOdxElement)item).SetPhysicalParent( this );
      if( IsInEditMode && item.IsTableRow() )
      {
        InvokeIdRefMapAdderAndLinkResolver( item.GetAsTableRow() );
      }
      mCollection.Insert( index, item );
      OnChanged();
    }

    /// <summary>
    /// Goes through Remove, so the map cleanup and change event apply. An out-of-range index throws
    /// from the list indexer before anything changes.
    /// </summary>
    public void RemoveAt( int index )
    {
      Remove( mCollection[ index ] );
    }

    /// <summary>
    /// Builds a new untyped collection with the same wrappers in the same order.
    /// </summary>
    public VOdxElementCollection GetAsOdxElementCollection()
    {
      VOdxElementCollection ret = new VOdxElementCollection();
      foreach( IRowWrapper wrapper in mCollection )
      {
        ret.Add( ( VOdxElement )wrapper );
      }
      return ret;
    }

    /// <summary>
    /// The index that the parent writes is not used here; the path is the parent's path plus
    /// "/ROW-WRAPPERS".
    /// </summary>
    public override string GetXPath( VXPathType type )
    {
      string lStr = "";
      string index = "";
      lStr += GetPhysicalParent().GetInternalXPath( this, ref index, type );
      lStr = lStr + "/" + "ROW-WRAPPERS";
      return lStr;
    }

    /// <summary>
    /// A child calls this to get the path down to this level, and its own position is written into
    /// index. For ShortName paths and a qualified child, the index is a SHORT-NAME='…' predicate;
    /// otherwise it is the 1-based position among entries with the same XML tag. Example: with
    /// entries A (tag T), B (tag U) and C (tag T), and C as the caller, A raises i to 2, B is
    /// skipped and C breaks the loop, so index is "2". A caller that is not in the list gets 1 plus
    /// the count of entries with its tag.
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
        foreach( IRowWrapper elem in mCollection )
        {
          VOdxElement parameter = ( VOdxElement )elem;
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
      return lStr;
    }

    private string GetNameForXPATH( VOdxElement callerElement )
    {
      return "ROW-WRAPPER";
    }

    public override void Accept( VOdxElementVisitor visitor )
    {
      visitor.VisitRowWrapperCollection( this );
    }

    /// <summary>
    /// Elements that are not wrappers are rejected before the tag is checked. Table rows and
    /// table-row references both go through Add, and any other tag returns false.
    /// </summary>
    public override bool HandleTag( VOdxTagEnum iEnum, VOdxElement iElement )
    {
      IRowWrapper lElement = iElement as IRowWrapper;
      if( lElement == null ){ return false;}
      VOdxTagEnum lEnum = iEnum;
      switch( lEnum )
      {
        case VOdxTagEnum.OT_TableRow:
        case VOdxTagEnum.OT_TableRowRef:
          Add( lElement ); break;
        default:
          return false;
      }

      return true;
    }

    public void CopyTo(IRowWrapper[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }

    int ICollection<IRowWrapper>.Count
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
