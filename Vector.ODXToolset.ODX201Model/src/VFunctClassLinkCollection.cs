/*
 * Keeps the FUNCT-CLASS-REF link elements of one parent in an ordered list that is itself an ODX
 * element, so the parser, visitors, cloning and XPath building can treat it as one node. Children
 * arrive through HandleTag or Add and pass through Insert, which sets this collection as their
 * physical parent and, in edit mode, registers them and resolves their links. Remove, RemoveAt and
 * Clear unregister through an IdRefMapRemover before the list changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VFunctClassLinkCollection : VOdxElement, IOdxElementCollection, IList<VFunctClassLink>
  {
    #region Constructors and Copy-Constructor & Clone

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iParent">the parent of the collection.</param>
    public VFunctClassLinkCollection(VOdxElement iParent)
      : base(iParent)
    {
      // Starts empty and takes the parent's root, which Remove and Clear hand to the
      // IdRefMapRemover.
      mCollection = new List<VFunctClassLink>();
      SetRootElement(iParent.GetRootElement());
      SetOdxTag(VOdxTagEnum.OT_FunctClassRefs);
    }

    /// <summary>
    /// Copy-Constructor to clone a VFunctClassLinkCollection.
    /// </summary>
    public VFunctClassLinkCollection(VFunctClassLinkCollection iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mCollection = new List<VFunctClassLink>();
      SetRootElement(iParent.GetRootElement());
      foreach (VFunctClassLink functClassLinkToClone in iRhs.mCollection)
      {
        // Each link is cloned against this collection and placed directly in the list, so no
        // edit-mode registration or OnChanged happens for the clones. The root is set before
        // cloning starts.
        mCollection.Add(functClassLinkToClone.Clone(this));
      }
      SetRootElement(iParent.GetRootElement());
    }

    /// <summary>
    /// Triggers the Clone mechanism.
    /// </summary>
    public VFunctClassLinkCollection Clone(VOdxElement iParent)
    {
      VFunctClassLinkCollection clone = new VFunctClassLinkCollection(this, iParent);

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
    public void Add(VFunctClassLink iElementToAdd)
    {
      this.Insert(this.Count(), iElementToAdd);
    }

    /// <summary>
    /// Removes an element from the collection. 
    /// </summary>
    /// <returns> true if the element was removed, false if not successful</returns>
    public bool Remove(VFunctClassLink iElementToRemove)
    {
      if (iElementToRemove != null)
      {
        if (IsInEditMode)
        {
          iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
        }

        // List.Remove drops only the first matching entry. OnChanged is raised even when nothing
        // matched, and the returned bool tells the caller which case occurred.
        bool doneIt = mCollection.Remove(iElementToRemove);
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
        // The remover is run over the collection as a whole, via VisitFunctClassLinkCollection,
        // before the list is emptied.
        this.Accept(new IdRefMapRemover(GetRootElement()));
      }

      mCollection.Clear();
      OnChanged();
    }

    public IEnumerator<VFunctClassLink> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    public VFunctClassLink this[int iValue]
    {
      get { return mCollection[iValue]; }
      // Assigning by index bypasses Insert: the new link's parent is not changed, it is not
      // registered, and no OnChanged is raised.
      set { mCollection[iValue] = value; }
    }

    public VFunctClassLink Find(Predicate<VFunctClassLink> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    public List<VFunctClassLink> FindAll(Predicate<VFunctClassLink> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    public bool Contains(VFunctClassLink item) { return mCollection.Contains(item); }

    public int FindIndex(Predicate<VFunctClassLink> predicate) { return mCollection.FindIndex(predicate); }

    public int FindIndex(int startIndex, Predicate<VFunctClassLink> predicate) { return mCollection.FindIndex(startIndex, predicate); }

    public int FindIndex(int startIndex, int count, Predicate<VFunctClassLink> predicate) { return mCollection.FindIndex(startIndex, count, predicate); }

    public void ForEach(Action<VFunctClassLink> item) { mCollection.ForEach(item); }

    public int IndexOf(VFunctClassLink item) { return mCollection.IndexOf(item); }

    public int IndexOf(VFunctClassLink item, int index) { return mCollection.IndexOf(item, index); }

    public int IndexOf(VFunctClassLink item, int index, int count) { return mCollection.IndexOf(item, index, count); }


    public void Insert(int index, VFunctClassLink item)
    {
      // Parent and edit-mode registration happen before the link enters the list, and OnChanged
      // comes last, once the list already holds it.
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
      // Goes through Remove so the edit-mode unregistering and OnChanged also apply here.
      Remove(mCollection[index]);
    }
    #endregion IList

    // Note: This method works under the assumption that the caller is a collection of ODX elements.
    public VOdxElementCollection GetAsOdxElementCollection()
    {
      VOdxElementCollection odxElementCollection = new VOdxElementCollection();
      foreach (VFunctClassLink collectionElement in this.mCollection)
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
      // This collection's own path is the parent's path to it plus FUNCT-CLASS-REFS; the dummy
      // index is discarded.
      return str + "/FUNCT-CLASS-REFS";
    }

    public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
    {
      string xPATH = "";
      xPATH += GetPhysicalParent().GetInternalXPath(this, ref index, type);
      VQualified xPathCallerAsQualified;
      xPathCallerAsQualified = callerElement as VQualified;
      if (xPathCallerAsQualified != null && type == VXPathType.ShortName)
      {
        // For ShortName paths a qualified caller is named instead of numbered, e.g. SHORT-NAME='A'
        // for short name A.
        index = "SHORT-NAME='" + xPathCallerAsQualified.GetShortName() + "'";
      }
      else
      {
        // Numbering counts only elements whose XML tag matches the caller's, starting at 1. In
        // [L1, L2] with one tag, L2 gets 2, and a caller absent from the list gets 3.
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
      // The segment comes from the caller's ODX tag, not from this collection's own tag.
      string xPathName = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
      xPathName += "S"; // each Collection class needs the postfix S
      return xPathName;
    }
    #endregion XPATHs

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitFunctClassLinkCollection(this);
    }


    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    {
      VFunctClassLink child = iElement as VFunctClassLink;
      if (child == null)
      {
        return false;
      }

      switch (iEnum)
      {
        // Only a VFunctClassLink arriving as OT_FunctClassRef is added; anything else is refused
        // with false.
        case VOdxTagEnum.OT_FunctClassRef:
          Add(child);
          break;
        default:
          return false;
      }
      return true;
    }

    public void CopyTo(VFunctClassLink[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }

    int ICollection<VFunctClassLink>.Count { get { return Count(); } }

    public bool IsReadOnly { get { return false; } }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    private List<VFunctClassLink> mCollection;
  }
}
