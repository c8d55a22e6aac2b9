/*
 * Ordered container of VProjectInfo elements that sits in the model as an element of its own, with
 * tag OT_ProjectInfos. Membership changes are tied to bookkeeping. Insert, and Add through it,
 * reparents the item and, in edit mode, runs InvokeIdRefMapAdderAndLinkResolver. Remove and Clear
 * first apply an IdRefMapRemover in edit mode. All three finish with OnChanged. Cloning rebuilds
 * every element under the copy. Children get their XPath through GetInternalXPath, which combines
 * the parent chain's path with a positional or short-name selector.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.Xml.Schema;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VProjectInfoCollection
    :
    VOdxElement,
    IOdxElementCollection,
    IList<VProjectInfo>
  {
    /// <summary>
    /// Starts empty; iParent supplies the root and must not be null.
    /// </summary>
    public VProjectInfoCollection(VOdxElement iParent) : base(iParent)
    {
      //- encoded variable declarations
      mCollection = new global::System.Collections.Generic.List<global::Vector.ODXToolset.ODX201Model.VProjectInfo>();

      //- default value for variable mParent initialized
      SetRootElement(iParent.GetRootElement());

      //- initialization for Tag
      SetOdxTag(VOdxTagEnum.OT_ProjectInfos);
    }

    /// <summary>
    /// Each VProjectInfo is cloned with this collection as its parent, and that clone also copies
    /// its identifier collection and company data link, so nothing is shared with iRhs.
    /// </summary>
    public VProjectInfoCollection(VProjectInfoCollection iRhs, VOdxElement iParent)
      : base (iRhs, iParent)
    {
      //- encoded variable declarations
      mCollection = new global::System.Collections.Generic.List<global::Vector.ODXToolset.ODX201Model.VProjectInfo>();

      //- default value for variable mParent initialized
      SetRootElement(iParent.GetRootElement());

      //- initialization for new lists
      foreach (VProjectInfo lElement in iRhs.mCollection)
      {
        // Added directly to the list, so the clones skip Insert's edit-mode registration and
        // OnChanged.
        mCollection.Add(lElement.Clone(this));
      }

      //- invalidate cache parent root
        SetRootElement(iParent.GetRootElement());
    }

    public VProjectInfoCollection Clone(VOdxElement iParent)
    {
        return new VProjectInfoCollection(this, iParent);
    }

    public int Count()
    {
      return mCollection.Count;
    }

    public void Add(VProjectInfo iElementToAdd)
    {
      // Goes through Insert at the current end of the list.
      Insert(Count(), iElementToAdd);
    }

    public bool Remove(VProjectInfo iElementToRemove)
    {
      // Returns false for null, with nothing changed or notified. Otherwise the edit-mode remover
      // runs, and OnChanged fires whether or not the element was found.
      if (iElementToRemove != null)
      {
        if (IsInEditMode)
        {
          iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
        }

        bool lSuccess = mCollection.Remove(iElementToRemove);
        OnChanged();
        return lSuccess;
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
        // The remover gets the collection itself, reached through VisitProjectInfoCollection,
        // while all the elements are still held.
        Accept(new IdRefMapRemover(GetRootElement()));
      }

      mCollection.Clear();
      OnChanged();
    }

    public System.Collections.Generic.IEnumerator<global::Vector.ODXToolset.ODX201Model.VProjectInfo> GetEnumerator()
    {
      return ((System.Collections.Generic.IEnumerable<VProjectInfo>)mCollection).GetEnumerator();
    }

    public VProjectInfo this[int iValue]
    {
      get
      {
        return mCollection[iValue];
      }
      // Replaces the slot only, with none of Insert's reparenting or registration and no
      // OnChanged.
      set
      {
        mCollection[iValue] = value;
      }
    }
    //-- Members
    private System.Collections.Generic.List<global::Vector.ODXToolset.ODX201Model.VProjectInfo> mCollection;

    public VProjectInfo Find(System.Predicate<global::Vector.ODXToolset.ODX201Model.VProjectInfo > iPredicate)
    {
      return mCollection.Find(iPredicate);
    }
    public System.Collections.Generic.List<global::Vector.ODXToolset.ODX201Model.VProjectInfo> FindAll(System.Predicate<global::Vector.ODXToolset.ODX201Model.VProjectInfo > iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }
    public bool Contains(global::Vector.ODXToolset.ODX201Model.VProjectInfo item)
    {
      return mCollection.Contains(item);
    }
    public int FindIndex(global::System.Predicate<global::Vector.ODXToolset.ODX201Model.VProjectInfo> predicate)
    {
      return mCollection.FindIndex(predicate);
    }
    public int FindIndex(int startIndex, global::System.Predicate<global::Vector.ODXToolset.ODX201Model.VProjectInfo> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }
    public int FindIndex(int startIndex, int count, global::System.Predicate<global::Vector.ODXToolset.ODX201Model.VProjectInfo> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }
    public void ForEach(global::System.Action<global::Vector.ODXToolset.ODX201Model.VProjectInfo> item)
    {
      mCollection.ForEach(item);
    }
    public int IndexOf(global::Vector.ODXToolset.ODX201Model.VProjectInfo item)
    {
      return mCollection.IndexOf(item);
    }
    public int IndexOf(global::Vector.ODXToolset.ODX201Model.VProjectInfo item, int index)
    {
      return mCollection.IndexOf(item, index);
    }
    public int IndexOf(global::Vector.ODXToolset.ODX201Model.VProjectInfo item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }
    /// <summary>
    /// SetPhysicalParent comes before registration, and the list insert and OnChanged follow. An
    /// index outside 0..Count() makes List.Insert throw after the first two steps.
    /// </summary>
    public void Insert(int index, global::Vector.ODXToolset.ODX201Model.VProjectInfo item)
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
    /// The indexer checks the index before any change. Removal is by equality, so a duplicate at a
    /// lower index is removed first.
    /// </summary>
    public void RemoveAt(int index)
    {
      Remove(this[index]);
    }

    public VOdxElementCollection GetAsOdxElementCollection()
    {
      // A new container with the same objects in the same order, not clones.
      VOdxElementCollection lResult = new VOdxElementCollection();
      foreach (VOdxElement lElement in mCollection)
      {
        lResult.Add(lElement);
      }

      return lResult;
    }

    public override string GetXPath(VXPathType type)
    {
      string lXPath = "";
      string lIndex = "";
      // lIndex receives the parent's selector for this collection but is not used; PROJECT-INFOS
      // is appended as the last step.
      lXPath += GetPhysicalParent().GetInternalXPath(this, ref lIndex, type);
      return lXPath += "/PROJECT-INFOS";
    }

    public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
    {
      string lXPath = "";
      // Runs before the selector is computed, because the recursive call also assigns index.
      lXPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);
      VQualified lQfd = callerElement as VQualified;
      // Only a VQualified caller under ShortName paths is selected by name; every other case falls
      // back to position.
      if ((lQfd != null) && (type == VXPathType.ShortName))
      {
        index = "SHORT-NAME='" + lQfd.GetShortName() + "'";
      }
      else
      {
        // XPath positions start at 1. Only elements whose XML tag equals the caller's are counted,
        // and counting stops at the caller. For tags U, T, T with the caller third, U is ignored
        // and the second T gives "2". A caller missing from the list gets the number of same-tag
        // elements plus one.
        int lIndex = 1;//XPath evaluation with base 1
        foreach (VProjectInfo lElement in mCollection)
        {
          VOdxElement lBaseElement = (VOdxElement)lElement;
          if (lBaseElement.GetXmlTag() == callerElement.GetXmlTag())
          {
            if (lBaseElement != callerElement)
            {
              lIndex++;
            }
            else
            {
              break;
            }
          }
        }
        index = lIndex.ToString();
      }

      return lXPath += "/" + GetNameForXPATH(callerElement);
    }

    private string GetNameForXPATH(VOdxElement callerElement)
    {
      // The step name is the caller's tag text from VOdxTagEnumMapper with "S" added.
      string lResult = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
      lResult += "S";
      return lResult;
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitProjectInfoCollection(this);
    }

    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    {
      // Elements that are not a VProjectInfo are refused first; after that, only OT_ProjectInfo is
      // accepted.
      VProjectInfo lElement = iElement as VProjectInfo;
      if (lElement == null)
      {
        return false;
      }

      switch (iEnum)
      {
        case VOdxTagEnum.OT_ProjectInfo:
          {
            Add(lElement);
            return true;
          }
        default:
          {
            return false;
          }
      }
    }


    //- implementation for ICollection<VProjectInfo>

    public void CopyTo(VProjectInfo[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }

    int ICollection<VProjectInfo>.Count
    {
      get { return Count(); }
    }

    public bool IsReadOnly
    {
      get { return false; }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return ((System.Collections.IEnumerable)mCollection).GetEnumerator();
    }
  }  //- end of class VProjectInfoCollection

} //- end of namespace Vector.ODXToolset.ODX201Model
