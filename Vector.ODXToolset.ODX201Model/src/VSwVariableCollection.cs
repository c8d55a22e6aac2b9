/*
 * Keeps an ordered list of VSwVariable children as one model element and exposes it through
 * IList<VSwVariable>. Add goes through Insert, which makes the collection each item's physical
 * parent and, in edit mode, registers the item and resolves its links. Remove, RemoveAt and Clear
 * first take items out of the IdRefMap in edit mode. The class also builds XPath steps for itself
 * and its children, by short name or by position, and copies deep-clone every child with the new
 * collection as parent.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// 7.3.6
  /// </summary>
  [Serializable]
  public class VSwVariableCollection : VOdxElement, IOdxElementCollection, System.Collections.Generic.IList<VSwVariable>, System.Collections.Generic.ICollection<VSwVariable>, System.Collections.Generic.IEnumerable<VSwVariable>, System.Collections.IEnumerable
  {
    #region Constructors

    public VSwVariableCollection(VOdxElement iParent)
      : base(iParent)
    {
      mCollection = new System.Collections.Generic.List<VSwVariable>();
      SetRootElement(iParent.GetRootElement());
      SetOdxTag(VOdxTagEnum.OT_SwVariables);
    }

    public VSwVariableCollection(VSwVariableCollection iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mCollection = new System.Collections.Generic.List<VSwVariable>();
      SetRootElement(iParent.GetRootElement());

      foreach (VSwVariable element in iRhs.mCollection)
      {
        // Each child is cloned with the new collection as parent, so source and copy never share a
        // VSwVariable.
        mCollection.Add(element.Clone(this));
      }

      SetRootElement(iParent.GetRootElement());
    }

    #endregion

    #region Clone

    /// <summary>
    /// Performs a deep clone on this object
    /// </summary>
    /// <param name="iParent">The parent of the cloned object</param>
    /// <returns>Deep copy</returns>
    public VSwVariableCollection Clone(VOdxElement iParent)
    {
      return new VSwVariableCollection(this, iParent);
    }

    #endregion



    #region Collection-Functionality

    public int Count()
    {
      return mCollection.Count;
    }

    /// <summary>
    /// Appending is an insert at the end, so it gets the same parent setting and edit-mode
    /// registration as Insert.
    /// </summary>
    public void Add(VSwVariable iElementToAdd)
    {
      Insert(
        Count(),
        iElementToAdd);
    }

    public Boolean Remove(VSwVariable iElementToRemove)
    {
      // A null argument returns false without touching the list or calling OnChanged.
      if (iElementToRemove != null)
      {
        // remove from IdRefMap

        if (IsInEditMode)
        {
          // In edit mode the item leaves the IdRefMap before it leaves the list; outside edit mode
          // only the list changes.
          iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));

        }

        Boolean retVal = mCollection.Remove(iElementToRemove);
        // OnChanged runs even when the item was not in the list; the return value shows whether it
        // was removed.
        OnChanged();

        return retVal;
      }
      return false;

    }

    public void Clear()
    {
      // remove from IdRefMap

      if (IsInEditMode)
      {
        // The remover visits the collection itself rather than each child; the whole list is
        // emptied afterwards.
        Accept(new IdRefMapRemover(GetRootElement()));

      }

      mCollection.Clear();
      OnChanged();
    }

    public System.Collections.Generic.IEnumerator<VSwVariable> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    /// <summary>
    /// The setter replaces an entry directly, without SetPhysicalParent, IdRefMap updates or
    /// OnChanged.
    /// </summary>
    public VSwVariable this[int iValue]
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

    public VSwVariable Find(Predicate<VSwVariable> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    public System.Collections.Generic.List<VSwVariable> FindAll(Predicate<VSwVariable> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    public bool Contains(VSwVariable item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(Predicate<VSwVariable> predicate)
    {
      return mCollection.FindIndex(predicate);
    }

    public int FindIndex(int startIndex, Predicate<VSwVariable> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }

    public int FindIndex(int startIndex, int count, Predicate<VSwVariable> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }

    public void ForEach(Action<VSwVariable> item)
    {
      mCollection.ForEach(item);
    }

    public int IndexOf(VSwVariable item)
    {
      return mCollection.IndexOf(item);
    }

    public int IndexOf(VSwVariable item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    public int IndexOf(VSwVariable item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }

    public void Insert(int index, VSwVariable item)
    {
      // The item gets this collection as parent even outside edit mode; a null item throws here
      // before the list changes.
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
      // Going through Remove keeps the edit-mode IdRefMap cleanup for index-based removal; an
      // invalid index throws from the list first.
      Remove(mCollection[index]);
    }

    private System.Collections.Generic.List<VSwVariable> mCollection;

    public VOdxElementCollection GetAsOdxElementCollection()
    {
      // Builds a new collection on each call; adding to or removing from it leaves this list as it
      // is.
      VOdxElementCollection oEC = new VOdxElementCollection();
      foreach (VSwVariable element in mCollection)
      {
        oEC.Add(element);
      }

      return oEC;
    }

    #endregion


    #region XPath

    /// <summary>
    /// The parent builds the path up to this collection; the index it reports is not used here, and
    /// the fixed step for this collection is appended.
    /// </summary>
    public override string GetXPath(VXPathType type)
    {
      String xPath = "";

      string index = "";

      xPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);

      return xPath += "/SW-VARIABLES";
    }

    public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
    {
      string xPath = "";

      xPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);

      VQualified qualifiedCaller = callerElement as VQualified;

      // ShortName paths identify a qualified child by its short name instead of its position.
      if ((qualifiedCaller != null) && (type == VXPathType.ShortName))
      {
        index = "SHORT-NAME='" + qualifiedCaller.GetShortName() + "'";
      }
      else
      {
        // Position is 1-based and counts only the children before the caller that have the
        // caller's XML tag. Example: children A, B and C share a tag and the caller is C, so i
        // goes 1, 2, 3 and index becomes "3". If the caller is not in the list, i ends one past
        // the number of children with that tag.
        int i = 1;
        VOdxElement element;

        foreach (VSwVariable child in mCollection)
        {
          element = child;

          if (element.GetXmlTag() == callerElement.GetXmlTag())
          {
            if (element == callerElement)
            {
              break;
            }
            i++;
          }
        }

        index = i.ToString();
      }


      // The computed index goes back through the ref argument and is not written into this path
      // step.
      return xPath += "/" + GetNameForXPATH(callerElement);

    }

    /// <summary>
    /// Returns the name which should be used in the XPath.
    ///
    /// For collections this is the tagname with an 'S' appended
    /// </summary>
    private String GetNameForXPATH(VOdxElement callerElement)
    {
      // The child's tag name with S appended names the step.
      string name = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
      name += "S";

      return name;

    }


    #endregion



    #region Accept and HandleTag

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitSwVariableCollection(this);
    }

    public override System.Boolean HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    {
      VSwVariable element = iElement as VSwVariable;

      // A child that is not a VSwVariable is refused before the tag is checked.
      if (element == null)
      {
        return false;
      }

      switch (iEnum)
      {
        case VOdxTagEnum.OT_SwVariable:
          Add(element);
          break;

        default:
          return false;

      }

      return true;
    }

    #endregion




    #region ICollection Members

    public void CopyTo(VSwVariable[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }

    int System.Collections.Generic.ICollection<VSwVariable>.Count
    {
      get { return Count(); }
    }

    public bool IsReadOnly
    {
      get { return false; }
    }


    #endregion

    #region IEnumerable Members

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    #endregion
  };
}
