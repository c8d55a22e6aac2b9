/*
 * Owns the ordered segments of one parent and keeps each segment's parent link, the root's ID map
 * and change notification in line with list changes. Additions all pass through Insert, which both
 * Add and the parsing entry HandleTag reach. Removals pass through Remove, which RemoveAt reuses,
 * and Clear empties the list after one visitor pass. GetXPath ends in the SEGMENTS step.
 * GetInternalXPath, called by a segment, returns this collection's path with the segment's step
 * name and reports the segment's position or short name through the ref index.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VSegmentCollection : VOdxElement, IOdxElementCollection, IList<VSegment>
  {
    #region Public

    // Constructors
    public VSegmentCollection(VOdxElement iParent)
      : base(iParent)
    {
      mCollection = new List<VSegment>();
      SetRootElement(iParent.GetRootElement());
      SetOdxTag(VOdxTagEnum.OT_Segments);
    }

    public VSegmentCollection(VSegmentCollection iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mCollection = new List<VSegment>();
      SetRootElement(iParent.GetRootElement());

      foreach (var element in iRhs.mCollection)
      {
        // Cloned segments get this new collection as parent and are added to the list directly, so
        // no registration or notification happens during the copy.
        mCollection.Add(element.Clone(this));
      }

      SetRootElement(iParent.GetRootElement());
    }

    public new VSegmentCollection Clone(VOdxElement iParent)
    {
      return new VSegmentCollection(this, iParent);
    }

    // Collection Interface
    public int Count()
    {
      return (mCollection.Count);
    }

    public void Add(VSegment iElementToAdd)
    {
      // Uses Insert at the current count, so appending runs the same steps as inserting.
      Insert(Count(), iElementToAdd);
    }

    public bool Remove(VSegment iElementToRemove)
    {
      if (iElementToRemove != null)
      {
        // Only the ID map step depends on edit mode. The list removal and OnChanged always run,
        // including when the segment was never in the list.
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
        // The visitor runs while the segments are still in the list, before they are dropped.
        Accept(new IdRefMapRemover(GetRootElement()));
      }

      mCollection.Clear();
      OnChanged();
    }

    public IEnumerator<VSegment> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    // indexer
    public VSegment this[int iValue]
    {
      get { return (mCollection[iValue]); }
      // The setter swaps the segment in place and skips the parent, ID map and OnChanged steps of
      // Insert and Remove.
      set { mCollection[iValue] = value; }
    }

    // Find predicates
    public VSegment Find(System.Predicate<VSegment> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    public List<VSegment> FindAll(System.Predicate<VSegment> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    #endregion Public

    #region Private

    // Collection
    private List<VSegment> mCollection;

    #endregion Private

    #region IList<VSegment> Members

    public bool Contains(VSegment item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(System.Predicate<VSegment> predicate)
    {
      return mCollection.FindIndex(predicate);
    }

    public int FindIndex(int startIndex, System.Predicate<VSegment> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }

    public int FindIndex(int startIndex, int count, System.Predicate<VSegment> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }

    public void ForEach(Action<VSegment> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(VSegment item)
    {
      return mCollection.IndexOf(item);
    }

    public int IndexOf(VSegment item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    public int IndexOf(VSegment item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }

    public void Insert(int index, VSegment item)
    {
      item.SetPhysicalParent(this);

      if (IsInEditMode)
      {
        // In edit mode the new segment is registered and its links resolved before it is added to
        // the list; OnChanged fires last.
        InvokeIdRefMapAdderAndLinkResolver(item);
      }

      mCollection.Insert(index, item);
      OnChanged();
    }

    public void RemoveAt(int index)
    {
      // The index lookup happens first, so a bad index throws before any ID map work.
      Remove(mCollection[index]);
    }

    #endregion IList<VSegment> Members

    // Conversion
    public VOdxElementCollection GetAsOdxElementCollection()
    {
      VOdxElementCollection odxElementCollection = new VOdxElementCollection();

      foreach (VSegment item in this.mCollection)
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

      return path + "/SEGMENTS";
    }

    public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
    {
      string path = "";

      path += GetPhysicalParent().GetInternalXPath(this, ref index, type);

      VQualified qualifiedCallerElement = callerElement as VQualified;

      // With a ShortName path and a qualified caller, the index becomes a short-name predicate
      // like SHORT-NAME='SEG1'; every other case uses position.
      if (qualifiedCallerElement != null && type == VXPathType.ShortName)
      {
        index = "SHORT-NAME='" + qualifiedCallerElement.GetShortName() + "'";
      }
      else
      {
        // Example: four segments share one XML tag and the caller is third. Two non-caller matches
        // raise the count from 1 to 3 before the break, so index is "3". If the caller is absent,
        // index is one past the number of matches.
        int odxTypeIndex = 1;

        VOdxElement element;

        foreach (VSegment item in this.mCollection)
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
      // The caller's ODX tag is mapped to its text form and an S is appended to form the step
      // name.
      string ret
        = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());

      ret += "S";
      return ret;
    }

    // Visitor Pattern
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitSegmentCollection(this);
    }

    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    {
      // A non-segment element fails before the switch, whatever tag came with it.
      VSegment element = iElement as VSegment;
      if (element == null)
      {
        return false;
      }
      switch (iEnum)
      {
        case VOdxTagEnum.OT_Segment:
          Add(element);
          break;
        default:
          return false;
      }
      return true;
    }

    #region ICollection<VSegment> Members

    public void CopyTo(VSegment[] array, int arrayIndex)
    {
      this.mCollection.CopyTo(array, arrayIndex);
    }

    int ICollection<VSegment>.Count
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
