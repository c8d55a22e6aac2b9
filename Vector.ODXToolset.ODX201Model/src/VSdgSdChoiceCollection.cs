/*
 * Holds the ordered SD and SDG children of an element and keeps parent links, the root's ID map
 * and change notifications in step with the list. Every addition goes through Insert: Add calls
 * it, and HandleTag calls Add for each child tag it accepts. Because of this, the physical parent
 * is set before any item is stored. Removals go through Remove, which RemoveAt reuses, and Clear
 * drops everything at once. GetInternalXPath fills in the index segment when a child asks for its
 * own path.
 */
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
  [System.Serializable]
  public class VSdgSdChoiceCollection : VOdxElement, IOdxElementCollection, IList<ISdgSdChoice>
  {
    #region Public

    // Constructors
    public VSdgSdChoiceCollection(VOdxElement iParent)
      : base(iParent)
    {
      // The list must exist before anything can be added to it. The root comes from the parent, so
      // ID map visitors built later with GetRootElement reach the same document root.
      mCollection = new List<ISdgSdChoice>();
      SetRootElement(iParent.GetRootElement());
      SetOdxTag(VOdxTagEnum.OT_SdgSdChoices);
    }

    public VSdgSdChoiceCollection(
      VSdgSdChoiceCollection iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mCollection = new List<ISdgSdChoice>();
      SetRootElement(iParent.GetRootElement());

      foreach (var element in iRhs.mCollection)
      {
        // Items are cloned with the new collection as their parent;
        // Insert is bypassed, so no ID map registration or change notification happens here.
        mCollection.Add(element.CloneSdgSdChoice(this));
      }

      SetRootElement(iParent.GetRootElement());
    }

    public new VSdgSdChoiceCollection Clone(VOdxElement iParent)
    {
      return new VSdgSdChoiceCollection(this, iParent);
    }

    // Collection Interface
    public int Count()
    {
      return (mCollection.Count);
    }

    public void Add(ISdgSdChoice iElementToAdd)
    {
      // Appending is an insert at the current end, so it gets the same parent, ID map and
      // notification steps as any other insert.
      Insert(Count(), iElementToAdd);
    }

    public bool Remove(ISdgSdChoice iElementToRemove)
    {
      if (iElementToRemove != null)
      {
        // The item is handed to the ID map removal visitor as a VOdxElement. In this collection
        // that step runs whether or not edit mode is on.
        VOdxElement element = iElementToRemove as VOdxElement;
        element.Accept(new IdRefMapRemover(GetRootElement()));
        bool result = mCollection.Remove(iElementToRemove);
        // OnChanged is raised even when the item was not in the list and result is false.
        OnChanged();
        return result;
      }
      return false;
    }

    public void Clear()
    {
      if (IsInEditMode)
      {
        // The removal visitor runs on the whole collection before the list is emptied, while the
        // items are still present. Outside edit mode the ID map is left alone.
        Accept(new IdRefMapRemover(GetRootElement()));
      }

      mCollection.Clear();
      OnChanged();
    }

    public IEnumerator<ISdgSdChoice> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    // indexer
    public ISdgSdChoice this[int iValue]
    {
      get { return (mCollection[iValue]); }
      // The setter writes the slot directly: it sets no physical parent, does no ID map work and
      // raises no OnChanged.
      set { mCollection[iValue] = value; }
    }

    // Find predicates
    public ISdgSdChoice Find(System.Predicate<ISdgSdChoice> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    public List<ISdgSdChoice> FindAll(System.Predicate<ISdgSdChoice> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    #endregion Public

    #region Private

    // Collection
    private List<ISdgSdChoice> mCollection;

    #endregion Private

    #region IList<ISdgSdChoice> Members

    public bool Contains(ISdgSdChoice item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(System.Predicate<ISdgSdChoice> predicate)
    {
      return mCollection.FindIndex(predicate);
    }

    public int FindIndex(int startIndex, System.Predicate<ISdgSdChoice> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }

    public int FindIndex(int startIndex, int count, System.Predicate<ISdgSdChoice> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }

    public void ForEach(System.Action<ISdgSdChoice> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(ISdgSdChoice item)
    {
      return mCollection.IndexOf(item);
    }

    public int IndexOf(ISdgSdChoice item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    public int IndexOf(ISdgSdChoice item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }

    public void Insert(int index, ISdgSdChoice item)
    {
      ((VOdxElement)item).SetPhysicalParent(this);

      // The physical parent is set first, whether or not the item is registered. Only SDG items go
      // to the ID map adder and link resolver, and only in edit mode; SD items are simply stored.
      if (IsInEditMode && (item.IsSdg()))
      {
        InvokeIdRefMapAdderAndLinkResolver(item.GetAsSdg());
      }

      mCollection.Insert(index, item);
      OnChanged();
    }

    public void RemoveAt(int index)
    {
      // Looks the item up by index and removes it through Remove, so the ID map step applies; an
      // out-of-range index throws from the list indexer.
      Remove(mCollection[index]);
    }

    #endregion IList<ISdgSdChoice> Members

    // Conversion
    public VOdxElementCollection GetAsOdxElementCollection()
    {
      VOdxElementCollection odxElementCollection = new VOdxElementCollection();

      foreach (ISdgSdChoice item in this.mCollection)
      {
        odxElementCollection.Add(item as VOdxElement);
      }

      return odxElementCollection;
    }

    // XPath
    public override string GetXPath(VXPathType type)
    {
      string path = "";

      string index = "";

      path += GetPhysicalParent().GetInternalXPath(this, ref index, type);

      return path + "/SdgSdChoiceS";
    }

    public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
    {
      string path = "";

      path += GetPhysicalParent().GetInternalXPath(this, ref index, type);

      VQualified qualifiedCallerElement = callerElement as VQualified;

      // For ShortName paths a qualified child is picked by name, for example SHORT-NAME='A1'. Any
      // other child, or any other path type, is picked by position.
      if (qualifiedCallerElement != null && type == VXPathType.ShortName)
      {
        index = "SHORT-NAME='" + qualifiedCallerElement.GetShortName() + "'";
      }
      else
      {
        // Position is 1-based and counts only siblings with the caller's XML tag. With tags [SDG,
        // SD, SDG] and the caller third, the loop counts the first SDG, skips the SD and stops at
        // the caller, giving 2. A caller not in the list gets one more than the number of same-tag
        // items.
        int odxTypeIndex = 1;

        VOdxElement element;

        foreach (ISdgSdChoice item in this.mCollection)
        {
          element = item as VOdxElement;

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

      return path;
    }

    private string GetNameForXPATH(VOdxElement callerElement)
    {
      return "SdgSdChoice";
    }

    // Visitor Pattern
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitSdgSdChoiceCollection(this);
    }

    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    {
      // Elements that are not ISdgSdChoice are refused before the tag is looked at; SD and SDG
      // tags both append.
      ISdgSdChoice element = iElement as ISdgSdChoice;
      if (element == null)
      {
        return false;
      }
      switch (iEnum)
      {
        case VOdxTagEnum.OT_Sd:
        case VOdxTagEnum.OT_Sdg:
          Add(element);
          break;
        default:
          return false;
      }
      return true;
    }

    #region ICollection<ISdgSdChoice> Members

    public void CopyTo(ISdgSdChoice[] array, int arrayIndex)
    {
      this.mCollection.CopyTo(array, arrayIndex);
    }

    int ICollection<ISdgSdChoice>.Count
    {
      // Explicit ICollection form, needed because the public Count is a method rather than a
      // property.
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
