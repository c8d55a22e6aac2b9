namespace Vector.ODXToolset.ODX201Model
{
   using System;
   using System.Collections;
   using System.Collections.Generic;

   /// <summary>
   /// (9.10.4)
   /// </summary>
   [Serializable]
   public class VPhysicalVehicleLinkCollection : VOdxElement, IOdxElementCollection, IList<VPhysicalVehicleLink>
   {
      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="VPhysicalVehicleLinkCollection"/> class.
      /// </summary>
      /// <param name="iParent">The parent element.</param>
      public VPhysicalVehicleLinkCollection(VOdxElement iParent)
         : base(iParent)
      {
         // The list is created before the root is set, so the collection is usable at once.
         this.mCollection = new List<VPhysicalVehicleLink>();
         // The parent must already be attached to a root for lookups and edit-mode handling to
         // work.
         this.SetRootElement(iParent.GetRootElement());
         // The tag is fixed, because this collection only ever stands for PHYSICAL-VEHICLE-LINKS.
         this.SetOdxTag(VOdxTagEnum.OT_PhysicalVehicleLinks);
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="VPhysicalVehicleLinkCollection"/> class.
      /// </summary>
      /// <param name="iRhs">The instance to copy.</param>
      /// <param name="iParent">The instance becoming the parent.</param>
      public VPhysicalVehicleLinkCollection(VPhysicalVehicleLinkCollection iRhs, VOdxElement iParent)
         : base(iRhs, iParent)
      {
         // The copy gets its own list, so edits to one model do not change the other.
         this.mCollection = new List<VPhysicalVehicleLink>();
         // The root is set before cloning, because each child clone takes this collection as its
         // parent and may read its root.
         SetRootElement(iParent.GetRootElement());
         foreach (VPhysicalVehicleLink physicalVehicleLink in iRhs.mCollection)
         {
            // Deep copies keep the source order, so 1-based XPath indexes stay the same in the
            // copy.
            this.mCollection.Add(physicalVehicleLink.Clone(this));
         }

         // The root from the new parent is set again after the children have been cloned.
         this.SetRootElement(iParent.GetRootElement());
      }

      #endregion

      #region Methods
      /// <summary>
      /// Create and return a copy of this object.
      /// </summary>
      /// <param name="iParent">The instance becoming the parent.</param>
      /// <returns>The created instance.</returns>
      public VPhysicalVehicleLinkCollection Clone(VOdxElement iParent)
      {
         return new VPhysicalVehicleLinkCollection(this, iParent);
      }

      /// <summary>
      /// Gets the number of elements currently in the collection.
      /// </summary>
      /// <returns>Number of elements.</returns>
      public int Count()
      {
         return this.mCollection.Count;
      }

      /// <summary>
      /// Adds a new element to the collection.
      /// </summary>
      /// <param name="iElementToAdd">The element instance to add.</param>
      public void Add(VPhysicalVehicleLink iElementToAdd)
      {
         // Add is Insert at the end, so it shares parent setup, registration and notification.
         this.Insert(this.Count(), iElementToAdd);
      }

      /// <summary>
      /// Removes an element from the collection.
      /// </summary>
      /// <param name="iElementToRemove">The element to remove.</param>
      /// <returns>True if the element was in the list, false otherwise.</returns>
      public bool Remove(VPhysicalVehicleLink iElementToRemove)
      {
         // Null is ignored and returns false without a change notification.
         if (iElementToRemove != null)
         {
            // In edit mode, the element's ID entries are removed from the root's map while it is
            // still in the list.
            if (this.IsInEditMode)
            {
               iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
            }

            // The notification is raised even when the element was not found.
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
         // Every child is visited before clearing, so their ID entries are removed while they are
         // still reachable.
         if (this.IsInEditMode)
         {
            this.Accept(new IdRefMapRemover(this.GetRootElement()));
         }

         // The notification is raised even when the list was already empty.
         this.mCollection.Clear();
         this.OnChanged();
      }

      /// <summary>
      /// Returns an <see cref="System.Collections.Generic.IEnumerator{VPhysicalVehicleLink}"/> which can be used
      /// to iterate over the list elements.
      /// </summary>
      /// <returns>The enumerator.</returns>
      public new IEnumerator<VPhysicalVehicleLink> GetEnumerator()
      {
         // Changing the list during enumeration throws, as List<T> does.
         return this.mCollection.GetEnumerator();
      }

      /// <summary>
      /// Gets or sets the element at the specified index.
      /// </summary>
      /// <param name="iValue">The index.</param>
      /// <returns>The element.</returns>
      public VPhysicalVehicleLink this[int iValue]
      {
         get { return this.mCollection[iValue]; }
         // The setter writes directly into the list, without parent setup, registration or
         // notification.
         set { this.mCollection[iValue] = value; }
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.Find(Predicate{T})"/>
      /// </summary>
      /// <param name="iPredicate">Predicate for the find operation.</param>
      /// <returns></returns>
      public VPhysicalVehicleLink Find(Predicate<VPhysicalVehicleLink> iPredicate)
      {
         // Returns null when nothing matches.
         return this.mCollection.Find(iPredicate);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.FindAll(Predicate{T})"/>
      /// </summary>
      /// <param name="iPredicate">Predicate for the FindAll operation.</param>
      /// <returns></returns>
      public List<VPhysicalVehicleLink> FindAll(Predicate<VPhysicalVehicleLink> iPredicate)
      {
         // Returns a new list, independent of this collection.
         return this.mCollection.FindAll(iPredicate);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.Contains(T)"/>
      /// </summary>
      /// <param name="item">The item to find.</param>
      /// <returns>True, if the collection contains the item.</returns>
      public bool Contains(VPhysicalVehicleLink item)
      {
         return this.mCollection.Contains(item);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.FindIndex(Predicate{T})"/>
      /// </summary>
      /// <param name="predicate">The predicate.</param>
      /// <returns>Index of the found item.</returns>
      public int FindIndex(Predicate<VPhysicalVehicleLink> predicate)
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
      public int FindIndex(int startIndex, Predicate<VPhysicalVehicleLink> predicate)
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
      public int FindIndex(int startIndex, int count, Predicate<VPhysicalVehicleLink> predicate)
      {
         return this.mCollection.FindIndex(startIndex, count, predicate);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.ForEach(Action{T})"/>
      /// </summary>
      /// <param name="item">The action.</param>
      public void ForEach(Action<VPhysicalVehicleLink> item)
      {
         // Adding or removing items inside the action throws.
         this.mCollection.ForEach(item);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.IndexOf(T)"/>
      /// </summary>
      /// <param name="item">The item.</param>
      /// <returns>The index.</returns>
      public int IndexOf(VPhysicalVehicleLink item)
      {
         return this.mCollection.IndexOf(item);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.IndexOf(T, int)"/>
      /// </summary>
      /// <param name="item">The item.</param>
      /// <param name="index">The index.</param>
      /// <returns>The index.</returns>
      public int IndexOf(VPhysicalVehicleLink item, int index)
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
      public int IndexOf(VPhysicalVehicleLink item, int index, int count)
      {
         return this.mCollection.IndexOf(item, index, count);
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.Insert(int, T)"/>
      /// </summary>
      /// <param name="index">The index.</param>
      /// <param name="item">The item to insert.</param>
      public void Insert(int index, VPhysicalVehicleLink item)
      {
         // The parent is set before registration so the element can resolve its root and path
         // through this collection.
         item.SetPhysicalParent(this);

         // Registration and link resolving happen only in edit mode; items added while a file is
         // read are only attached.
         if (this.IsInEditMode)
         {
            // Runs before the item is in the list, so an exception leaves the list unchanged.
            this.InvokeIdRefMapAdderAndLinkResolver(item);
         }

         // An index outside 0..Count throws here, after the parent has been set and any
         // registration has run.
         this.mCollection.Insert(index, item);
         this.OnChanged();
      }

      /// <summary>
      /// <see cref="System.Collections.Generic.List{T}.RemoveAt(int)"/>
      /// </summary>
      /// <param name="index">The index.</param>
      public void RemoveAt(int index)
      {
         // Goes through Remove so the ID map is kept up to date. An out-of-range index throws
         // first.
         this.Remove(this.mCollection[index]);
      }

      /// <summary>
      /// <see cref="IOdxElementCollection.GetAsOdxElementCollection()"/>
      /// </summary>
      /// <returns></returns>
      public VOdxElementCollection GetAsOdxElementCollection()
      {
         // A new snapshot, not a view of the list.
         VOdxElementCollection returnCollection = new VOdxElementCollection();

         foreach (VPhysicalVehicleLink element in this.mCollection)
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
         // The index the parent hands back is not used; only the path matters here.
         xpath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

         // Example: a parent path of "/X" gives "/X/PHYSICAL-VEHICLE-LINKS".
         return xpath + "/" + "PHYSICAL-VEHICLE-LINKS";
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
         xpath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

         VQualified qualifiedCallerElement = callerElement as VQualified;

         // ODX-849: ShortName instead of Xpath index for XReferenceable-objects
         if ((qualifiedCallerElement != null) && (type == VXPathType.ShortName))
         {
            index = "SHORT-NAME='" + qualifiedCallerElement.GetShortName() + "'";
         }
         else
         {
            // XPath indexes are 1-based and count only siblings with the caller's XML tag. With A,
            // B, then the caller, the index is 3.
            int itemIndex = 1;

            foreach (VPhysicalVehicleLink item in this.mCollection)
            {
               VOdxElement odxElement = item as VOdxElement;

               if (odxElement.GetXmlTag() == callerElement.GetXmlTag())
               {
                  if (odxElement == callerElement)
                  {
                     // A caller that is not in the list gets the count of same-tag items plus 1.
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

         // The step is the caller's tag name plus "S"; the index is returned through the ref
         // parameter.
         return xpath + "/" + this.GetNameForXPATH(callerElement);
      }

      private string GetNameForXPATH(VOdxElement callerElement)
      {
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
         visitor.VisitPhysicalVehicleLinkCollection(this);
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
         // Anything that is not a VPhysicalVehicleLink is rejected, whatever its tag.
         VPhysicalVehicleLink physicalVehicleLink = iElement as VPhysicalVehicleLink;

         if (physicalVehicleLink == null)
         {
            return false;
         }

         switch (iEnum)
         {
            case VOdxTagEnum.OT_PhysicalVehicleLink:
               {
                  // Goes through Add, so items read from a file get their parent set and are
                  // registered in edit mode.
                  this.Add(physicalVehicleLink);
                  return true;
               }

            default:
               {
                  return false;
               }
         }
      }

      #endregion

      #region IList<VPhysicalVehicleLink> Members

      /// <summary>
      /// Copies to array.
      /// </summary>
      /// <param name="array">The array.</param>
      /// <param name="arrayIndex">Index of the array.</param>
      public void CopyTo(VPhysicalVehicleLink[] array, int arrayIndex)
      {
         // Copies references, not clones.
         this.mCollection.CopyTo(array, arrayIndex);
      }

      int ICollection<VPhysicalVehicleLink>.Count
      {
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
         // Always false; every IList member can change the collection.
         get { return false; }
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return this.mCollection.GetEnumerator();
      }

      #endregion

      #region Fields

      private List<VPhysicalVehicleLink> mCollection;

      #endregion
   }
}
