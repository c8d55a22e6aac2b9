namespace Vector.ODXToolset.ODX201Model
{

    /// <summary>
    /// This is an ODX class representing a collection of child.
    /// </summary>
    [System.SerializableAttribute()]
    public class VInfoComponentCollection :
    VOdxElement,
    IOdxElementCollection,
    System.Collections.Generic.IList<Vector.ODXToolset.ODX201Model.VInfoComponent>
    {

        /// <summary>
        /// Array of child.
        /// </summary>
        private System.Collections.Generic.List<Vector.ODXToolset.ODX201Model.VInfoComponent> mCollection;

        /// <summary>
        /// Construct a collection element.
        /// </summary>
        /// <param name="iParent">Logical parent of the element (for XPath).</param>
        public VInfoComponentCollection(VOdxElement iParent) :
        base(iParent)
        {

            // The list is created before the root and tag are set so that later calls through the
            // base see an empty, non-null collection.
            this.mCollection = new System.Collections.Generic.List<Vector.ODXToolset.ODX201Model.VInfoComponent>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_InfoComponents);
        }

        /// <summary>
        /// Construct a collection element as a deep copy.
        /// </summary>
        /// <param name="iRhs">Element to copy.</param>
        /// <param name="iParent">Logical parent of the element (for XPath).</param>
        public VInfoComponentCollection(VInfoComponentCollection iRhs, VOdxElement iParent) :
        base(iRhs, iParent)
        {

            // The copy starts from an empty list and fills it with clones, so the new collection
            // never shares child objects with the source.
            this.mCollection = new System.Collections.Generic.List<Vector.ODXToolset.ODX201Model.VInfoComponent>();
            this.SetRootElement(iParent.GetRootElement());
            foreach (VInfoComponent element in iRhs.mCollection)
            {
                // CloneInfoComponent is used because the children can be of several info-component
                // kinds, and each clone gets this collection as parent.
                mCollection.Add(element.CloneInfoComponent(this));
            }
            // The root is set again after the children are cloned, so the collection ends with the
            // root of the new parent whatever the cloning did in between.
            this.SetRootElement(iParent.GetRootElement());
        }

        /// <summary>
        /// Makes a deep copy of this element and returns it.
        /// </summary>
        /// <param name="iParent">Logical parent of the element (for XPath).</param>
        /// <returns>A deep copy of this element.</returns>
        public new VInfoComponentCollection Clone(VOdxElement iParent)
        {

            return new VInfoComponentCollection(this, iParent);
        }

        /// <summary>
        /// Get the current no. of child stored in collection.
        /// </summary>
        /// <returns>Number of elements in collection.</returns>
        public int Count()
        {

            return this.mCollection.Count;
        }

        /// <summary>
        /// Add an element to collection.
        /// </summary>
        /// <param name="iElementToAdd">Element to be added.</param>
        public void Add(
        Vector.ODXToolset.ODX201Model.VInfoComponent iElementToAdd)
        {
            // Adding goes through Insert at the end, so an appended element gets the same parent,
            // id-map and link handling as an inserted one.
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// Remove an element from collection.
        /// </summary>
        /// <param name="iElementToRemove">Element to be removed.</param>
        /// <returns>True if the element was removed.</returns>
        public bool Remove(
        Vector.ODXToolset.ODX201Model.VInfoComponent iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                // Only in edit mode are the element's ids taken out of the root's id map; outside
                // edit mode the map is left as it is.
                if (this.IsInEditMode)
                {
                    // The ids are removed before the element leaves the list, even when the list
                    // does not hold it and Remove then returns false.
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }
                bool result = this.mCollection.Remove(iElementToRemove);
                // The change notice is raised on every non-null call, including one where nothing
                // was removed.
                this.OnChanged();
                return result;
            }
            return false;
        }

        /// <summary>
        /// Clear or remove all the elements from the Collection.
        /// </summary>
        public void Clear()
        {
            if (this.IsInEditMode)
            {
                // The remover visits the whole collection, so every child's ids leave the id map
                // before the list is emptied.
                this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }
            this.mCollection.Clear();
            this.OnChanged();
        }

        public System.Collections.Generic.IEnumerator<VInfoComponent> GetEnumerator()
        {
            return this.mCollection.GetEnumerator();
        }

        /// <summary>
        /// Operator to access element in collection.
        /// </summary>
        /// <param name="iValue">Index of the element to access.</param>
        public VInfoComponent this[int iValue]
        {
            set
            {
                // The setter replaces the element directly, with no parent, id-map or change
                // handling as Insert and Remove do.
                this.mCollection[iValue] = value;
            }

            get
            {
                return this.mCollection[iValue];
            }
        }

        /// <summary>
        /// Finds the first element in the collection that matches the predicate.
        /// </summary>
        /// <param name="iPredicate">Condition to match.</param>
        /// <returns>Pointer to found element or null.</returns>
        public new VInfoComponent Find(System.Predicate<VInfoComponent> iPredicate)
        {
            return this.mCollection.Find(iPredicate);
        }

        /// <summary>
        /// Returns a list with all elements that match the predicate.
        /// </summary>
        /// <param name="iPredicate">Condition to match.</param>
        /// <returns>List with all the matching candidates.</returns>
        public new System.Collections.Generic.List<VInfoComponent> FindAll(System.Predicate<VInfoComponent> iPredicate)
        {
            return this.mCollection.FindAll(iPredicate);
        }

        public new bool Contains(VInfoComponent item)
        {
            return this.mCollection.Contains(item);
        }

        public new int FindIndex(System.Predicate<VInfoComponent> predicate)
        {
            return this.mCollection.FindIndex(predicate);
        }

        public new int FindIndex(int startIndex, System.Predicate<VInfoComponent> predicate)
        {
            return this.mCollection.FindIndex(startIndex, predicate);
        }

        public new int FindIndex(int startIndex, int count, System.Predicate<VInfoComponent> predicate)
        {
            return this.mCollection.FindIndex(startIndex, count, predicate);
        }

        public new void ForEach(System.Action<VInfoComponent> item)
        {
           this.mCollection.ForEach(item);
        }

        public new int IndexOf(VInfoComponent item)
        {
            return this.mCollection.IndexOf(item);
        }

        public new int IndexOf(VInfoComponent item, int index)
        {
            return this.mCollection.IndexOf(item, index);
        }

        public new int IndexOf(VInfoComponent item, int index, int count)
        {
            return this.mCollection.IndexOf(item, index, count);
        }

        public new void Insert(int index, VInfoComponent item)
        {
            // The parent is set first so the id-map and link step, and any XPath built during it,
            // already see this collection as parent.
            item.SetPhysicalParent(this);
            if (this.IsInEditMode)
            {
                // In edit mode the new element's ids are registered and its links resolved before
                // it is put in the list.
                this.InvokeIdRefMapAdderAndLinkResolver(item);
            }
            // An index outside 0 to Count throws here, after the parent and id-map steps above
            // have already run.
            this.mCollection.Insert(index, item);
            this.OnChanged();
        }

        public new void RemoveAt(int index)
        {
            // Removal by index goes through Remove so that the id map is updated; an index out of
            // range throws before anything changes.
            this.Remove(this.mCollection[index]);
        }

        /// <summary>
        /// Converts the generic collection into a standard collection
        /// </summary>
        /// <returns></returns>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection elementCollection = new VOdxElementCollection();
            foreach (VOdxElement element in mCollection)
            {
                elementCollection.Add(element);
            }
            return elementCollection;
        }

        public override string GetXPath(VXPathType type)
        {
            string xPath = "";
            string index = "";

            xPath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

            // Example: a parent path of /A/B gives /A/B/INFO-COMPONENTS.
            return xPath += "/INFO-COMPONENTS";
        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string xPath = "";

            xPath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

            // collections of qualified elements should have the
            // short name grouped xpath representation for element collections
            // theoretically, all element collection children are qualified
        VQualified qualified = callerElement as VQualified;
            // Grouped by short name, the caller is addressed by SHORT-NAME='x' instead of a
            // position.
            if (qualified != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + qualified.GetShortName() + "'";
            }
            else
            {
                // Positions are 1-based, as in XPath, and counted only among siblings with the
                // same XML tag, so each component kind is numbered on its own.
                int i = 1;

                foreach (VInfoComponent element in this.mCollection)
                {
                    VOdxElement foundElement = element;
                    if (foundElement.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (foundElement == callerElement)
                        {
                            break;
                        }
                        // Example: with tags OEM, MODEL-YEAR, OEM and the caller being the second
                        // OEM, the count skips MODEL-YEAR and gives index 2.
                        ++i;
                    }
                }
                // When the caller is not in the list, the index is one more than the number of
                // siblings with its tag.
                index = i.ToString();
            }

            return xPath += "/" + this.GetNameForXPATH(callerElement);
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // Unlike the other collections, the name is fixed and does not depend on the caller's
            // tag.
            return "INFO-COMPONENTS";
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitInfoComponentCollection(this);
        }

        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            // Cast to internal interface
            VInfoComponent element = iElement as VInfoComponent;

            // check wether element is an element collection element.
            bool result = false;
            if (element == null)
            {
                return false;
            }

            // first handle all elements of the collection:
            switch (iEnum)
            {
                // The five info-component kinds below are accepted; any other tag, or an element
                // that is not a VInfoComponent, returns false and is not added.
                case VOdxTagEnum.OT_EcuProxy:
                case VOdxTagEnum.OT_ModelYear:
                case VOdxTagEnum.OT_Oem:
                case VOdxTagEnum.OT_VehicleModel:
                case VOdxTagEnum.OT_VehicleType:
                    this.Add(element);
                    return true;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Copies the elements of the collection to an array.
        /// </summary>
        /// <param name="array">Destination array.</param>
        /// <param name="arrayIndex">Start index in the destination array.</param>
        public void CopyTo(VInfoComponent[] array, int arrayIndex)
        {
            this.mCollection.CopyTo(array, arrayIndex);
        }

        int System.Collections.Generic.ICollection<VInfoComponent>.Count
        {
            get
            {
                return this.Count();
            }
        }

        public bool IsReadOnly
        {
            get
            {
                // The collection always reports itself as writable.
                return false;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.mCollection.GetEnumerator();
        }
	}
}
