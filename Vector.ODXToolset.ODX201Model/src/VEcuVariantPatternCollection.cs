/*
 * Holds an ordered list of VEcuVariantPattern children under one parent element and exposes it as
 * an IList, as an ODX element and as a visitable node. Insert is the one path for adding: Add and
 * HandleTag both go through it. Each new item therefore gets this collection as its physical
 * parent, is passed to InvokeIdRefMapAdderAndLinkResolver in edit mode, and OnChanged fires
 * afterwards. Remove runs an IdRefMapRemover over an item in edit mode before it leaves the list.
 * GetXPath and GetInternalXPath work with the parent's GetInternalXPath: the parent builds the
 * leading path and this class appends its own segment and the child's position.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// This collection store the items of type VEcuVariantPattern
  /// </summary>
  [Serializable]
  public class VEcuVariantPatternCollection : VOdxElement, IOdxElementCollection, IList<VEcuVariantPattern>
  {
    /// <summary>
    /// Starts with an empty list and takes its root element from iParent, so iParent must not be
    /// null.
    /// </summary>
    public VEcuVariantPatternCollection(VOdxElement iParent) :
      base(iParent)
    {
      mCollection = new List<VEcuVariantPattern>();
      SetRootElement(iParent.GetRootElement());
      this.SetOdxTag(VOdxTagEnum.OT_EcuVariantPatterns);
    }

    /// <summary>
    /// Each source item is passed through its Clone with this collection as parent, and the result
    /// goes straight into the list without Insert, so no OnChanged or edit-mode handling runs for
    /// it.
    /// </summary>
    public VEcuVariantPatternCollection(VEcuVariantPatternCollection iRhs, VOdxElement iParent) :
      base(iRhs, iParent)
    {
      mCollection = new List<VEcuVariantPattern>();
      SetRootElement(iParent.GetRootElement());
      foreach (VEcuVariantPattern lElem in iRhs.mCollection)
      {
        mCollection.Add(lElem.Clone(this));
      }

      SetRootElement(iParent.GetRootElement());
    }
  
    public VEcuVariantPatternCollection Clone(VOdxElement iParent)
    {
      return new VEcuVariantPatternCollection(this, iParent);
    }

    /// <summary>
    /// Count is a method rather than a property; the explicit ICollection Count property further
    /// down forwards to it.
    /// </summary>
    public int Count()
    {
      return (mCollection.Count);
    }

    /// <summary>
    /// Appends by inserting at the current count, so appended items get the same parent and
    /// edit-mode handling as Insert.
    /// </summary>
    public void Add(VEcuVariantPattern iElementToAdd)
    {
      Insert(Count(), iElementToAdd);
    }

    /// <summary>
    /// A null argument returns false without firing OnChanged. For any other argument OnChanged
    /// fires even when the item was not in the list and false is returned.
    /// </summary>
    public bool Remove(VEcuVariantPattern iElementToRemove)
    {
      if (iElementToRemove != null)
      {
        if (IsInEditMode)
        {
          iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
        }
        bool lOut = mCollection.Remove(iElementToRemove);

        OnChanged();

        return lOut;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Removes all elements from this collection.
    /// </summary>
    public void Clear()
    {
      // In edit mode the remover visits this collection as a whole rather than visiting each item
      // on its own.
      if (IsInEditMode)
      {
        Accept(new IdRefMapRemover(GetRootElement()));
      }
      mCollection.Clear();
      OnChanged();
    }

    public IEnumerator<VEcuVariantPattern> GetEnumerator()
    {
      return (mCollection.GetEnumerator());
    }

    public VEcuVariantPattern this[int iValue]
    {
      get
      {
        return (mCollection[iValue]);
      }
      // The setter writes the slot directly: unlike Insert, it sets no physical parent, skips
      // edit-mode handling and fires no OnChanged.
      set
      {
        mCollection[iValue] = value;
      }
    }

    /// <summary>
    /// Like List.Find, this returns null when no item matches; the FindIndex overloads return -1 in
    /// that case.
    /// </summary>
    public VEcuVariantPattern Find(Predicate<VEcuVariantPattern> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    public List<VEcuVariantPattern> FindAll(Predicate<VEcuVariantPattern> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    public bool Contains(VEcuVariantPattern item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(Predicate<VEcuVariantPattern> predicate)
    {
      return mCollection.FindIndex(predicate);
    }

    public int FindIndex(int startIndex, Predicate<VEcuVariantPattern> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }

    public int FindIndex(int startIndex, int count, Predicate<VEcuVariantPattern> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }

    public void ForEach(Action<VEcuVariantPattern> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(VEcuVariantPattern item)
    {
      return mCollection.IndexOf(item);
    }

    public int IndexOf(VEcuVariantPattern item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    public int IndexOf(VEcuVariantPattern item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }

    /// <summary>
    /// The physical parent is set first, so a null item throws before the list is touched. An
    /// out-of-range index is only rejected by List.Insert, after the parent has been set and
    /// edit-mode handling has run.
    /// </summary>
    public void Insert(int index, VEcuVariantPattern item)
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
    /// Goes through Remove so edit-mode handling and OnChanged still apply; an invalid index throws
    /// from the list indexer before anything changes.
    /// </summary>
    public void RemoveAt(int index)
    {
      Remove(mCollection[index]);
    }

    /// <summary>
    /// Builds a new VOdxElementCollection on each call and passes every item to its Add in list
    /// order.
    /// </summary>
    public VOdxElementCollection GetAsOdxElementCollection()
    {
      VOdxElementCollection lOut = new VOdxElementCollection();
      foreach (VEcuVariantPattern lItem in mCollection)
      {
        lOut.Add(lItem);
      }
      return lOut;
    }

    /// <see cref="VOdxElement.GetXPath"/>
    public override string GetXPath(VXPathType type)
    {
      // The index the parent writes into identStr is not used; the result is the parent's path for
      // this collection plus the fixed segment.
      string identStr = "";
      string outStr = "";
      outStr += GetPhysicalParent().GetInternalXPath(this, ref identStr, type);
      outStr += "/ECU-VARIANT-PATTERNS";

      return outStr;
    }

    /// <see cref="VOdxElement.GetInternalXPath"/>
    public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
    {
      string outStr = "";
      // The parent call fills index with this collection's own position, and the branches below
      // then overwrite it with the caller's index.
      outStr += GetPhysicalParent().GetInternalXPath(this, ref index, type);
      VQualified callerWithName = callerElement as VQualified;
      // For a short-name path and a named caller, the index becomes a SHORT-NAME predicate; for
      // example, a caller named X gives SHORT-NAME='X'.
      if (callerWithName != null && type == VXPathType.ShortName)
      {
        index = "SHORT-NAME='" + callerWithName.GetShortName() + "'";
      }
      else
      {
        // Otherwise the index is the caller's 1-based position among items with the same XML tag.
        // Example: with three items of one tag and the caller third, i goes from 1 to 3 and the
        // loop breaks there, giving 3. A caller not in the list gets one more than the number of
        // items with its tag.
        int i = 1;
        foreach (VEcuVariantPattern listElement in mCollection)
        {
          VOdxElement odxElement = listElement;
          if (odxElement.GetXmlTag() == callerElement.GetXmlTag())
          {
            if (odxElement == callerElement)
            {
              break;
            }
            i++;
          }
        }
        index = i.ToString();
      }
      outStr += ("/" + GetNameForXPATH(callerElement));
      return outStr;
    }

    private string GetNameForXPATH(VOdxElement callerElement)
    {
      // The segment name is the mapper's text for the caller's ODX tag with S appended.
      string outStr = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
      outStr += "S";
      return outStr;
    }

    /// <see cref="VOdxElement.Accept"/>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitEcuVariantPatternCollection(this);
    }

    /// <see cref="VOdxElement.HandleTag"/>
    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    {
      // Elements of any other type are refused before the tag is checked; only
      // OT_EcuVariantPattern is accepted, and it is added through Add.
      VEcuVariantPattern lCheckedPtr = iElement as VEcuVariantPattern;
      if (lCheckedPtr == null) return false;

      switch (iEnum)
      {
      case VOdxTagEnum.OT_EcuVariantPattern:
        Add(lCheckedPtr);
        break;
      default:
        return false;
      }

      return true;
    }

    #region IList<VEcuVariantPattern> Members

    public void CopyTo(VEcuVariantPattern[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }

    /// <summary>
    /// This explicit interface member is needed because the class declares Count as a method.
    /// </summary>
    int ICollection<VEcuVariantPattern>.Count
    {
      get { return this.Count(); }
    }

    public bool IsReadOnly
    {
      get { return false; }
    }

    #endregion

    #region IEnumerable Members

    /// <summary>
    /// Non-generic enumeration forwards to the generic enumerator of the list.
    /// </summary>
    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    #endregion

    /// <summary>
    /// The backing list is assigned only in the two constructors.
    /// </summary>
    private List<VEcuVariantPattern> mCollection;
  }
} // namespace Vector.ODXToolset.ODX201Model
