/*
 * Holds an ordered list of scale constraints as a node of the ODX model tree. Insert is reached
 * through Add and through the parser via HandleTag; it makes this collection the constraint's
 * physical parent and, in edit mode, registers the constraint with the id-reference map. Remove
 * and Clear unregister in edit mode first, and each insert, remove or clear raises OnChanged.
 * Children get their XPath by calling GetInternalXPath here, which extends the parent's path with
 * a segment named after the child's tag and reports the child's index.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VScaleConstrCollection : VOdxElement, IOdxElementCollection, IList<VScaleConstr>
  {
    private List<VScaleConstr> mCollection;
    public VScaleConstrCollection( VOdxElement iParent )
      : base( iParent )
    {
      mCollection = new List<VScaleConstr>();
      SetRootElement( iParent.GetRootElement() );
      SetOdxTag( VOdxTagEnum.OT_ScaleConstrs );
    }

    public VScaleConstrCollection( VScaleConstrCollection iRhs, VOdxElement iParent )
      : base( iRhs, iParent )
    {
      mCollection = new List<VScaleConstr>();

      SetRootElement( iParent.GetRootElement() );

      foreach( VScaleConstr parameter in iRhs.mCollection )
      {
        // Each constraint is cloned with this collection as its parent, and the original order is
        // kept.
        mCollection.Add( parameter.Clone( this ) );
      }
      SetRootElement( iParent.GetRootElement() );
    }

    public VScaleConstrCollection Clone( VOdxElement iParent )
    {
      return new VScaleConstrCollection( this, iParent );
    }

    public int Count()
    {
      return mCollection.Count;
    }

    public void Add( VScaleConstr iElementToAdd )
    {
      Insert( Count(), iElementToAdd );
    }

    /// <summary>
    /// A null argument returns false and raises no event. In edit mode the constraint's ids leave
    /// the root's id-reference map before the list removal. OnChanged fires even if the constraint
    /// was not in the list.
    /// </summary>
    public bool Remove( VScaleConstr iElementToRemove )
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
    /// The remover visits the collection while the constraints are still in the list; after that
    /// the list is emptied and one change event is raised.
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

    public new IEnumerator<VScaleConstr> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    public VScaleConstr this[int iValue]
    {
      get { return mCollection[iValue]; }
      set { mCollection[iValue] = value; }
    }

    public VScaleConstr Find( Predicate<VScaleConstr> iPredicate )
    {
      return mCollection.Find( iPredicate );
    }

    public List<VScaleConstr> FindAll( Predicate<VScaleConstr> iPredicate )
    {
      return mCollection.FindAll( iPredicate );
    }
    public bool Contains(VScaleConstr item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(Predicate<VScaleConstr> predicate)
    {
      return mCollection.FindIndex(predicate);
    }

    public int FindIndex(int startIndex, Predicate<VScaleConstr> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }

    public int FindIndex(int startIndex, int count, Predicate<VScaleConstr> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }

    public void ForEach(Action<VScaleConstr> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(VScaleConstr item)
    {
      return mCollection.IndexOf(item);
    }

    public int IndexOf(VScaleConstr item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    public int IndexOf(VScaleConstr item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }

    /// <summary>
    /// In edit mode every constraint is registered, whatever its kind. A null item throws
    /// NullReferenceException at SetPhysicalParent, before the list is touched.
    /// </summary>
    public void Insert(int index, VScaleConstr item)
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
    /// Delegates to Remove so that cleanup runs. An out-of-range index throws before anything
    /// changes.
    /// </summary>
    public void RemoveAt( int index )
    {
      Remove( mCollection[ index ] );
    }

    public VOdxElementCollection GetAsOdxElementCollection()
    {
      VOdxElementCollection ret = new VOdxElementCollection();
      foreach( VScaleConstr parameter in mCollection )
      {
        ret.Add( parameter );
      }
      return ret;
    }

    /// <summary>
    /// Returns the parent's path plus "/SCALE-CONSTRS"; the index that the parent writes is
    /// discarded.
    /// </summary>
    public override string GetXPath( VXPathType type )
    {
      string lStr = "";
      string index = "";
      lStr += GetPhysicalParent().GetInternalXPath( this, ref index, type );
      lStr = lStr + "/" + "SCALE-CONSTRS";
      return lStr;
    }

    /// <summary>
    /// Writes the caller's position into index and returns the parent's path plus a segment named
    /// by GetNameForXPATH. For ShortName paths and a qualified child, the index is a SHORT-NAME='…'
    /// predicate; otherwise it is the 1-based position among entries with the same XML tag.
    /// Example: with three constraints of one tag and the third as the caller, i goes 1, 2, 3 and
    /// index is "3".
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
        foreach( VScaleConstr elem in mCollection )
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
    /// Maps the caller's ODX tag through VOdxTagEnumMapper and appends "S", so the segment depends
    /// on the caller's tag, not on this collection's.
    /// </summary>
    private string GetNameForXPATH( VOdxElement callerElement )
    {
      string ret = VOdxTagEnumMapper.EnumToChar( callerElement.GetOdxTag() );
      ret = ret + "S";
      return ret;
    }

    public override void Accept( VOdxElementVisitor visitor )
    {
      visitor.VisitScaleConstrCollection( this );
    }

    /// <summary>
    /// Anything that is not a VScaleConstr is rejected before the tag is checked, and only
    /// OT_ScaleConstr is accepted.
    /// </summary>
    public override bool HandleTag( VOdxTagEnum iEnum, VOdxElement iElement )
    {
      VScaleConstr lElement = iElement as VScaleConstr;
      if( lElement == null ){ return false;}
      VOdxTagEnum lEnum = iEnum;
      switch( lEnum )
      {
        case VOdxTagEnum.OT_ScaleConstr:
          Add( lElement ); break;
        default:
          return false;
      }

      return true;
    }

    public void CopyTo(VScaleConstr[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }

    int ICollection<VScaleConstr>.Count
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
