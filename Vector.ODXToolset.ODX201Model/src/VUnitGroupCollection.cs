/*
 * Keeps the unit groups of an ODX element in a list and offers them through IList<VUnitGroup>.
 * Every addition, including Add and parsed child tags, passes through Insert, which sets the
 * collection as physical parent and, in edit mode, registers IDs and resolves links before
 * inserting. Remove and Clear undo that registration with an IdRefMapRemover in edit mode before
 * changing the list. GetXPath and GetInternalXPath extend the parent's path, either with
 * /UNIT-GROUPS or with a segment that names a member group by short name or by position.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
  public class VUnitGroupCollection : VOdxElement, IOdxElementCollection, IList<VUnitGroup>
	{
	  public VUnitGroupCollection(VOdxElement iParent) : base(iParent)
	  {
	    mCollection = new List<VUnitGroup>();
	    SetRootElement(iParent.GetRootElement());
	    SetOdxTag(VOdxTagEnum.OT_UnitGroups);
	  }

	  /// <summary>
	  /// Each group is cloned with this collection as parent. The root is set first, so the clones
	  /// hang under an element that already has it.
	  /// </summary>
	  public VUnitGroupCollection(VUnitGroupCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
	  {
	    mCollection = new List<VUnitGroup>();
	    SetRootElement(iParent.GetRootElement());
	    foreach(VUnitGroup element in iRhs.mCollection)
	    {
	    	mCollection.Add(element.Clone(this));
	    }
	    SetRootElement(iParent.GetRootElement());
	  }
    public VUnitGroupCollection Clone(VOdxElement iParent)
    {
      return new VUnitGroupCollection(this, iParent);
    }
    // operations required to be a collection
    public int Count()
	  {
	  	return mCollection.Count;
	  }
	  public void Add(VUnitGroup iElementToAdd)
	  {
	  	Insert(Count(),iElementToAdd);
	  }
	  /// <summary>
	  /// In edit mode the group's IDs and links are removed before the list removal, even if the
	  /// group turns out not to be in the list; OnChanged fires for any non-null argument.
	  /// </summary>
	  public bool Remove(VUnitGroup iElementToRemove)
	  {
	    if (iElementToRemove != null)
      {
        if (IsInEditMode)
        {
          VOdxElementVisitor lRemover = new IdRefMapRemover(GetRootElement());
          iElementToRemove.Accept(lRemover); // remove all IDs and OdxLinks
        }
        bool result = mCollection.Remove(iElementToRemove);
        OnChanged();
        return result;
      }
      return false;
	  }
	  /// <summary>
	  /// The remover visits the whole collection, so every contained group's IDs and links are
	  /// dropped before the list is emptied.
	  /// </summary>
	  public void Clear()
	  {
      if (IsInEditMode)
      {
        Accept(new IdRefMapRemover(GetRootElement()));   // remove all IDs and OdxLinks
      }
      mCollection.Clear();
	  	OnChanged();
	  }
	  public IEnumerator<VUnitGroup> GetEnumerator()
	  {
	    return mCollection.GetEnumerator();
	  }
	  public VUnitGroup this[int iValue]
	  {
	    get
	    {
        return mCollection[iValue];
	    }
	    // Assignment through the indexer bypasses parent setting, ID registration and OnChanged.
	    set
	    {
        mCollection[iValue] = value;
	    }
	  }
    public VUnitGroup Find(Predicate<VUnitGroup> iPredicate)
	  {
      return mCollection.Find(iPredicate);
	  }
    public List<VUnitGroup> FindAll(Predicate<VUnitGroup> iPredicate)
	  {
      return mCollection.FindAll(iPredicate);
	  }
    public bool Contains(VUnitGroup item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(Predicate<VUnitGroup> predicate)
    {
      return mCollection.FindIndex(predicate);
    }

    public int FindIndex(int startIndex, Predicate<VUnitGroup> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }

    public int FindIndex(int startIndex, int count, Predicate<VUnitGroup> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }

    public void ForEach(Action<VUnitGroup> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(VUnitGroup item)
    {
      return mCollection.IndexOf(item);
    }

    public int IndexOf(VUnitGroup item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    public int IndexOf(VUnitGroup item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }

    /// <summary>
    /// Any insertion point from 0 to Count is accepted, as for List.Insert. The parent and
    /// edit-mode registration are applied first, so a null group throws before the list changes.
    /// </summary>
    public void Insert(int index, VUnitGroup item)
    {
      item.SetPhysicalParent(this);
      if (IsInEditMode)
      {
        InvokeIdRefMapAdderAndLinkResolver(item);
      }
      mCollection.Insert(index, item);
      OnChanged();
    }

    /// <summary>
    /// Looks up the group and delegates to Remove, so edit-mode cleanup applies; an out-of-range
    /// index throws.
    /// </summary>
    public void RemoveAt(int index)
    {
      Remove(mCollection[index]);
    }

    // IOdxElementCollection functionality
	  public VOdxElementCollection GetAsOdxElementCollection()
	  {
	  	VOdxElementCollection lThisCollection = new VOdxElementCollection();
	    foreach (VUnitGroup lVUnitGroup in mCollection)
	    {
	    	lThisCollection.Add(lVUnitGroup);
	    }
	    return lThisCollection;
	  }
    // IOdxElementCollection functionality
    // VOdxElement interface
    public override string GetXPath(VXPathType type)
		{
		  string xPath = "";
      string index = "";
      xPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);
      return xPath += "/UNIT-GROUPS";
		}
		/// <summary>
		/// When a short-name path is requested and the caller is qualified, index becomes
		/// SHORT-NAME='name'. Otherwise the loop counts earlier groups with the caller's XML tag,
		/// starting from 1, so a caller that is the second such group gets "2".
		/// </summary>
		public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
		{
		  string xPath = "";
      xPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);
		  VQualified lQualified = callerElement as VQualified;
		  if ((lQualified != null) && (type == VXPathType.ShortName))
		  {
        index = "SHORT-NAME='" + lQualified.GetShortName() + "'";
		  }
		  else
		  {
		    Int32 counter = 1;
		    foreach (VUnitGroup iElement in mCollection)
		    {
			  	VOdxElement currentElement = iElement;
          if (currentElement.GetXmlTag() == callerElement.GetXmlTag())
          {
            if (currentElement == callerElement)
            {
              break;
            }
            ++counter;
          }
		    }
        index = counter.ToString();
		  }
      return xPath += "/" + GetNameForXPATH(callerElement);
		}
		/// <summary>
		/// Builds the segment name from the caller's tag text plus a trailing S.
		/// </summary>
		private String GetNameForXPATH(VOdxElement callerElement)
		{
      string xpathname = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
			xpathname += "S";
			return xpathname;
		}
    // VOdxElement interface
	  // IVisitable
    public override void Accept(VOdxElementVisitor visitor)
    {
		  visitor.VisitUnitGroupCollection(this);
    }
    /// <summary>
    /// Only VUnitGroup elements under the unit group tag are accepted, and they are added through
    /// Add.
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
		{
      VUnitGroup lElement = iElement as VUnitGroup;
	    if (lElement == null)
      {
        return false;
      }
      switch (iEnum)
			{
				case VOdxTagEnum.OT_UnitGroup:
          this.Add(lElement);
					break;
				default :
					return false;
			}
			return true;
		}
    /// Copies the UnitGroup to another array.
    public void CopyTo(VUnitGroup[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }
    int System.Collections.Generic.ICollection<VUnitGroup>.Count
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
		// IVisitable
    // data-members
    private List<VUnitGroup> mCollection;
    // data-members
	}
}
