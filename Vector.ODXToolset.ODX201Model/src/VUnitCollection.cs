/*
 * Holds a list of units as an ODX element and exposes it as IList<VUnit>. Insertion goes through
 * Insert, which makes the collection the unit's physical parent and, in edit mode, registers its
 * IDs and resolves links before the unit joins the list. Removal goes through Remove, which in
 * edit mode first strips IDs and links with an IdRefMapRemover. The XPath methods extend the
 * parent's path and identify a unit either by its short name or by its position among siblings
 * with the same tag.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
  public class VUnitCollection : VOdxElement, IOdxElementCollection, IList<VUnit>
	{
	  public VUnitCollection(VOdxElement iParent) : base(iParent)
	  {
	    mCollection = new List<VUnit>();
	    SetRootElement(iParent.GetRootElement());
	    SetOdxTag(VOdxTagEnum.OT_Units);
	  }

	  /// <summary>
	  /// The root element is set before the loop, so units cloned with this collection as parent
	  /// are attached to an element that already knows its root.
	  /// </summary>
	  public VUnitCollection(VUnitCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
	  {
	    mCollection = new List<VUnit>();
	    SetRootElement(iParent.GetRootElement());
	    foreach(VUnit element in iRhs.mCollection)
	    {
	    	mCollection.Add(element.Clone(this));
	    }
	    SetRootElement(iParent.GetRootElement());
	  }
    public VUnitCollection Clone(VOdxElement iParent)
    {
      return new VUnitCollection(this, iParent);
    }
    // operations required to be a collection
    public int Count()
	  {
	  	return mCollection.Count;
	  }
	  /// <summary>
	  /// Appends through Insert, so parent assignment and edit-mode registration also happen on
	  /// Add.
	  /// </summary>
	  public void Add(VUnit iElementToAdd)
	  {
	  	Insert(Count(),iElementToAdd);
	  }
	  /// <summary>
	  /// A null argument returns false without raising OnChanged; otherwise OnChanged runs even
	  /// when the unit was not in the list.
	  /// </summary>
	  public bool Remove(VUnit iElementToRemove)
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
	  public void Clear()
	  {
      if (IsInEditMode)
      {
        Accept(new IdRefMapRemover(GetRootElement()));   // remove all IDs and OdxLinks
      }
      mCollection.Clear();
	  	OnChanged();
	  }
	  public IEnumerator<VUnit> GetEnumerator()
	  {
	    return mCollection.GetEnumerator();
	  }
	  /// <summary>
	  /// The setter writes the slot directly; unlike Insert, it does not set the physical parent,
	  /// register IDs or call OnChanged.
	  /// </summary>
	  public VUnit this[int iValue]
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
    public VUnit Find(Predicate<VUnit> iPredicate)
	  {
      return mCollection.Find(iPredicate);
	  }
    public List<VUnit> FindAll(Predicate<VUnit> iPredicate)
	  {
      return mCollection.FindAll(iPredicate);
	  }
    public bool Contains(VUnit item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(Predicate<VUnit> predicate)
    {
      return mCollection.FindIndex(predicate);
    }

    public int FindIndex(int startIndex, Predicate<VUnit> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }

    public int FindIndex(int startIndex, int count, Predicate<VUnit> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }

    public void ForEach(Action<VUnit> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(VUnit item)
    {
      return mCollection.IndexOf(item);
    }

    public int IndexOf(VUnit item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    public int IndexOf(VUnit item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }

    /// <summary>
    /// The parent is set and, in edit mode, IDs are registered before the unit is inserted; a null
    /// item throws at SetPhysicalParent before the list is touched.
    /// </summary>
    public void Insert(int index, VUnit item)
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
    /// Goes through Remove so that edit-mode cleanup still runs; an index outside the list throws
    /// from the list indexer.
    /// </summary>
    public void RemoveAt(int index)
    {
      Remove(mCollection[index]);
    }

    // IOdxElementCollection functionality
	  public VOdxElementCollection GetAsOdxElementCollection()
	  {
	  	VOdxElementCollection lThisCollection = new VOdxElementCollection();
	    foreach (VUnit lVUnit in mCollection)
	    {
	    	lThisCollection.Add(lVUnit);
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
      return xPath += "/UNITS";
		}
		/// <summary>
		/// For a short-name path with a qualified caller, index becomes SHORT-NAME='name'.
		/// Otherwise it is the caller's 1-based position among units with the same XML tag: the
		/// third such unit gives "3", and a caller not in the list gets one past the last match.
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
		    foreach (VUnit iElement in mCollection)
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
		  visitor.VisitUnitCollection(this);
    }
    /// <summary>
    /// Elements that are not units are rejected before the tag is checked; an accepted unit goes
    /// through Add and therefore through Insert.
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
		{
      VUnit lElement = iElement as VUnit;
	    if (lElement == null)
      {
        return false;
      }
      switch (iEnum)
			{
				case VOdxTagEnum.OT_Unit:
          this.Add(lElement);
					break;
				default :
					return false;
			}
			return true;
		}
    /// Copies the Unit to another array.
    public void CopyTo(VUnit[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }
    int System.Collections.Generic.ICollection<VUnit>.Count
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
    private List<VUnit> mCollection;
    // data-members
	}
}
