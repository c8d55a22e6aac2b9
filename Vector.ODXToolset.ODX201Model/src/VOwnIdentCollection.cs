namespace Vector.ODXToolset.ODX201Model
{
  using System.Collections;
  using System.Collections.Generic;
  using System;



  /// <summary>
  /// Ordered list of own identifications that keeps the root's ID reference map current in edit
  /// mode and builds XPath steps for its items.
  /// </summary>
  [System.SerializableAttribute]
  public class VOwnIdentCollection : VOdxElement, IOdxElementCollection, IList<VOwnIdent>
  {
    public VOwnIdentCollection(VOdxElement iParent) : base(iParent)
    {
      mCollection = new List<VOwnIdent>();

      SetRootElement(iParent.GetRootElement());

      SetOdxTag(VOdxTagEnum.OT_OwnIdents);
    }


    public VOwnIdentCollection(VOwnIdentCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
    {
      mCollection = new List<VOwnIdent>();
      // The root is set before cloning, so each cloned item can reach the model root while it is
      // built.
      SetRootElement(iParent.GetRootElement());

      foreach (VOwnIdent eachItem in iRhs.mCollection)
      {
        mCollection.Add(eachItem.Clone(this));
      }


      SetRootElement(iParent.GetRootElement());
    }

    public VOwnIdentCollection Clone(VOdxElement iParent)
    {
      return new VOwnIdentCollection(this, iParent);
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
    public void Add(VOwnIdent iElementToAdd)
    {
      // Appending goes through Insert, so added items are parented and registered.
      this.Insert(Count(), iElementToAdd);
    }

    /// <summary>
    /// removes an item from this collection.
    /// </summary>
    /// <param name="iElementToRemove">the item to remove</param>
    public bool Remove(VOwnIdent iElementToRemove)
    {
      // A null argument returns false and sends no change notification.
      if (iElementToRemove != null)
      {
        if (this.IsInEditMode == true)
        {
          // ID entries are removed before the list is checked, even when the item is not in this
          // collection and Remove returns false.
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
        // The visitor covers every item, so all their ID entries are removed before the list is
        // emptied.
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
    public IEnumerator<VOwnIdent> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    /// <summary>
    /// Gets or sets the item at the specified index. In C#, this property is the indexer.
    /// </summary>
    /// <param name="iValue">Zero-based index of the item of the collection.</param>
    /// <returns> element of type VOwnIdent</returns>
    /// <value> element of type VOwnIdent</value>
    public VOwnIdent this[int iValue]
    {
      get
      {
        return mCollection[iValue];
      }
      // The setter does not parent or register the item and sends no change notification; use
      // Insert to keep the ID map current.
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
    public VOwnIdent Find(Predicate<VOwnIdent> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    /// <summary>
    /// Returns all items matching the specified predicate. 
    /// </summary>
    /// <param name="iPredicate"> Represents a method that defines a set of criteria and determines whether the specified object meets those criteria.</param>
    /// <returns> all items matching the specified predicate </returns>
    public List<VOwnIdent> FindAll(Predicate<VOwnIdent> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    /// <summary>
    /// Determines whether the specified object is contained in the collection. 
    /// <param name="item"> The item to determin whether it is contained in the collection.</param>
    /// <returns> item </returns>
    public bool Contains(VOwnIdent item)
    {
      return mCollection.Contains(item);
    }

    public int FindIndex(Predicate<VOwnIdent> predicate)
    {
      return mCollection.FindIndex(predicate);
    }
    public int FindIndex(int startIndex, Predicate<VOwnIdent> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }
    public int FindIndex(int startIndex, int count, Predicate<VOwnIdent> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }
    public void ForEach(Action<VOwnIdent> item)
    {
      mCollection.ForEach(item);
    }


    /// <summary>
    /// Searches the list for the specified item in the collection. 
    /// <param name="item"> The item to be found.</param>
    /// <returns> the index of the found item </returns>
    public int IndexOf(VOwnIdent item)
    {
      return mCollection.IndexOf(item);
    }

    /// <summary>
    /// Searches the list for the specified item in the collection. 
    /// <param name="item"> The item to be found.</param>
    /// <param name="index">The index to start the search.</param>
    /// <returns> the index of the found item </returns>
    public int IndexOf(VOwnIdent item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    /// <summary>
    /// Searches the list for the specified item in the collection. 
    /// <param name="item"> The item to be found.</param>
    /// <param name="index">The index to start the search.</param>
    /// <param name="count">The count of items to check.</param>
    /// <returns> the index of the found item </returns>
    public int IndexOf(VOwnIdent item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }


    /// <summary>
    /// Inserts an item into the collections at the specified position.
    /// <param name="index"> The index to insert the item. </param>
    /// <param name="item"> The item to be inserted. </param>
    /// </summary>
    public void Insert(int index, VOwnIdent item)
    {
      // The parent is set before registration, so the ID adder and link resolver see the item's
      // place in the tree.
      item.SetPhysicalParent(this);


      // add to ID Reference Map
      if (this.IsInEditMode == true)
      {
        this.InvokeIdRefMapAdderAndLinkResolver(item);
      }


      // An invalid index throws here, after the item has already been parented and registered.
      this.mCollection.Insert(index, item);
      OnChanged();
    }

    /// <summary>
    /// Removes an item at the specified position.
    /// </summary>
    /// <param name="index"> The zero-based index of the item to remove.</param>
    public void RemoveAt(int index)
    {
      // An out-of-range index throws before anything is changed.
      this.Remove(mCollection[index]);
    }


    public VOdxElementCollection GetAsOdxElementCollection()
    {
      VOdxElementCollection collection = new VOdxElementCollection();
      foreach (VOwnIdent item in mCollection)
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
      // The index filled in by the parent is discarded, because the collection's own step has no
      // predicate.
      path += this.GetPhysicalParent().GetInternalXPath(this, ref indexes, type);
      path += "/OWN-IDENTS";
      return path;
    }

    public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
    {
      string path = "";
      path += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

      // In normal mode a named item is addressed by its short name; otherwise it is addressed by
      // its 1-based position.
      if (callerElement is VQualified && (type == VXPathType.ShortName))
      {
        VQualified callerQCastElement = callerElement as VQualified;
        index = "SHORT-NAME='" + callerQCastElement.GetShortName() + "'";
      }
      else
      {
        // Counts only the earlier items that share the caller's XML tag; for example, the second
        // match gives "2". If the caller is not found, the count is one more than the number of
        // matches.
        int itemIndex = 1;
        foreach (VOwnIdent item in mCollection)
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

      // The step is the caller's tag name with an S added, and the index is passed back through
      // the ref argument.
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
      visitor.VisitOwnIdentCollection(this);
    }


    // ################
    // public interface
    // ################
    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    {
      VOwnIdent castElement = iElement as VOwnIdent;
      // A wrong element type is refused with false rather than an exception.
      if (castElement == null)
        return false; // visitor pattern dispatches incorrect items without an exception



      switch (iEnum)
      {
        case VOdxTagEnum.OT_OwnIdent:
        Add(castElement);
        break;

        default:
          return false;
      }
      return true;
    }




    #region Implentation of interface IList<VOwnIdent>

    public void CopyTo(VOwnIdent[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }
    /// <summary>
    /// Explicit implementation, because Count() already exists as a method.
    /// </summary>
    int ICollection<VOwnIdent>.Count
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
    private List<VOwnIdent> mCollection;
  }

}
