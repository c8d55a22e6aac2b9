/*
 * Holds the ordered list of communication relations under a COMM-RELATIONS element and exposes it
 * as an IList while keeping the model's bookkeeping in step. Add and HandleTag both go through
 * Insert. Insert sets the item's physical parent and, in edit mode, registers its ids and resolves
 * links before placing it. Remove, RemoveAt and Clear run an id-map remover in edit mode before
 * items leave the list, and each of these changes ends with OnChanged. The collection also builds
 * XPath segments for its children, either by short name or by 1-based position.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model {

  [Serializable]
  public class VCommRelationCollection : VOdxElement, IOdxElementCollection, IList<VCommRelation>
  {

    public VCommRelationCollection(VOdxElement iParent)
      : base(iParent)
    {
      mCollection = new List<VCommRelation>();
      SetRootElement(iParent.GetRootElement());
      SetOdxTag(VOdxTagEnum.OT_CommRelations);
    }

    /// <summary>
    /// Deep copy: each relation is cloned with this collection as its parent, so the copy and the
    /// source share no items.
    /// </summary>
    public VCommRelationCollection(VCommRelationCollection iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mCollection = new List<VCommRelation>();
      SetRootElement(iParent.GetRootElement());
      //Copy the complete VCommRelation list
      foreach (VCommRelation commRelation in iRhs.mCollection)
      {
        mCollection.Add(commRelation.Clone(this));
      }
      SetRootElement(iParent.GetRootElement());
    }

    public VCommRelationCollection Clone(VOdxElement iParent)
    {
      return new VCommRelationCollection(this, iParent );
    }

    public int Count()
    {
      return mCollection.Count;
    }

    /// <summary>
    /// Appending is an insert at the end, so parent assignment and edit-mode registration happen in
    /// one place.
    /// </summary>
    public void Add(VCommRelation iElementToAdd)
    {
      Insert(Count(), iElementToAdd);
    }
    /// <summary>
    /// A null item returns false without raising OnChanged. For a non-null item, OnChanged fires
    /// even if the item was not in the list; the return value tells whether it was found.
    /// </summary>
    public bool Remove(VCommRelation iElementToRemove)
    {
      if (iElementToRemove != null)
      {
        if (IsInEditMode) 
        {
          iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
        }
        bool result = mCollection.Remove(iElementToRemove);
        OnChanged();
        return result;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// In edit mode the remover is applied to the whole collection while it still holds its items.
    /// Once the list is emptied, they are no longer reachable through it.
    /// </summary>
    public void Clear()
    {
      if (IsInEditMode) 
      {
        Accept(new IdRefMapRemover(GetRootElement()));
      }
      mCollection.Clear();
      OnChanged();
    }

    public IEnumerator<VCommRelation> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }
    public VCommRelation this[int iValue]
    {
      get { return mCollection[iValue]; }
      set { mCollection[iValue] = value; }
    }

    public VCommRelation Find(Predicate<VCommRelation> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    public List<VCommRelation> FindAll(Predicate<VCommRelation> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    // From ICollection
    public Boolean Contains(VCommRelation item)
    {
      return mCollection.Contains(item);
    }
    public int FindIndex(Predicate<VCommRelation> predicate)
    {
      return mCollection.FindIndex(predicate);
    }
    public int FindIndex(int startIndex, Predicate<VCommRelation> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }
    public int FindIndex(int startIndex, int count, Predicate<VCommRelation> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }
    public void ForEach(Action<VCommRelation> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(VCommRelation item)
    {
      return mCollection.IndexOf(item);
    }
    public int IndexOf(VCommRelation item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    public int IndexOf(VCommRelation item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }
    /// <summary>
    /// The parent is set before registration, so the item already sits in the tree when its ids are
    /// added and links resolved. The index must lie within 0..Count, or List.Insert throws.
    /// </summary>
    public void Insert(int index, VCommRelation item)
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
    /// Goes through Remove so edit-mode unregistration also applies here. An index outside the list
    /// throws from the list indexer.
    /// </summary>
    public void RemoveAt(int index)
    {
      Remove(mCollection[index]);
    }

    public VOdxElementCollection GetAsOdxElementCollection()
    {
      VOdxElementCollection result = new VOdxElementCollection();
      foreach (VOdxElement childOdxElement in mCollection)
      {
        result.Add(childOdxElement);
      }
      return result;
    }

    /// <summary>
    /// Asks the parent for this collection's own path, passing a scratch index that is not used
    /// afterwards, then appends the fixed COMM-RELATIONS segment.
    /// </summary>
    public override String GetXPath(VXPathType type) 
    {
      String result = "";
      String temp = "";
      result += GetPhysicalParent().GetInternalXPath(this, ref temp, type);
      return (result + "/COMM-RELATIONS");
    }

    /// <summary>
    /// A child calls this to build its path; the parent part is fetched first, then index is
    /// overwritten. In ShortName mode with a qualified child, index becomes a SHORT-NAME predicate.
    /// Otherwise it is the 1-based position among items with the same XML tag: with three items of
    /// one tag, the third gives "3". If the caller is not in the list, the result is the count of
    /// same-tag items plus one.
    /// </summary>
    public override String GetInternalXPath(VOdxElement callerElement,
      ref String index, VXPathType type) 
    {
      String result = "";
      result += GetPhysicalParent().GetInternalXPath(this, ref index, type);
      VQualified q = callerElement as VQualified;
      if (q != null && type == VXPathType.ShortName) 
      {
        index = "SHORT-NAME='" + q.GetShortName() + "'";
      }
      else
      {
        Int32 ind = 1;
        foreach (VOdxElement child in mCollection) 
        {
          if (child.GetXmlTag() == callerElement.GetXmlTag()) 
          {
            if (child == callerElement)
            {
              break;
            }
            ind++;
          }
        }
        index = ind.ToString();
      }
      return (result + "/" + GetNameForXPATH(callerElement));
    }

    /// <summary>
    /// The segment name is the mapped tag text with "S" appended.
    /// </summary>
    private String GetNameForXPATH(VOdxElement callerElement) 
    {
      String result = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
      result += "S";
      return result;
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitCommRelationCollection(this);
    }

    /// <summary>
    /// The type check comes before the tag check, so a non-relation element returns false whatever
    /// its tag.
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iEnum,
      VOdxElement iElement)
    {
      VCommRelation child = iElement as VCommRelation;
      if (child == null)
      {
        return false;
      }
      VOdxTagEnum tag = iEnum;
      switch (tag)
      {
      case VOdxTagEnum.OT_CommRelation:
        this.Add(child);
        break;
      default:
        return false;
      }
      return true;
    }
    // Implementation of the ICollection Interface 
    // From ICollection
    public void CopyTo(VCommRelation[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }

    // From ICollection
    int ICollection<VCommRelation>.Count
    {
      get 
      {
        return Count();
      }
    }

    // From ICollection
    public Boolean IsReadOnly
    {
      get 
      {
        return false;
      }
    }

    // Non-generic Getenumerator Function (IEnumerable Impl.)
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    /*
     * member data
     */
    private List<VCommRelation> mCollection;

  }
}
