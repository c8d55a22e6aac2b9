/*
 * Ordered, editable list of related-diag-comm references that also acts as an ODX element. Insert
 * and Remove handle every change: they set the parent, register or unregister ids in the root's
 * id-ref map while in edit mode, and raise OnChanged. Add, RemoveAt and HandleTag all route
 * through them. GetInternalXPath lets each child build its path from this collection's place in
 * its parent plus the child's own position or short name.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable()]
  public class VRelatedDiagCommRefCollection : VOdxElement, IOdxElementCollection, IList<VRelatedDiagCommRef>
  {
    /// <summary>
    /// Backing list; its order is document order and sets the XPath positions.
    /// </summary>
    private List<VRelatedDiagCommRef> mCollection;

    public VRelatedDiagCommRefCollection(VOdxElement iParent) : 
            base(iParent)
    {
      mCollection = new List<VRelatedDiagCommRef>();
      SetRootElement(iParent.GetRootElement()
      );
      SetOdxTag(VOdxTagEnum.OT_RelatedDiagCommRefs
      );
    }

    public VRelatedDiagCommRefCollection(VRelatedDiagCommRefCollection iRhs, VOdxElement iParent) : 
            base(iRhs, iParent)
    {
      mCollection = new List<VRelatedDiagCommRef>();
      SetRootElement(iParent.GetRootElement()
      );
      foreach (VRelatedDiagCommRef elem in iRhs.mCollection)
      {
        // Each reference is cloned with this collection as its parent; Clone returns VOdxlink,
        // hence the cast.
        mCollection.Add(elem.Clone(this
                ) as VRelatedDiagCommRef
        );
      }
      SetRootElement(iParent.GetRootElement()
      );
    }

    public VRelatedDiagCommRefCollection Clone(VOdxElement iParent)
    {
        return new VRelatedDiagCommRefCollection(this, iParent);
    }

    public int Count()
    {
      return mCollection.Count;
    }

    public void Add(VRelatedDiagCommRef iElementToAdd)
    {
        // Appends by inserting at the current count, so Insert's edit-mode registration and
        // OnChanged apply.
        Insert(Count(), iElementToAdd
      );
    }

    public bool Remove(VRelatedDiagCommRef iElementToRemove)
    {
      if (iElementToRemove != null)
      {
        // In edit mode the reference's ids leave the id-ref map before it leaves the list. A null
        // argument returns false without any change notification.
        if (IsInEditMode)
        {
          iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()
                    )
          );
        }
                bool success = mCollection.Remove(iElementToRemove
                  );
                OnChanged();
                return success;
      }
      else
      {
        return false;
      }
    }

    public void Clear()
    {
      if (IsInEditMode)
      {
        // In edit mode the remover visits the collection itself before the list is emptied.
        Accept(new IdRefMapRemover(GetRootElement()
                )
        );
      }
            mCollection.Clear();
            OnChanged();
    }

    public new IEnumerator<VRelatedDiagCommRef> GetEnumerator()
    {
      return mCollection.GetEnumerator(
        );
    }

    public VRelatedDiagCommRef this[int iValue]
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

    public VRelatedDiagCommRef Find(Predicate<VRelatedDiagCommRef> iPredicate)
    {
      return mCollection.Find(iPredicate
      );
    }

    public List<VRelatedDiagCommRef> FindAll(Predicate<VRelatedDiagCommRef> iPredicate)
    {
        return mCollection.FindAll(iPredicate
      );
    }
    public bool Contains(VRelatedDiagCommRef item)
    {
      return mCollection.Contains(item
      );
    }

    public int FindIndex(Predicate<VRelatedDiagCommRef> predicate)
    {
      return mCollection.FindIndex(predicate
      );
    }

    public int FindIndex(int startIndex, Predicate<VRelatedDiagCommRef> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate
      );
    }

    public int FindIndex(int startIndex, int count, Predicate<VRelatedDiagCommRef> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate
      );
    }

    public void ForEach(Action<VRelatedDiagCommRef> item)
    {
      mCollection.ForEach(item
      );
    }

    public int IndexOf(VRelatedDiagCommRef item)
    {
      return mCollection.IndexOf(item
      );
    }

    public int IndexOf(VRelatedDiagCommRef item, int index)
    {
      return mCollection.IndexOf(item, index
      );
    }

    public int IndexOf(VRelatedDiagCommRef item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count
      );
    }

    public void Insert(int index, VRelatedDiagCommRef item)
    {
      // The parent is set before the edit-mode registration and link resolution, and OnChanged
      // fires after the item is in the list. A null item throws at SetPhysicalParent.
      item.SetPhysicalParent(this);
      if (IsInEditMode)
      {
        InvokeIdRefMapAdderAndLinkResolver(item
                );
      }
      mCollection.Insert(index, item
      );
      OnChanged();
    }

    public void RemoveAt(int index)
    {
      // Goes through Remove so unregistration happens; an index outside the list throws from the
      // list indexer.
      Remove(mCollection[index]
      );
    }

    public VOdxElementCollection GetAsOdxElementCollection()
    {
      // The returned collection holds the same reference objects, not copies.
      VOdxElementCollection coll = new VOdxElementCollection(
            );
      foreach (VRelatedDiagCommRef elem in mCollection)
      {
        coll.Add(elem
        );
      }
      return coll;
    }

    public override string GetXPath(VXPathType type)
    {
      string xpath = "";
      string index = "";
      // The parent builds the path up to this collection; the collection's own tag name is
      // appended after it.
      xpath += GetPhysicalParent().GetInternalXPath(this, ref index, type
      );
      return xpath += "/RELATED-DIAG-COMM-REFS";
    }

    /// <summary>
    /// Builds a child's path from the parent's path and the child's element name, and returns the
    /// child's position through index. That position is the quoted short name when the child is
    /// qualified and a short-name path is requested; otherwise it is the 1-based count among
    /// elements with the same XML tag.
    /// </summary>
    public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
    {
      string xpath = "";
      xpath += GetPhysicalParent().GetInternalXPath(
        this,
        ref index,
        type
      );
      VQualified qualifiedElem = callerElement as VQualified;
      if (qualifiedElem != null
            && type == VXPathType.ShortName)
      {
        index = "SHORT-NAME='" + qualifiedElem.GetShortName()
            + "'";
      }
      else
      {
        // Example: for references tagged A, A, B, with the caller being the second A, the count
        // reaches 2 and stops there.
        int currentCollPosition = 1;
        foreach (VRelatedDiagCommRef it in mCollection)
        {
            VOdxElement elem = it;
          if (elem.GetXmlTag() == callerElement.GetXmlTag()
                    )
          { // only tags of the same type are numbered within odx
            if (elem == callerElement)
            {
              break;
            }
            currentCollPosition ++;
          }
        }
        index = currentCollPosition.ToString(
        );
      }
      return xpath + "/"
            + GetNameForXPATH(
            callerElement
        );
    }

    private string GetNameForXPATH(VOdxElement callerElement)
    {
      // The caller's tag is mapped to its element name and S is appended.
      string nameForXPATH = VOdxTagEnumMapper.EnumToChar(
            callerElement.GetOdxTag()
        );
      nameForXPATH += "S";
      return nameForXPATH;
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitRelatedDiagCommRefCollection(this
      );
    }

    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    {
      // Used while reading: only a VRelatedDiagCommRef under the related-diag-comm-ref tag is
      // appended through Add; anything else returns false.
      VRelatedDiagCommRef curElem = iElement as VRelatedDiagCommRef;
      if (curElem == null)
      {
        return false;
      }
      switch (iEnum)
      {
      case VOdxTagEnum.OT_RelatedDiagCommRef:

        Add(curElem
        );
        return true;
      default:
        return false;
      }
    }

    public void CopyTo(VRelatedDiagCommRef[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex
      );
    }

    /// <summary>
    /// Explicit ICollection Count property that forwards to the Count method of the same name.
    /// </summary>
    int System.Collections.Generic.ICollection<VRelatedDiagCommRef>.Count
    {
      get
      {
        return Count(
        );
      }
    }
    #region ICollection<VRelatedDiagCommRef> Members
    public bool IsReadOnly
    {
      get
      {
        return false;
      }
    }
    #endregion

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return mCollection.GetEnumerator(
        );
    }
  }
}
