using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// The container class for VDiagLayerLink
    /// </summary>
    [Serializable]
    public class VDiagLayerLinkCollection : VOdxElement, IOdxElementCollection, IList<VDiagLayerLink>
    {
        /// <summary>
        /// Backing list; every public mutator goes through Insert or Remove so parent, reference
        /// maps and change notification stay consistent.
        /// </summary>
        private List<VDiagLayerLink> mCollection;

        #region construct and copy

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iParent">pointer to physical parent element</param>
        public VDiagLayerLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VDiagLayerLink>();
            // The root element is taken from the parent so reference maps and resolvers used in
            // edit mode are those of the owning document.
            this.SetRootElement(iParent.GetRootElement());

            SetOdxTag(VOdxTagEnum.OT_DiagLayerRefs);
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="iRhs">the element to be copied</param>
        /// <param name="iParent">the parent of the copy</param>
        public VDiagLayerLinkCollection(VDiagLayerLinkCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VDiagLayerLink>();
            this.SetRootElement(iParent.GetRootElement());
            foreach (VDiagLayerLink elem in iRhs.mCollection)
            {
                // Each link is cloned with this collection as parent, so the copy owns new link
                // objects and shares none with the source.
                VDiagLayerLink member = elem.Clone(this);
                mCollection.Add(member);
            }

            // The root is set again after cloning the members, so this collection keeps the
            // parent's root even if cloning a member changed it.
            this.SetRootElement(iParent.GetRootElement());
        }

        /// <summary>
        /// Clone the element
        /// </summary>
        /// <param name="iParent">the parent of the copy</param>
        /// <returns></returns>
        public VDiagLayerLinkCollection Clone(VOdxElement iParent)
        {
            return new VDiagLayerLinkCollection(this, iParent);
        }

        #endregion

        #region interface

        /// <summary>
        /// Get the count
        /// </summary>
        /// <returns></returns>
        public new int Count()
        {
            return mCollection.Count;
        }

        /// <summary>
        /// Method to Add VDiagLayerLink
        /// </summary>
        /// <param name="iElementToAdd">the element to add</param>
        public new void Add(VDiagLayerLink iElementToAdd)
        {
            // Adding is an insert at the end, so parenting, reference registration and OnChanged
            // happen exactly as they do for Insert.
            this.Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// Removes the given element
        /// </summary>
        /// <param name="iElementToRemove">the element to remove</param>
        /// <returns>true, if succeeded</returns>
        public bool Remove(VDiagLayerLink iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    // In edit mode the element's IDs and links leave the root's reference map
                    // before it leaves the list; otherwise stale entries would still point at a
                    // detached element.
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }

                // A null argument returns false with no notification, but a non-null element that
                // is not in the list still raises OnChanged.
                bool ret = mCollection.Remove(iElementToRemove);
                OnChanged();
                return ret;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes all the elements from this collection
        /// </summary>
        public void Clear()
        {
            if (IsInEditMode)
            {
                // The visitor walks the whole collection, so every member is unregistered before
                // the list is emptied.
                this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }

            mCollection.Clear();
            OnChanged();
        }

        /// <summary>
        /// Get an enumerator
        /// </summary>
        /// <returns>the enumerator</returns>
        public new IEnumerator<VDiagLayerLink> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        /// <summary>
        /// Method to access one instance inside the collection.
        /// Returns the instance number iValue, iValue must be positive and smaller than Count()
        /// The instance may be changed using instance[iValue]=iNewelement;
        /// </summary>
        /// <param name="iValue">the index of the element to access</param>
        /// <returns>The instance number iValue, iValue must be positive and smaller than Count()</returns>
        public VDiagLayerLink this[int iValue]
        {
            get
            {
                return mCollection[iValue];
            }

            set
            {
                // The setter replaces the entry directly; it sets no parent, touches no reference
                // map and raises no OnChanged, unlike Insert.
                mCollection[iValue] = value;
            }
        }

        /// <summary>
        /// Gets the first occurrence of an element that matches the predicate.
        /// </summary>
        /// <param name="iPredicate">the predicate</param>
        /// <returns>the resulting element</returns>
        public VDiagLayerLink Find(Predicate<VDiagLayerLink> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        /// <summary>
        /// Gets all occurrences of an element that matches the predicate.
        /// </summary>
        /// <param name="iPredicate">the predicate</param>
        /// <returns>the resulting element list</returns>
        public List<VDiagLayerLink> FindAll(Predicate<VDiagLayerLink> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        #endregion

        #region ilist implementation

        /// <summary>
        /// Is the given VDiagLayerLink in this collection?
        /// </summary>
        /// <param name="item">the element to search</param>
        /// <returns>true, if found</returns>
        public bool Contains(VDiagLayerLink item)
        {
            return mCollection.Contains(item);
        }

        /// <summary>
        /// Gets the index of the first occurrence of an element that matches the given predicate.
        /// </summary>
        /// <param name="predicate">the predicate</param>
        /// <returns>the index, if found or -1 if not found</returns>
        public int FindIndex(Predicate<VDiagLayerLink> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        /// <summary>
        /// Gets the index of the first occurrence of an element that matches the given predicate.
        /// </summary>
        /// <param name="startIndex">start the search at the given index</param>
        /// <param name="predicate">the predicate</param>
        /// <returns>the index, if found or -1 if not found</returns>
        public int FindIndex(int startIndex, Predicate<VDiagLayerLink> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        /// <summary>
        /// Gets the index of the first occurrence of an element that matches the given predicate.
        /// </summary>
        /// <param name="startIndex">start the search at the given index</param>
        /// <param name="count">no of elements to be counted</param>
        /// <param name="predicate">the predicate</param>
        /// <returns>the index, if found or -1 if not found</returns>
        public int FindIndex(int startIndex, int count, Predicate<VDiagLayerLink> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        /// <summary>
        /// Performs an action for each element within this collection
        /// </summary>
        /// <param name="item">the action to do. This methods need to match to the prototype <c>void ActionMethod( VDiagLayerLink elem )</c></param>
        public void ForEach(Action<VDiagLayerLink> item)
        {
            mCollection.ForEach(item);
        }

        /// <summary>
        /// Gets the index of the first occurrence of the given element
        /// </summary>
        /// <param name="item">the element to search for</param>
        /// <returns>the index, if found or -1 if not found</returns>
        public int IndexOf(VDiagLayerLink item)
        {
            return mCollection.IndexOf(item);
        }

        /// <summary>
        /// Gets the index of the first occurrence of the given element starting from the given index.
        /// </summary>
        /// <param name="item">the element to search for</param>
        /// <param name="index">the index to start the search from</param>
        /// <returns>the index, if found or -1 if not found</returns>
        public int IndexOf(VDiagLayerLink item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        /// <summary>
        /// Gets the index of the first occurrence of the given element starting from the given index.
        /// </summary>
        /// <param name="item">the element to search for</param>
        /// <param name="index">the index to start the search from</param>
        /// <param name="count">no of elements to be counted</param>
        /// <returns>the index, if found or -1 if not found</returns>
        public int IndexOf(VDiagLayerLink item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// Inserts a element into the list at the given index.
        /// </summary>
        /// <param name="index">the index to insert the element</param>
        /// <param name="item">the element to insert</param>
        public void Insert(int index, VDiagLayerLink item)
        {
            // The parent is set before registration so the element's path and root lookup resolve
            // through this collection.
            item.SetPhysicalParent(this);
            if (IsInEditMode)
            {
                // Only in edit mode are IDs registered and links resolved; during loading this is
                // left to a later pass.
                InvokeIdRefMapAdderAndLinkResolver(item);
            }

            // The index must lie from 0 to Count(); any other value makes List throw after the
            // parent has already been changed.
            mCollection.Insert(index, item);
            OnChanged();
        }

        /// <summary>
        /// Remove element from the at the given index.
        /// </summary>
        /// <param name="index">the index to remove the element</param>
        public void RemoveAt(int index)
        {
            // Delegates to Remove so that edit-mode unregistration and notification also apply to
            // removal by index.
            this.Remove(mCollection[index]);
        }

        /// <summary>
        /// Returns this collection as <see cref="VOdxElementCollection"/> which simplifies access to a selection collection.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection res = new VOdxElementCollection();
            foreach (VDiagLayerLink link in mCollection)
            {
                res.Add(link);
            }
            return res;
        }

        /// <summary>
        /// Copies the elements of this collection into the given array.
        /// </summary>
        /// <param name="array">the target array</param>
        /// <param name="arrayIndex">the index in the target array to start at</param>
        public void CopyTo(VDiagLayerLink[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// The number of elements in this collection
        /// </summary>
        int ICollection<VDiagLayerLink>.Count
        {
            get
            {
                return Count();
            }
        }

        /// <summary>
        /// This collection is never read only
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get a non generic enumerator
        /// </summary>
        /// <returns>the enumerator</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion

        #region get xpath

        /// <summary>
        /// <see cref="VOdxElement.GetXPath"/>
        /// </summary>
        /// <param name="type"><see cref="VXPathType"/></param>
        /// <returns><see cref="VOdxElement.GetXPath"/></returns>
        public override string GetXPath(VXPathType type)
        {
            string ret = "";
            string index = "";
            ret += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);
            // The container itself never gets an index; only its children are addressed by short
            // name or position.
            ret += "/DIAG-LAYER-REFS";    // no index is provided in case of a container
            return ret;
        }

        /// <summary>
        /// Inherited from <see cref="VOdxElement"/>
        /// </summary>
        /// <param name="callerElement"><see cref="VOdxElement.GetInternalXPath"/></param>
        /// <param name="index"><see cref="VOdxElement.GetInternalXPath"/></param>
        /// <param name="type"><see cref="VOdxElement.GetInternalXPath"/></param>
        /// <returns><see cref="VOdxElement.GetInternalXPath"/></returns>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string ret = "";
            ret += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified qaluified = callerElement as VQualified;
            // Standard paths address a child by short name; other path types, or children without
            // a short name, use a 1-based position.
            if (qaluified != null && type == VXPathType.ShortName)
            {
                // if the child has a short name, the short name is prefered to find the element
                index = "SHORT-NAME='" + qaluified.GetShortName() + "'";
            }
            else
            {
                // search the position number of the element
                int elemPosition = 1;
                // The position counts only siblings with the same XML tag; for example, with tags
                // A, B, A the second A gets position 2.
                foreach (VOdxElement elem in mCollection)
                {
                    // if there are more elements with the same tag, count the number of elements passed so far
                    if (elem.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        // if the element is found, stop search
                        if (elem == callerElement)
                        {
                            break;
                        }
                        else
                        {
                            // goto next element
                            elemPosition++;
                        }
                    }
                }
                // A caller that is not in the list ends up with one more than the number of
                // same-tag siblings.
                index = elemPosition.ToString();
            }
            return ret + "/" + this.GetNameForXPATH(callerElement);
        }

        /// <summary>
        /// Get name for XPATH
        /// </summary>
        /// <param name="callerElement">the element</param>
        /// <returns>name</returns>
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string ret = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            // The child element name is made from the tag text of the caller's ODX tag with an "S"
            // added.
            ret += "S";
            return ret;
        }

        #endregion

        #region double dispatch

        /// <summary>
        /// <see cref="VOdxElement.Accept"/>
        /// </summary>
        /// <param name="visitor"><see cref="VOdxElement.Accept"/></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDiagLayerLinkCollection(this);
        }

        #endregion

        #region deserialisation

        /// <summary>
        /// Inherited from VOdxElement
        /// </summary>
        /// <param name="iEnum">The tag</param>
        /// <param name="iElement">The child</param>
        /// <returns>true, if the tagged child could be added</returns>
		public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VDiagLayerLink ChildToAdd = iElement as VDiagLayerLink;
            if (ChildToAdd == null)
            {
                return false;
            }

            switch (iEnum)
            {
                // Both DIAG-LAYER-REF and PARENT-REF children go into the same list; any other tag
                // or child type is rejected with false.
                case VOdxTagEnum.OT_DiagLayerRef:
                case VOdxTagEnum.OT_ParentRef:
                    this.Add(ChildToAdd);
                    return true;
                default:
                    return false;
            }
        }

        #endregion
    }
}
