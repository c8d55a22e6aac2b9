namespace Vector.ODXToolset.ODX201Model
{
  using System.Collections;
  using System.Collections.Generic;
  using System;



  /// <summary>
  /// Ordered list of output parameters that keeps the root's ID reference map current while in edit
  /// mode and builds XPath steps for its items.
  /// </summary>
  [System.SerializableAttribute]
  public class VOutputParamCollection : VOdxElement, IOdxElementCollection, IList<VOutputParam>
  {
    public VOutputParamCollection(VOdxElement iParent) : base(iParent)
    {
      mCollection = new List<VOutputParam>();

      SetRootElement(iParent.GetRootElement());

      SetOdxTag(VOdxTagEnum.OT_OutputParams);
    }


    public VOutputParamCollection(VOutputParamCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
    {
      mCollection = new List<VOutputParam>();
      // The root is set before the items are cloned, so each clone can reach the model root while
      // it is built.
      SetRootElement(iParent.GetRootElement());

      foreach (VOutputParam eachItem in iRhs.mCollection)
      {
        mCollection.Add(eachItem.Clone(this));
      }


      SetRootElement(iParent.GetRootElement());
    }

    public VOutputParamCollection Clone(VOdxElement iParent)
    {
      return new VOutputParamCollection(this, iParent);
    }


    /// <summary>
    /// Returns the number of items in the collection.
    /// </summary>
    /// <returns>The number of items this collection holds. </returns>
    public int Count()
    {
      return mCollection.Count;
    }

    /// <summary>
    /// Adds the object to the end of the collection.
    /// </summary>
    /// <param name="iElementToAdd"> Specifies the element to be added. </param>
    public void Add(VOutputParam iElementToAdd)
    {
      // Goes through Insert so that appended items are also parented and registered in the ID map.
      this.Insert(Count(), iElementToAdd);
    }

    /// <summary>
    /// removes an item from this collection.
    /// </summary>
    /// <param name="iElementToRemove">the item to remove</param>
    public bool Remove(VOutputParam iElementToRemove)
    {
      // A null argument returns false and raises no change notification.
      if (iElementToRemove != null)
      {
        if (this.IsInEditMode == true)
        {
          // ID map entries are removed before the item leaves the list, even when the item is not
          // in this collection and Remove then returns false.
          iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
        }


        bool result = mCollection.Remove(iElementToRemove);
        OnChanged();

        return result;
      }


      return false;
    }

    /// <summary>
    /// Removes all of the contents of the collection.
    /// </summary>
    public void Clear()
    {
      if (this.IsInEditMode == true)
      {
        // The visitor walks the whole collection, so every item's ID entries are removed before
        // the list is emptied.
        this.Accept(new IdRefMapRemover(this.GetRootElement()));
      }

      mCollection.Clear();
      OnChanged();
    }

    #region Generic collection interface implementation

    /// <summary>
    ///  Returns an enumerator that iterates through the collection.
    /// </summary>
    /// <returns> IEnumerator  </returns>
    public IEnumerator<VOutputParam> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    /// <summary>
    /// Gets or sets the item at the specified index. In C#, this property is the indexer.
    /// </summary>
    /// <param name="iValue">Zero-based index of the item of the collection.</param>
    /// <returns> element of type VOutputParam</returns>
    /// <value> element of type VOutputParam</value>
    public VOutputParam this[int iValue]
    {
      get
      {
        return mCollection[iValue];
      }
      // The indexer setter writes straight to the list; it neither sets a parent nor updates the
      // ID map and sends no change notification, unlike Insert.
      set
      {
        mCollection[iValue] = value;
      }
    }

    /// <summary>
    /// Returns the first item matching the specified predicate. 
    /// </summary>
    /// <param name="iPredicate"> Represents a method that defines a set of criteria and determines whether the specified object meets those criteria.</param>
    /// <returns> the first item matching the specified predicate </returns>
    public VOutputParam Find(Predicate<VOutputParam> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    /// <summary>
    /// Returns all items matching the specified predicate. 
    /// </summary>
    /// <param name="iPredicate"> Represents a method that defines a set of criteria and determines whether the specified object meets those criteria.</param>
    /// <returns> all items matching the specified predicate </returns>
    public List<VOutputParam> FindAll(Predicate<VOutputParam> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    /// <summary>
    /// Determines whether the specified object is contained in the collection. 
    /// <param name="item"> The item to determin whether it is contained in the collection.</param>
    /// <returns> item </returns>
    public bool Contains(VOutputParam item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(Predicate<VOutputParam> predicate)
    {
      return mCollection.FindIndex(predicate);
    }
    public int FindIndex(int startIndex, Predicate<VOutputParam> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }
    public int FindIndex(int startIndex, int count, Predicate<VOutputParam> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }
    public void ForEach(Action<VOutputParam> item)
    {
      mCollection.ForEach(item);
    }


    /// <summary>
    /// Searches the list for the specified item in the collection. 
    /// <param name="item"> The item to be found.</param>
    /// <returns> the index of the found item </returns>
    public int IndexOf(VOutputParam item)
    {
      return mCollection.IndexOf(item);
    }

    /// <summary>
    /// Searches the list for the specified item in the collection. 
    /// <param name="item"> The item to be found.</param>
    /// <param name="index">The index to start the search.</param>
    /// <returns> the index of the found item </returns>
    public int IndexOf(VOutputParam item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    /// <summary>
    /// Searches the list for the specified item in the collection. 
    /// <param name="item"> The item to be found.</param>
    /// <param name="index">The index to start the search.</param>
    /// <param name="count">The count of items to check.</param>
    /// <returns> the index of the found item </returns>
    public int IndexOf(VOutputParam item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }


    /// <summary>
    /// Inserts an item into the collections at the specified position.
    /// <param name="index"> The index to insert the item. </param>
    /// <param name="item"> The item to be inserted. </param>
    /// </summary>
    public void Insert(int index, VOutputParam item)
    {
      // The parent is set before registration, so the ID adder and link resolver can see where the
      // item sits in the tree.
      item.SetPhysicalParent(this);


      // add to ID Reference Map
      if (this.IsInEditMode == true)
      {
        this.InvokeIdRefMapAdderAndLinkResolver(item);
      }


      // An index outside 0..Count throws here, after the item is already parented and registered.
      this.mCollection.Insert(index, item);
      OnChanged();
    }

    /// <summary>
    /// Removes an item at the specified position.
    /// </summary>
    /// <param name="index"> The zero-based index of the item to remove.</param>
    public void RemoveAt(int index)
    {
      // An out-of-range index throws from the list before anything is changed.
      this.Remove(mCollection[index]);
    }


    public VOdxElementCollection GetAsOdxElementCollection()
    {
      VOdxElementCollection collection = new VOdxElementCollection();
      foreach (VOutputParam item in mCollection)
      {
        collection.Add(item);
      }
      return collection;
    }

    #endregion


    // ################
    // public interface
    // ################
    public override string GetXPath(VXPathType type)
    {
      string path = "";
      string indexes = "";
      // The collection's own XPath step has no predicate, so the index that the parent fills in is
      // discarded.
      path += this.GetPhysicalParent().GetInternalXPath(this, ref indexes, type);
      path += "/OUTPUT-PARAMS";
      return path;
    }

    public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
    {
      string path = "";
      path += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

      // In normal mode a named item is addressed by its short name, for example SHORT-NAME='Temp';
      // otherwise it is addressed by its 1-based position.
      if (callerElement is VQualified && (type == VXPathType.ShortName))
      {
        VQualified callerQCastElement = callerElement as VQualified;
        index = "SHORT-NAME='" + callerQCastElement.GetShortName() + "'";
      }
      else
      {
        // The position counts only items with the same XML tag that come before the caller; for
        // example, the third such item gives "3".
        int itemIndex = 1;
        foreach (VOutputParam item in mCollection)
        {
          VOdxElement element = item as VOdxElement; // Get as a VOdxElement to compare equal tags
          if (element.GetXmlTag() == callerElement.GetXmlTag())
          {
            if (element != callerElement)
            {
              itemIndex++;
            }
            else
            {
              break;
            }
          }
        }
        index = itemIndex.ToString();
      }

      // The step is the caller's tag name with an S added, and the index is returned separately
      // through the ref argument.
      path += "/" + GetNameForXPATH(callerElement);
      return path;
    }

    private string GetNameForXPATH(VOdxElement callerElement)
    {
      string tmpstr = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
      tmpstr += "S";
      return tmpstr;
    }


    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitOutputParamCollection(this);
    }


    // ################
    // public interface
    // ################
    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    {
      VOutputParam castElement = iElement as VOutputParam;
      // A wrong element type is refused with false rather than an exception.
      if (castElement == null)
        return false; // visitor pattern dispatches incorrect items without an exception



      switch (iEnum)
      {
        case VOdxTagEnum.OT_OutputParam:
        Add(castElement);
        break;

        default:
          return false;
      }
      return true;
    }




    #region Implentation of interface IList<VOutputParam>

    public void CopyTo(VOutputParam[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }
    /// <summary>
    /// Explicit implementation, because the class also has a Count() method with the same name.
    /// </summary>
    int ICollection<VOutputParam>.Count
    {
      get { return Count(); }
    }

    public bool IsReadOnly
    {
      get { return false; }
    }
    #endregion

    #region Implentation of interface IEnumerable

    IEnumerator IEnumerable.GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    #endregion

    /// <summary>
    ///  Hold the internal data collection. (synonyme to the std::vector)
    /// </summary>
    private List<VOutputParam> mCollection;
  }

}
