/*
 * Keeps the ordered list of security entries under one parent and ties every addition and removal
 * to the root's ID map and to change notification. Insert is the single path in: Add calls it, and
 * HandleTag calls Add for each parsed security tag. So every stored entry has this collection as
 * physical parent and, in edit mode, is registered with its links resolved. Remove, also used by
 * RemoveAt, unregisters in edit mode before dropping the entry. GetInternalXPath returns this
 * collection's path plus a child step name, and sets the child's index through the ref argument.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VSecurityCollection : VOdxElement, IOdxElementCollection, IList<VSecurity>
  {
    #region Public

    // Constructors
    public VSecurityCollection(VOdxElement iParent)
      : base(iParent)
    {
      mCollection = new List<VSecurity>();
      SetRootElement(iParent.GetRootElement());
      SetOdxTag(VOdxTagEnum.OT_Securitys);
    }

    public VSecurityCollection(VSecurityCollection iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      // Entries are cloned with the new collection as parent and added directly, skipping Insert's
      // ID map and notification steps.
      mCollection = new List<VSecurity>();
      SetRootElement(iParent.GetRootElement());

      foreach (var element in iRhs.mCollection)
      {
        mCollection.Add(element.Clone(this));
      }

      SetRootElement(iParent.GetRootElement());
    }

    public new VSecurityCollection Clone(VOdxElement iParent)
    {
      return new VSecurityCollection(this, iParent);
    }

    // Collection Interface
    public int Count()
    {
      return (mCollection.Count);
    }

    public void Add(VSecurity iElementToAdd)
    {
      // Appends via Insert so the end position gets the same handling as any other.
      Insert(Count(), iElementToAdd);
    }

    public bool Remove(VSecurity iElementToRemove)
    {
      if (iElementToRemove != null)
      {
        // ID map entries are removed only in edit mode. The list removal and OnChanged happen
        // either way, even when the entry was not present.
        if (IsInEditMode)
        {
          iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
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
        // Unregistering happens through the collection's own visitor call before the entries are
        // dropped.
        Accept(new IdRefMapRemover(GetRootElement()));
      }

      mCollection.Clear();
      OnChanged();
    }

    public IEnumerator<VSecurity> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    // indexer
    public VSecurity this[int iValue]
    {
      get { return (mCollection[iValue]); }
      // Assigning through the indexer replaces the entry directly, without parent, ID map or
      // OnChanged steps.
      set { mCollection[iValue] = value; }
    }

    // Find predicates
    public VSecurity Find(System.Predicate<VSecurity> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    public List<VSecurity> FindAll(System.Predicate<VSecurity> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    #endregion Public

    #region Private

    // Collection
    private List<VSecurity> mCollection;

    #endregion Private

    #region IList<VSecurity> Members

    public bool Contains(VSecurity item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(System.Predicate<VSecurity> predicate)
    {
      return mCollection.FindIndex(predicate);
    }

    public int FindIndex(int startIndex, System.Predicate<VSecurity> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }

    public int FindIndex(int startIndex, int count, System.Predicate<VSecurity> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }

    public void ForEach(Action<VSecurity> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(VSecurity item)
    {
      return mCollection.IndexOf(item);
    }

    public int IndexOf(VSecurity item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    public int IndexOf(VSecurity item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }

    public void Insert(int index, VSecurity item)
    {
      // The physical parent is set first, in every mode. Registration and link resolving follow
      // only in edit mode, and the list insert comes last.
      item.SetPhysicalParent(this);

      if (IsInEditMode)
      {
        InvokeIdRefMapAdderAndLinkResolver(item);
      }

      mCollection.Insert(index, item);
      OnChanged();
    }

    public void RemoveAt(int index)
    {
      // An out-of-range index throws from the list before Remove is reached.
      Remove(mCollection[index]);
    }

    #endregion IList<VSecurity> Members

    // Conversion
    public VOdxElementCollection GetAsOdxElementCollection()
    {
      VOdxElementCollection odxElementCollection = new VOdxElementCollection();

      foreach (VSecurity item in this.mCollection)
      {
        odxElementCollection.Add(item);
      }

      return odxElementCollection;
    }

    // XPath
    public override string GetXPath(VXPathType type)
    {
      string path = "";

      string index = "";

      path += GetPhysicalParent().GetInternalXPath(this, ref index, type);

      return path + "/SECURITYS";
    }

    public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
    {
      string path = "";

      path += GetPhysicalParent().GetInternalXPath(this, ref index, type);

      VQualified qualifiedCallerElement = callerElement as VQualified;

      // ShortName paths select a qualified entry by name, such as SHORT-NAME='S1'. Otherwise the
      // entry is chosen by its 1-based position among entries with the same XML tag.
      if (qualifiedCallerElement != null && type == VXPathType.ShortName)
      {
        index = "SHORT-NAME='" + qualifiedCallerElement.GetShortName() + "'";
      }
      else
      {
        // Worked case: take three entries sharing one XML tag, with the caller second. The first
        // match is not the caller, so the count goes to 2; then the loop stops at the caller and
        // index becomes "2". An entry missing from the list ends at the match count plus one.
        int odxTypeIndex = 1;

        VOdxElement element;

        foreach (VSecurity item in this.mCollection)
        {
          element = item;

          if (element.GetXmlTag() == callerElement.GetXmlTag())
          {
            if (element == callerElement)
            {
              break;
            }
            odxTypeIndex++;
          }
        }
        index = odxTypeIndex.ToString();
      }

      return path + "/"
        + GetNameForXPATH(callerElement);
    }

    private string GetNameForXPATH(VOdxElement callerElement)
    {
      // The step name is the text EnumToChar gives for the child's ODX tag, with S appended.
      string ret
        = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());

      ret += "S";
      return ret;
    }

    // Visitor Pattern
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitSecurityCollection(this);
    }

    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    {
      // Non-VSecurity elements are refused before the tag is checked.
      VSecurity element = iElement as VSecurity;
      if (element == null)
      {
        return false;
      }
      switch (iEnum)
      {
        case VOdxTagEnum.OT_Security:
          Add(element);
          break;
        default:
          return false;
      }
      return true;
    }

    #region ICollection<VSecurity> Members

    public void CopyTo(VSecurity[] array, int arrayIndex)
    {
      this.mCollection.CopyTo(array, arrayIndex);
    }

    int ICollection<VSecurity>.Count
    {
      get { return this.Count(); }
    }

    public bool IsReadOnly
    {
      get { return false; }
    }

    #endregion

    #region IEnumerable Members

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.mCollection.GetEnumerator();
    }

    #endregion
  }
}
