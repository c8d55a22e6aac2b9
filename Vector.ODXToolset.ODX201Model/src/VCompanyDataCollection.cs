/*
 * Keeps the ordered company-data entries under a COMPANY-DATAS element and presents them as an
 * IList, with the tree's bookkeeping attached to the mutating calls. Add and HandleTag both reach
 * Insert. Insert makes the collection the item's physical parent and, in edit mode, registers ids
 * and resolves links before storing the item. Remove, RemoveAt and Clear unregister through an
 * id-map remover in edit mode and then raise OnChanged. Children obtain their XPath step from
 * GetInternalXPath, either as a SHORT-NAME predicate or as a 1-based position.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model {

  /**
  * VCompanyDataCollection represents a collection of VCompanyData from the Diag-Layer.
  */

  [Serializable]
  public class VCompanyDataCollection : VOdxElement, IOdxElementCollection, IList<VCompanyData>
  {

    public VCompanyDataCollection(VOdxElement iParent)
      : base(iParent)
    {
      mCollection = new List<VCompanyData>();
      SetRootElement(iParent.GetRootElement());
      SetOdxTag(VOdxTagEnum.OT_CompanyDatas);
    }
    /// <summary>
    /// Each entry is cloned with this collection as its parent. The entry copy constructor starts
    /// every copy with an empty reference list.
    /// </summary>
    public VCompanyDataCollection(VCompanyDataCollection iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mCollection = new List<VCompanyData>();
      SetRootElement(iParent.GetRootElement());
      //Copy the complete VCompanyData list
      foreach (VCompanyData companyData in iRhs.mCollection)
      {
        mCollection.Add(companyData.Clone(this));
      }
      SetRootElement(iParent.GetRootElement());
    }

    public new VCompanyDataCollection Clone(VOdxElement iParent)
    {
      return new VCompanyDataCollection(this, iParent );
    }

    public int Count()
    {
      return mCollection.Count;
    }
    /// <summary>
    /// Inserts at the current end so that parenting and registration stay in Insert.
    /// </summary>
    public void Add(VCompanyData iElementToAdd)
    {
      Insert(Count(), iElementToAdd);
    }
    /// <summary>
    /// Null gives false with no change event. Otherwise OnChanged is raised whether or not the
    /// entry was present, and the return value reports which case happened.
    /// </summary>
    public bool Remove(VCompanyData iElementToRemove)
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
    /// The remover runs on the collection as a whole before the list is cleared, while the entries
    /// can still be reached from it.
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

    public IEnumerator<VCompanyData> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    public VCompanyData this[int iValue]
    {
      get { return mCollection[iValue]; }
      set { mCollection[iValue] = value; }
    }

    public VCompanyData Find(Predicate<VCompanyData> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    public List<VCompanyData> FindAll(Predicate<VCompanyData> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    // From ICollection
    public Boolean Contains(VCompanyData item)
    {
      return mCollection.Contains(item);
    }
    public int FindIndex(Predicate<VCompanyData> predicate)
    {
      return mCollection.FindIndex(predicate);
    }
    public int FindIndex(int startIndex, Predicate<VCompanyData> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }
    public int FindIndex(int startIndex, int count, Predicate<VCompanyData> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }
    public void ForEach(Action<VCompanyData> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(VCompanyData item)
    {
      return mCollection.IndexOf(item);
    }
    public int IndexOf(VCompanyData item, int index)
    {
      return mCollection.IndexOf(item, index);
    }


    public int IndexOf(VCompanyData item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }
    /// <summary>
    /// Parenting comes first, so registration and link resolution see the entry already placed
    /// under this collection. An index above Count or below zero makes List.Insert throw.
    /// </summary>
    public void Insert(int index, VCompanyData item)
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
    /// Routed through Remove to get the same edit-mode unregistration; a bad index throws at the
    /// list lookup.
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
    /// Gets this collection's own path from the parent using a throwaway index string, then appends
    /// COMPANY-DATAS.
    /// </summary>
    public override String GetXPath(VXPathType type) 
    {
      String result = "";
      String temp = "";
      result += GetPhysicalParent().GetInternalXPath(this, ref temp, type);
      return (result + "/COMPANY-DATAS");
    }
    /// <summary>
    /// Works out a child's step for its XPath after fetching the parent part. A qualified child in
    /// ShortName mode gets SHORT-NAME='name'. Any other case counts earlier items sharing the
    /// caller's XML tag: for entries A, B, C of one tag, asking for B gives "2". A caller not found
    /// in the list gets the same-tag count plus one.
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
    /// The mapped tag text with "S" appended forms the step name.
    /// </summary>
    private String GetNameForXPATH(VOdxElement callerElement) 
    {
      String result = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
      result += "S";
      return result;
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitCompanyDataCollection(this);
    }

    /// <summary>
    /// A non-VCompanyData element is rejected before the tag is examined, so it returns false under
    /// any tag.
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iEnum,
      VOdxElement iElement)
    {
      VCompanyData child = iElement as VCompanyData;
      if (child == null)
      {
        return false;
      }
      VOdxTagEnum tag = iEnum;
      switch (tag)
      {
      case VOdxTagEnum.OT_CompanyData:
        this.Add(child);
        break;
      default:
        return false;
      }
      return true;
    }
    // Implementation of the ICollection Interface 
    // From ICollection
    public void CopyTo(VCompanyData[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }

    // From ICollection
    int ICollection<VCompanyData>.Count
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
    private List<VCompanyData> mCollection;
  }
}
