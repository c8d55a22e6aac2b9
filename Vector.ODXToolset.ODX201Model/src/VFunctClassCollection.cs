/*
 * Keeps the FUNCT-CLASS children of one parent in an ordered list while itself acting as an ODX
 * element that can be parsed into, visited, cloned and located by XPath. HandleTag and Add both
 * end in Insert, the one place where a child is given this collection as physical parent and, in
 * edit mode, registered in the root's id and link maps. Remove and Clear unregister through an
 * IdRefMapRemover before elements leave the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VFunctClassCollection : VOdxElement, IOdxElementCollection, IList<VFunctClass>
  {
    #region Constructors and Copy-Constructor & Clone

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iParent">the parent of the collection.</param>
    public VFunctClassCollection(VOdxElement iParent)
      : base(iParent)
    {
      mCollection = new List<VFunctClass>();
      SetRootElement(iParent.GetRootElement());
      SetOdxTag(VOdxTagEnum.OT_FunctClasss);
    }

    /// <summary>
    /// Copy-Constructor to clone a VFunctClassCollection.
    /// </summary>
    public VFunctClassCollection(VFunctClassCollection iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mCollection = new List<VFunctClass>();
      SetRootElement(iParent.GetRootElement());
      // Clones are created with this collection as parent and added straight to the list, so
      // Insert's registration and OnChanged do not run for them; the root is already set when they
      // are cloned.
      foreach (VFunctClass functClassToClone in iRhs.mCollection)
      {
        mCollection.Add(functClassToClone.Clone(this));
      }
      SetRootElement(iParent.GetRootElement());
    }

    /// <summary>
    /// Triggers the Clone mechanism.
    /// </summary>
    public VFunctClassCollection Clone(VOdxElement iParent)
    {
      VFunctClassCollection clone = new VFunctClassCollection(this, iParent);

      return clone;
    }

    #endregion

    #region IList

    /// <summary>
    /// Returns the number of elements in the collection
    /// </summary>
    public int Count()
    {
      return mCollection.Count;
    }

    /// Adds an element
    public void Add(VFunctClass iElementToAdd)
    {
      this.Insert(this.Count(), iElementToAdd);
    }

    /// <summary>
    /// Removes an element from the collection. 
    /// </summary>
    /// <returns> true if the element was removed, false if not successful</returns>
    public bool Remove(VFunctClass iElementToRemove)
    {
      if (iElementToRemove != null)
      {
        if (IsInEditMode)
        {
          // In edit mode the element is unregistered from the root's maps first, even if it turns
          // out not to be in this list.
          iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
        }

        bool doneIt = mCollection.Remove(iElementToRemove);
        // OnChanged fires even when List.Remove found nothing; a null argument returns false
        // before any of this.
        OnChanged();
        return doneIt;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Clears the collection
    /// </summary>
    public void Clear()
    {
      if (IsInEditMode)
      {
        // The remover visits the whole collection, dispatched through VisitFunctClassCollection,
        // before the list is emptied.
        this.Accept(new IdRefMapRemover(GetRootElement()));
      }

      mCollection.Clear();
      OnChanged();
    }

    public IEnumerator<VFunctClass> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    public VFunctClass this[int iValue]
    {
      get { return mCollection[iValue]; }
      // The setter writes the slot directly, without setting the parent, registering in edit mode
      // or raising OnChanged.
      set { mCollection[iValue] = value; }
    }

    public VFunctClass Find(Predicate<VFunctClass> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    public List<VFunctClass> FindAll(Predicate<VFunctClass> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    public bool Contains(VFunctClass item) { return mCollection.Contains(item); }

    public int FindIndex(Predicate<VFunctClass> predicate) { return mCollection.FindIndex(predicate); }

    public int FindIndex(int startIndex, Predicate<VFunctClass> predicate) { return mCollection.FindIndex(startIndex, predicate); }

    public int FindIndex(int startIndex, int count, Predicate<VFunctClass> predicate) { return mCollection.FindIndex(startIndex, count, predicate); }

    public void ForEach(Action<VFunctClass> item) { mCollection.ForEach(item); }

    public int IndexOf(VFunctClass item) { return mCollection.IndexOf(item); }

    public int IndexOf(VFunctClass item, int index) { return mCollection.IndexOf(item, index); }

    public int IndexOf(VFunctClass item, int index, int count) { return mCollection.IndexOf(item, index, count); }


    public void Insert(int index, VFunctClass item)
    {
      // A null item throws here, before anything is registered or inserted.
      item.SetPhysicalParent(this);

      if (IsInEditMode)
      {
        InvokeIdRefMapAdderAndLinkResolver(item);
      }

      this.mCollection.Insert(index, item);
      this.OnChanged();
    }
    public void RemoveAt(int index)
    {
      // An out-of-range index throws from the List indexer before Remove can unregister anything.
      Remove(mCollection[index]);
    }
    #endregion IList

    // Note: This method works under the assumption that the caller is a collection of ODX elements.
    public VOdxElementCollection GetAsOdxElementCollection()
    {
      // A new collection holding the same element references in list order; later changes to this
      // list do not reach it.
      VOdxElementCollection odxElementCollection = new VOdxElementCollection();
      foreach (VFunctClass collectionElement in this.mCollection)
      {
        odxElementCollection.Add(collectionElement);
      }
      return odxElementCollection;
    }

    #region XPATHs
    public override string GetXPath(VXPathType type)
    {
      string str = "";
      string dummyIndex = "";
      str += GetPhysicalParent().GetInternalXPath(this, ref dummyIndex, type);
      return str + "/FUNCT-CLASSS";
    }

    public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
    {
      string xPATH = "";
      // The index the parent writes through the ref parameter is overwritten below with the
      // caller's own position in this collection.
      xPATH += GetPhysicalParent().GetInternalXPath(this, ref index, type);
      VQualified xPathCallerAsQualified;
      xPathCallerAsQualified = callerElement as VQualified;
      if (xPathCallerAsQualified != null && type == VXPathType.ShortName)
      {
        index = "SHORT-NAME='" + xPathCallerAsQualified.GetShortName() + "'";
      }
      else
      {
        // Without a short-name match, the index is the caller's 1-based position among elements
        // sharing its XML tag. For [A, B, C] with one tag, C gives 3, and a caller not in the list
        // gives 4.
        int counter = 1;
        foreach (VOdxElement element in mCollection)
        {
          if (element.GetXmlTag() == callerElement.GetXmlTag())
          {
            if (element == callerElement) break;
            else ++counter;
          }
        }
        index = counter.ToString();
      }
      return xPATH + "/" + GetNameForXPATH(callerElement);
    }

    private string GetNameForXPATH(VOdxElement callerElement)
    {
      string xPathName = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
      xPathName += "S"; // each Collection class needs the postfix S
      return xPathName;
    }
    #endregion XPATHs

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitFunctClassCollection(this);
    }


    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    {
      // Any other element type or tag returns false and adds nothing.
      VFunctClass child = iElement as VFunctClass;
      if (child == null)
      {
        return false;
      }

      switch (iEnum)
      {
        case VOdxTagEnum.OT_FunctClass:
          Add(child);
          break;
        default:
          return false;
      }
      return true;
    }

    public void CopyTo(VFunctClass[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }

    int ICollection<VFunctClass>.Count { get { return Count(); } }

    public bool IsReadOnly { get { return false; } }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    private List<VFunctClass> mCollection;
  }
}
