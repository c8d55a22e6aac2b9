namespace Vector.ODXToolset.ODX201Model
{
   using System;
   using System.Collections;
   using System.Collections.Generic;

   /// <summary>
   /// (5.5.6)
   /// </summary>
   [Serializable]
   public class VPhysicalDimensionCollection : VOdxElement, IOdxElementCollection, IList<VPhysicalDimension>
   {
      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="VPhysicalDimensionCollection"/> class.
      /// </summary>
      /// <param name="iParent">The parent element.</param>
      public VPhysicalDimensionCollection(VOdxElement iParent)
         : base(iParent)
      {
         // The backing list is created before the root is set, so this collection is usable as
         // soon as the base constructor has run.
         mCollection = new List<VPhysicalDimension>();
         // The root comes from the parent. The parent must already be attached to a root, or later
         // lookups such as IsInEditMode and the IdRefMapRemover calls have nothing to work on.
         SetRootElement(iParent.GetRootElement());

         // The tag is fixed here rather than passed in, because this collection only ever stands
         // for PHYSICAL-DIMENSIONS.
         this.SetOdxTag(VOdxTagEnum.OT_PhysicalDimensions);
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="VPhysicalDimensionCollection"/> class.
      /// </summary>
      /// <param name="iRhs">The instance to copy.</param>
      /// <param name="iParent">The instance becoming the parent.</param>
      public VPhysicalDimensionCollection(VPhysicalDimensionCollection iRhs, VOdxElement iParent)
         : base(iRhs, iParent)
      {
         // The copy gets its own list. Sharing the source list would let edits to one model change
         // the other.
         mCollection = new List<VPhysicalDimension>();
         // The root is set before the children are cloned, because each Clone(this) takes this
         // collection as its parent and may read its root while it is being built.
         SetRootElement(iParent.GetRootElement());
         foreach (VPhysicalDimension physicalDimension in iRhs.mCollection)
         {
            // Each dimension is deep-copied with this collection as its parent. The source order
            // is kept, so 1-based XPath indexes stay the same in the copy.
            mCollection.Add(physicalDimension.Clone(this));
         }

         // The root is set a second time after cloning. This keeps the root from the new parent
         // even if the base copy or a child clone changed it in the meantime.
         SetRootElement(iParent.GetRootElement());
      }

      #endregion

      #region Methods
      /// <summary>
      /// Create and return a copy of this object.
      /// </summary>
      /// <param name="iParent">The instance becoming the parent.</param>
      /// <returns>The created instance.</returns>
      public VPhysicalDimensionCollection Clone(VOdxElement iParent)
      {
         // Delegates to the copy constructor, so the clone is re-rooted under iParent and its
         // children are cloned too.
         return new VPhysicalDimensionCollection(this, iParent);
      }

      /// <summary>
      /// Gets the number of elements currently in the collection.
      /// </summary>
      /// <returns>Number of elements.</returns>
      public int Count()
      {
         // Count is a method here; ICollection<T>.Count is implemented explicitly further down and
         // forwards to it.
         return this.mCollection.Count;
      }

      /// <summary>
      /// Adds a new element to the collection.
      /// </summary>
      /// <param name="iElementToAdd">The element instance to add.</param>
      public void Add(VPhysicalDimension iElementToAdd)
      {
         // Add is Insert at the end, so appended items get the same parent setup, edit-mode
         // registration and change notification as inserted ones.
         this.Insert(this.Count(), iElementToAdd);
      }

      /// <summary>
      /// Removes an element from the collection.
      /// </summary>
      /// <param name="iElementToRemove">The element to remove.</param>
      /// <returns>True if the element was in the list, false otherwise.</returns>
      public bool Remove(VPhysicalDimension iElementToRemove)
      {
         // Null is ignored and returns false without raising a change notification.
         if (iElementToRemove != null)
         {
            // In edit mode, the element's ID entries are removed from the root's map first, while
            // the element is still in the list, so no map entry is left pointing at a detached
            // element.
            if (this.IsInEditMode)
            {
               iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
            }

            // The change notification below is raised even when the element was not in the list
            // and this returns false.
            bool returnValue = this.mCollection.Remove(iElementToRemove);
            this.OnChanged();
            return returnValue;
         }

         return false;
      }

      /// <summary>
      /// Removes all entries from the collection.
      /// </summary>
      public void Clear()
      {
         // In edit mode, the whole collection is visited before clearing so that every child's ID
         // entry is removed from the root's map. After Clear there would be nothing left to visit.
         if (this.IsInEditMode)
         {
            this.Accept(new IdRefMapRemover(this.GetRootElement()));
         }

         // The notification is raised even when the list was already empty.
         this.mCollection.Clear();
         this.OnChanged();
      }

      /// <summary>
      /// Returns an <see cref="System.Collections.Generic.IEnumerator{VPhysicalDimension}"/> which can be used
      /// to iterate over the list elements.
      /// </summary>
      /// <returns>The enumerator.</returns>
      public new IEnumerator<VPhysicalDimension> GetEnumerator()
      {
         // This hides the base GetEnumerator with a typed one. Changing the list while it is being
         // enumerated throws, as List<T> does.
         return this.mCollection.GetEnumerator();
      }

      /// <summary>
      /// Gets or sets the element at the specified index.
      /// </summary>
      /// <param name="iValue">The index.</param>
      /// <returns>The element.</returns>
      public VPhysicalDimension this[int iValue]
      {
         get { return this.mCollection[iValue]; }
         // The setter writes straight into the list. Unlike Insert, it does not set the physical
         // parent, register in edit mode, or call OnChanged.
         set { this.mCollection[iValue] = value; }
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.Find(Predicate{T})"/>
      /// </summary>
      /// <param name="iPredicate">Predicate for the find operation.</param>
      /// <returns></returns>
      public VPhysicalDimension Find(Predicate<VPhysicalDimension> iPredicate)
      {
         // Returns null when nothing matches, as List<T>.Find does for reference types.
         return this.mCollection.Find(iPredicate);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.FindAll(Predicate{T})"/>
      /// </summary>
      /// <param name="iPredicate">Predicate for the FindAll operation.</param>
      /// <returns></returns>
      public List<VPhysicalDimension> FindAll(Predicate<VPhysicalDimension> iPredicate)
      {
         // Returns a new list, so changes to the result do not change this collection.
         return this.mCollection.FindAll(iPredicate);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.Contains(T)"/>
      /// </summary>
      /// <param name="item">The item to find.</param>
      /// <returns>True, if the collection contains the item.</returns>
      public bool Contains(VPhysicalDimension item)
      {
         // Uses reference equality unless VPhysicalDimension overrides Equals.
         return this.mCollection.Contains(item);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.FindIndex(Predicate{T})"/>
      /// </summary>
      /// <param name="predicate">The predicate.</param>
      /// <returns>Index of the found item.</returns>
      public int FindIndex(Predicate<VPhysicalDimension> predicate)
      {
         // Returns -1 when nothing matches.
         return this.mCollection.FindIndex(predicate);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.FindIndex(int, Predicate{T})"/>
      /// </summary>
      /// <param name="startIndex">The start index.</param>
      /// <param name="predicate">The predicate.</param>
      /// <returns>Index of the found item.</returns>
      public int FindIndex(int startIndex, Predicate<VPhysicalDimension> predicate)
      {
         return this.mCollection.FindIndex(startIndex, predicate);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.FindIndex(int, int, Predicate{T})"/>
      /// </summary>
      /// <param name="startIndex">The start index.</param>
      /// <param name="count">The count.</param>
      /// <param name="predicate">The predicate.</param>
      /// <returns>Index of the found item.</returns>
      public int FindIndex(int startIndex, int count, Predicate<VPhysicalDimension> predicate)
      {
         return this.mCollection.FindIndex(startIndex, count, predicate);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.ForEach(Action{T})"/>
      /// </summary>
      /// <param name="item">The action.</param>
      public void ForEach(Action<VPhysicalDimension> item)
      {
         // The action runs on the live list; adding or removing items inside it throws.
         this.mCollection.ForEach(item);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.IndexOf(T)"/>
      /// </summary>
      /// <param name="item">The item.</param>
      /// <returns>The index.</returns>
      public int IndexOf(VPhysicalDimension item)
      {
         // Returns -1 when the item is not present.
         return this.mCollection.IndexOf(item);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.IndexOf(T, int)"/>
      /// </summary>
      /// <param name="item">The item.</param>
      /// <param name="index">The index.</param>
      /// <returns>The index.</returns>
      public int IndexOf(VPhysicalDimension item, int index)
      {
         return this.mCollection.IndexOf(item, index);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.IndexOf(T, int, int)"/>
      /// </summary>
      /// <param name="item">The item.</param>
      /// <param name="index">The index.</param>
      /// <param name="count">The count.</param>
      /// <returns>The index.</returns>
      public int IndexOf(VPhysicalDimension item, int index, int count)
      {
         return this.mCollection.IndexOf(item, index, count);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.Insert(int, T)"/>
      /// </summary>
      /// <param name="index">The index.</param>
      /// <param name="item">The item to insert.</param>
      public void Insert(int index, VPhysicalDimension item)
      {
         // The parent is set before registration, so the element's root and XPath can already be
         // resolved through this collection while the ID map and links are updated.
         item.SetPhysicalParent(this);

         // ID registration and link resolving happen only in edit mode. While a file is being read
         // they are presumably done in one pass later, so new items are just attached.
         if (this.IsInEditMode)
         {
            // This runs before the item is in the list. An exception here leaves the list
            // unchanged.
            this.InvokeIdRefMapAdderAndLinkResolver(item);
         }

         // An index outside 0..Count throws here, after the parent has been set and any
         // registration has already run.
         this.mCollection.Insert(index, item);
         this.OnChanged();
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.RemoveAt(int)"/>
      /// </summary>
      /// <param name="index">The index.</param>
      public void RemoveAt(int index)
      {
         // Goes through Remove so the ID map is updated in edit mode. An out-of-range index throws
         // before anything is removed.
         this.Remove(this.mCollection[index]);
      }

      /// <summary>
      /// <see cref="IOdxElementCollection.GetAsOdxElementCollection()"/>
      /// </summary>
      /// <returns></returns>
      public VOdxElementCollection GetAsOdxElementCollection()
      {
         // Builds a new untyped snapshot; later changes to this collection do not show up in it.
         VOdxElementCollection returnCollection = new VOdxElementCollection();

         foreach (VPhysicalDimension element in this.mCollection)
         {
            returnCollection.Add(element);
         }

         return returnCollection;
      }

      /// <inheritdoc />
      /// <summary>
      /// <see cref="VOdxElement.GetXPath"/>
      /// </summary>
      /// <returns>xpath</returns>
      public override string GetXPath(VXPathType type)
      {
         string xpath = "";
         string index = "";
         // The parent builds the path up to this collection; the index it hands back is not used
         // here.
         xpath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

         // Example: a parent path of "/X" gives "/X/PHYSICAL-DIMENSIONS".
         return xpath + "/" + "PHYSICAL-DIMENSIONS";
      }

      /// <summary>
      /// <see cref="VOdxElement.GetInternalXPath"/>
      /// </summary>
      /// <param name="callerElement">The caller element.</param>
      /// <param name="index">The index string.</param>
      /// <returns>xpath</returns>
      public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
      {
         string xpath = "";
         // The parent's path is built first. The index it sets through the ref parameter is then
         // overwritten below with the child's index.
         xpath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

         VQualified qualifiedCallerElement = callerElement as VQualified;

         // ODX-849: ShortName instead of Xpath index for XReferenceable-objects
         if ((qualifiedCallerElement != null) && (type == VXPathType.ShortName))
         {
            // Example: short name "Len" gives the index "SHORT-NAME='Len'".
            index = "SHORT-NAME='" + qualifiedCallerElement.GetShortName() + "'";
         }
         else
         {
            // XPath indexes are 1-based.
            int itemIndex = 1;

            // Only siblings with the same XML tag are counted, before the caller is reached. With
            // items A, B, caller C of one tag, the index is 3.
            foreach (VPhysicalDimension item in this.mCollection)
            {
               VOdxElement odxElement = item as VOdxElement;

               // The `as` cast always succeeds, because every item is a VOdxElement.
               if (odxElement.GetXmlTag() == callerElement.GetXmlTag())
               {
                  if (odxElement == callerElement)
                  {
                     // If the caller is not in this list, the loop runs to the end and the index
                     // becomes the count of same-tag items plus 1.
                     break;
                  }
                  else
                  {
                     ++itemIndex;
                  }
               }
            }

            index = itemIndex.ToString();
         }

         // The child step is the tag name plus "S"; the index itself is passed back through the
         // ref parameter, not appended here.
         return xpath + "/" + this.GetNameForXPATH(callerElement);
      }

      private string GetNameForXPATH(VOdxElement callerElement)
      {
         // The name comes from the caller's ODX tag, not from this collection's tag.
         string returnValue = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());

         returnValue += "S";

         return returnValue;
      }

      /// <summary>
      /// <see cref="VOdxElement.Accept"/>
      /// </summary>
      /// <param name="visitor"></param>
      public override void Accept(VOdxElementVisitor visitor)
      {
         // Visits only this collection. Whether the children are visited is up to the visitor.
         visitor.VisitPhysicalDimensionCollection(this);
      }

      /// <summary>
      /// Used by the deserialization to handle the elements contained by this list.
      /// <see cref="VOdxElement.HandleTag"/>
      /// </summary>
      /// <param name="iEnum">The tag enum.</param>
      /// <param name="iElement">The element.</param>
      /// <returns>True, if the element has been handled. False, otherwise.</returns>
      public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
      {
         // Anything that is not a VPhysicalDimension is rejected, whatever its tag.
         VPhysicalDimension physicalDimension = iElement as VPhysicalDimension;

         if (physicalDimension == null)
         {
            return false;
         }

         switch (iEnum)
         {
            case VOdxTagEnum.OT_PhysicalDimension:
               {
                  // Goes through Add, so items read from a file get their parent set and are
                  // registered if edit mode is on.
                  this.Add(physicalDimension);
                  return true;
               }

            default:
               {
                  return false;
               }
         }
      }

      #endregion

      #region IList<VPhysicalDimension> Members

      /// <summary>
      /// Copies to array.
      /// </summary>
      /// <param name="array">The array.</param>
      /// <param name="arrayIndex">Index of the array.</param>
      public void CopyTo(VPhysicalDimension[] array, int arrayIndex)
      {
         // Copies element references, not clones.
         this.mCollection.CopyTo(array, arrayIndex);
      }

      int ICollection<VPhysicalDimension>.Count
      {
         // Forwards to Count() so both Count forms always agree.
         get { return this.Count(); }
      }

      /// <summary>
      /// Gets a value indicating whether this instance is read only.
      /// </summary>
      /// <value>
      ///   <c>true</c> if this instance is read only; otherwise, <c>false</c>.
      /// </value>
      public bool IsReadOnly
      {
         // Always false: the collection can be changed through every IList member.
         get { return false; }
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         // The untyped enumerator walks the same list as the typed one.
         return this.mCollection.GetEnumerator();
      }

      #endregion

      #region Fields

      private List<VPhysicalDimension> mCollection;

      #endregion
   }
}
