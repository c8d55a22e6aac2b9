using System;
using System.Collections.Generic;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// Implementation class for the /ODX/DIAGLAYERS data structure
  /// </summary>
    [Serializable]
  public
#if PORTABLE_BUILD
  partial
#endif
  class VDiagLayerCollection : VOdxElement, IOdxElementCollection, IList<VDiagLayer>
  {
    private List<VDiagLayer> mCollection;

    /// <summary>
    /// Constructor of the /ODX/DIAG-LAYERS structure.
    /// </summary>
    /// <param name="iParent">Physical parent to the collection.</param>
    public VDiagLayerCollection(VOdxElement iParent) 
     : base(iParent)
    {
       mCollection = new List<VDiagLayer>();
       SetRootElement(iParent.GetRootElement());
       SetOdxTag(VOdxTagEnum.OT_DiagLayers);
    }
      
    /// <summary>
    /// Cloning constructor
    /// </summary>
    /// <param name="iRhs"> Object to take elements from.</param>
    /// <param name="iParent"> Physical parent to the collection.</param>
    public VDiagLayerCollection(VDiagLayerCollection iRhs, VOdxElement iParent)
    : base (iRhs, iParent)
    {
       mCollection = new List<VDiagLayer>();
       SetRootElement(iParent.GetRootElement());

       // create the collection by calling CloneDiagLayer for 
       // each element in the collection

       foreach (VDiagLayer element in iRhs.mCollection)
       {
          mCollection.Add(element.CloneDiagLayer(this));
       }
       SetRootElement(iParent.GetRootElement());
    }

    /// <summary>
    /// @see IOdxElementCollection::Clone()
    /// </summary>
    public VDiagLayerCollection Clone(VOdxElement iParent)
    {
      return new VDiagLayerCollection(this, iParent);
    }

    /// <summary>
    /// Get the number of elements in the collection.
    /// </summary>
    /// <returns>Number of elements in the collection.</returns>
    public int Count()
    {
      return mCollection.Count;
    }

    /// <summary>
    /// Add a new element at the end of collection.
    /// </summary>
    /// <param name="iElementToAdd">Object to be added.</param>
    public void Add(VDiagLayer iElementToAdd)
    {
      Insert(Count(), iElementToAdd); //so we have to add it at the end of the list
    }

    /// <summary>
    /// Remove a particular element from the collection if it exists.
    /// </summary>
    /// <param name="iElementToRemove">Object to be removed.</param>
    /// <returns>True if element existed and was removed.</returns>
    public bool Remove(VDiagLayer iElementToRemove)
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
        return false;
    }

    /// <summary>
    /// Remove all elements in the collection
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

    /// <summary>
    /// Returns an enumerator over the elements of the collection.
    /// </summary>
    /// <returns>Enumerator over the elements.</returns>
    public IEnumerator<VDiagLayer> GetEnumerator()
    {
      return mCollection.GetEnumerator();
    }

    public VDiagLayer this[int iValue]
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

    /// <summary>
    /// Returns the (first) element matching the given predicate
    /// </summary>
    /// <param name="iPredicate">Specifies the predicate</param>
    /// <returns>Matching element, or null</returns>
    public VDiagLayer Find(Predicate<VDiagLayer> iPredicate)
    {
      return mCollection.Find(iPredicate);
    }

    /// <summary>
    /// Returns all elements matching the given predicate
    /// </summary>
    /// <param name="iPredicate">Specifies the predicate</param>
    /// <returns>Matching elements</returns>
    public List<VDiagLayer> FindAll(Predicate<VDiagLayer> iPredicate)
    {
      return mCollection.FindAll(iPredicate);
    }

    /// <summary>
    /// This method determines whether an element is in the <see cref="T:System.Collections.Generic.ICollection`1" />.
    /// </summary>
    /// <param name="item">The object to locate in the <see cref="T:System.Collections.Generic.ICollection`1" />.</param>
    /// <returns>
    /// true if <paramref name="item" /> is found in the <see cref="T:System.Collections.Generic.ICollection`1" />; otherwise, false.
    /// </returns>
    public bool Contains(VDiagLayer item)
    {
      return mCollection.Contains(item);
    }

    /// <summary>
    /// Returns the first element for which the specified predicate is satisfied.
    /// </summary>
    /// <param name="predicate">The predicate.</param>
    /// <returns>D.I.N.I. check-model-loop: HIDE</returns>
    public int FindIndex(Predicate<VDiagLayer> predicate)
    {
      return mCollection.FindIndex(predicate);
    }

    /// <summary>
    /// Returns the first element for which the specified predicate is satisfied.
    /// Searching starts at the specified index.
    /// </summary>
    /// <param name="startIndex">Index to start search at.</param>
    /// <param name="predicate">The predicate.</param>
    /// <returns>D.I.N.I. check-model-loop: HIDE</returns>
    public int FindIndex(int startIndex, Predicate<VDiagLayer> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate);
    }

    /// <summary>
    /// Returns the first element for which the specified predicate is satisfied.
    /// Specified number of element are checked starting at the specified index
    /// </summary>
    /// <param name="startIndex">Index to start search at.</param>
    /// <param name="count">Number of element to check.</param>
    /// <param name="predicate">The predicate.</param>
    /// <returns>D.I.N.I. check-model-loop: HIDE</returns>
    public int FindIndex(int startIndex, int count, Predicate<VDiagLayer> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate);
    }

    /// <summary>
    /// Performs the specified operation on each element.
    /// </summary>
    /// <param name="item">The action to perform on each element</param>
    /// <returns>D.I.N.I. check-model-loop: HIDE</returns>
    public void ForEach(Action<VDiagLayer> item)
    {
      mCollection.ForEach(item);
    }

   /// <summary>
   /// Determines the index of a specific item in the <see cref="T:System.Collections.Generic.IList`1" />.
   /// </summary>
   /// <param name="item">The object to locate in the <see cref="T:System.Collections.Generic.IList`1" />.</param>
   /// <returns>
   /// The index of <paramref name="item" /> if found in the list; otherwise, -1.
   /// </returns>
   public int IndexOf(VDiagLayer item)
    {
      return mCollection.IndexOf(item);
    }

    /// <summary>
    /// Returns the index of specified item within the collection.
    /// If item isn't present, -1 is returned.
    /// </summary>
    /// <param name="item">Item to get the index of</param>
    /// <param name="index">Index where the search starts.</param>
    /// <returns>D.I.N.I. check-model-loop: HIDE</returns>
    public int IndexOf(VDiagLayer item, int index)
    {
      return mCollection.IndexOf(item, index);
    }

    /// <summary>
    /// Returns the index of specified item within the collection.
    /// If item isn't present, -1 is returned.
    /// </summary>
    /// <param name="item">Item to get the index of</param>
    /// <param name="index">Index where the search starts.</param>
    /// <param name="count">Number of elements to check.</param>
    /// <returns>D.I.N.I. check-model-loop: HIDE</returns>
    public int IndexOf(VDiagLayer item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count);
    }

    /// <summary>
    /// Insert a new element at a particular index in collection.
    /// </summary>
    /// <param name="index">Index at which the new object must be inserted.</param>
    /// <param name="item">Reference to elements to be inserted.</param>
    public void Insert(int index, VDiagLayer item)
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
    /// Remove the element at a particular index from the collection.
    /// </summary>
    /// <param name="index">Specifies the element to be removed.</param>
    public void RemoveAt(int index)
    {
      Remove(mCollection[index]);
    }

    /// <summary>
    /// Returns a safe difference list of <see cref="VOdxElement"/>.
    /// </summary>
    /// <returns>The safe difference list.</returns>
    public VOdxElementCollection GetAsOdxElementCollection()
    {
       VOdxElementCollection returnValue = new VOdxElementCollection();
       foreach (VDiagLayer element in mCollection)
       {
          returnValue.Add(element as VOdxElement);
       }
       return returnValue;
    }

    /// <summary> @see VOdxElement::getXPath()
    /// </summary>
    public override string GetXPath(VXPathType type)
    {
      string str = "";
      string index = "";
      str += GetPhysicalParent().GetInternalXPath(this, ref index, type);
      return str + "/" + "DIAG-LAYERS";
    }

    /// <summary> @see VOdxElement::getInternalXPath()
    /// </summary>
    public override string GetInternalXPath(VOdxElement callerElement,
                                           ref String index,
                                           VXPathType type)
    {
      String xPath = "";
      //all the needed version of GetXPATH are done in the class for the parent
      xPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);

      var q = callerElement as VQualified;
      if ((q != null) && (type == VXPathType.ShortName))
      {
        index = "SHORT-NAME='" + q.GetShortName() + "'";
      }
      else
      {
        //get the index of the element, XPath cannot CALL an abstract class
        //so there is no need to resolve the abstract class child elements
        //here also every diagLayer element is unique.
        int cntr = 1;//XPATH Elements start counting at 1, not 0
        foreach (var element in mCollection)
        {
	        var item = element;
          if (item.GetXmlTag() == callerElement.GetXmlTag())
          {
	          if( item == callerElement )
	            break;
	          cntr++;
	        }
        }
        index = cntr.ToString();
      }
      return(xPath + "/" + GetNameForXPATH(callerElement));
    }

    /// <summary>
    /// Get the name of the contained element.
    /// In all cases this is <name of the contained element> + S
    /// </summary>
    /// <param name="callerElement">The contained element.</param>
    /// <returns>Name for XPath.</returns>
    private string GetNameForXPATH(VOdxElement callerElement)
    {
       string returnValue = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
       returnValue += "S";
       return returnValue;
    }

    /// <summary>
    /// @see VOdxElement::accept
    /// </summary>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitDiagLayerCollection(this);
    }

    /// <summary>
    /// @see VOdxElement::handleTag()
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    { 
      var elementAsDiagLayer = iElement as VDiagLayer;
      if (elementAsDiagLayer == null)
        return false;
       
      switch (iEnum)
      {
         case VOdxTagEnum.OT_BaseVariant:
         case VOdxTagEnum.OT_EcuSharedData:
         case VOdxTagEnum.OT_EcuVariant:
         case VOdxTagEnum.OT_FunctionalGroup:
         case VOdxTagEnum.OT_Protocol:
            Add(elementAsDiagLayer); //Dispatch to specific function
            return true;
       }
       return false;
    }

    /// <summary>
    /// Copies the elements of the <see cref="T:System.Collections.Generic.ICollection`1" /> to an <see cref="T:System.Array" />, starting at a particular <see cref="T:System.Array" /> index.
    /// </summary>
    /// <param name="array">The one-dimensional <see cref="T:System.Array" /> that is the destination of the elements copied from <see cref="T:System.Collections.Generic.ICollection`1" />. The <see cref="T:System.Array" /> must have zero-based indexing.</param>
    /// <param name="arrayIndex">The zero-based index in <paramref name="array" /> at which copying begins.</param>
    /// <exception cref="T:System.ArgumentNullException">
    ///   <paramref name="array" /> is null.</exception>
    /// <exception cref="T:System.ArgumentOutOfRangeException">
    ///   <paramref name="arrayIndex" /> is less than 0.</exception>
    /// <exception cref="T:System.ArgumentException">
    ///   <paramref name="array" /> is multidimensional.
    /// -or-
    /// <paramref name="arrayIndex" /> is equal to or greater than the length of <paramref name="array" />.
    /// -or-
    /// The number of elements in the source <see cref="T:System.Collections.Generic.ICollection`1" /> is greater than the available space from <paramref name="arrayIndex" /> to the end of the destination <paramref name="array" />.
    /// -or-
    /// Type <paramref name="T" /> cannot be cast automatically to the type of the destination <paramref name="array" />.</exception>
    public void CopyTo(VDiagLayer[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex);
    }
    int ICollection<VDiagLayer>.Count
    {
      get
      {
        return Count();
      }
    }

    public bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.mCollection.GetEnumerator();
    }
  }
}
