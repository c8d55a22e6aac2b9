using System;
using System.Collections.Generic;
namespace Vector.ODXToolset.ODX201Model
{
    #region Class VTableLinkCollection
    /// <summary>
    /// Implements the ODX element collection VTableLinkCollection describing the XML schema element 'SELECTION-TABLE-REFS'.
    /// Implements IList&lt;VTableLink&gt; and IOdxElementCollection.
    /// Represents an ordered collection of VTableLink objects.
    /// </summary>
    /// <remarks>
    ///  Defined in VTableLinkCollection.xsd
    /// </remarks>
    [Serializable()]
    public class VTableLinkCollection : VOdxElement, IOdxElementCollection, IList<VTableLink>
    {
        #region members
        /// <summary>
        /// A list of VTableLink objects
        /// </summary>
        private List<VTableLink> mCollection; 
        #endregion

        #region public methods

        /// <summary>
        /// Creates an empty TABLE-LINKS collection under iParent; it shares the parent's root
        /// element so that edit-mode map updates reach the same document.
        /// </summary>
        public VTableLinkCollection(VOdxElement iParent)
            : base(iParent)
        {         
            mCollection = new List<VTableLink>();

            // The root is taken from the parent, so iParent must already be attached to a root
            // before this collection is built.
            SetRootElement(iParent.GetRootElement());

            SetOdxTag( VOdxTagEnum.OT_TableLinks );
        }        

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="iRhs">element to copy from.</param>
        public VTableLinkCollection(VTableLinkCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {		
			// The copy starts empty and is filled only with clones, so the copy and iRhs never
			// share VTableLink instances.
			mCollection = new List<VTableLink>();
			SetRootElement(iParent.GetRootElement());
			foreach (VTableLink tableLink in iRhs.mCollection)
			{
				// Each clone is given this collection as its parent, so the copied links hang
				// under the copy rather than under iRhs.
				mCollection.Add( tableLink.Clone(this) );
			}

			// The root is set again once all clones exist, so the copy ends up with the root of
			// iParent.
			SetRootElement(iParent.GetRootElement());
        }

        public VTableLinkCollection Clone(VOdxElement iParent)
        {
            return new VTableLinkCollection(this, iParent);
        }

        /// <summary>
        /// Returns the number of items in the collection
        /// </summary>
        /// <returns>Number of items in this collection</returns>
        public int Count()
        {
            return mCollection.Count;
        }

        /// <summary>
        /// Appends an element of type VTableLink to collection.
        /// </summary>
        /// <param name="iElementToAdd">Element to be added to collection</param>
        public void Add(VTableLink iElementToAdd)
        {
            // Appending goes through Insert, so parent assignment, edit-mode map registration and
            // change notification happen the same way for Add and Insert.
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// Remove an element of type  VTableLink from collection.
        /// </summary>
        /// <param name="iElementToRemove">Element to be removed from collection</param>
        public bool Remove(VTableLink iElementToRemove)
        {
            // A null element is ignored and reports false, and no change notification is raised.
            if (iElementToRemove != null)
            {
                // In edit mode the element's IDs are removed from the root's reference map before
                // it leaves the list, so the map never keeps entries for detached elements.
                if (IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                bool toReturn = mCollection.Remove(iElementToRemove);
                // OnChanged is raised even when the element was not in the list and Remove returns
                // false.
                OnChanged();
                return toReturn;
            }
            return false;
        }

        /// <summary>
        /// Remove all elements from the collection.
        /// </summary>
        public void Clear()
        {
            if (IsInEditMode)
            {
                // The visitor is run over the whole collection, not over each element one by one,
                // to remove every contained ID from the map before the list is emptied.
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
            OnChanged();
        }

        /// <summary>
        /// Returns a non thread safe enumeerator
        /// </summary>
        /// <returns>IEnumerator</returns>
        public new System.Collections.Generic.IEnumerator<VTableLink> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #region IList implementation

        /// <summary>
        /// Overloaded []operator. Access a single element in the collection. 
        /// </summary>
        /// <param name="iValue">Index of the element to request from collection. 
        /// An exception is thrown when the index is out of range.</param>
        /// <returns>The requested element is returned</returns>
        public VTableLink this[int iValue]
        {
            get { return mCollection[iValue]; }
            set { mCollection[iValue] = value; }
        }

        /// <summary>
        /// Returns the first element that matches iPredicate.
        /// </summary>
        /// <param name="iPredicate">Predicate</param>
        /// <returns>First element that matches iPredicate</returns>
        public VTableLink Find(System.Predicate<VTableLink> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        /// <summary>
        /// Returns all elements that match iPredicate.
        /// </summary>
        /// <param name="iPredicate">Predicate</param>
        /// <returns>Vector of elements that matches iPredicate.</returns>
        public List<VTableLink> FindAll(System.Predicate<VTableLink> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VTableLink item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VTableLink> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VTableLink> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VTableLink> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VTableLink> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VTableLink item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VTableLink item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VTableLink item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        public void Insert(int index, VTableLink item)
        {
            // set new parent
            item.SetPhysicalParent(this);
            // Map registration and link resolution run before the element is placed in the list,
            // and only in edit mode; while parsing, Add inserts without touching the maps.
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
            // Index follows List rules: 0 to Count inclusive, otherwise
            // ArgumentOutOfRangeException after the parent has already been changed.
            mCollection.Insert(index, item);
            OnChanged();
        }

        public void RemoveAt(int index)
        {
            // Delegates to Remove so that edit-mode map cleanup also runs for removal by index; an
            // out-of-range index throws before anything changes.
            Remove(mCollection[index]);
        }

        #endregion

        #region IOdxElementCollection Members

        /// <summary>
        /// Return this as <c>VOdxElementCollection</c>
        /// e.g. to pass the list to a method that takes a <c>VOdxElementCollection</c>
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // Returns a new list holding the same element instances; adding to or removing from it
            // does not change this collection.
            VOdxElementCollection toReturn = new VOdxElementCollection();

            foreach (VTableLink lTableLink in mCollection)
            {
                toReturn.Add(lTableLink);
            }
            return toReturn;
        }

        #endregion
        #endregion

        #region IVOdxElementXPathInfo implementation

        /// <summary>
        /// Returns an absolute XPath for this element
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string toReturn = "";
            string index = "";
            // This collection appears only once under its parent, so the index passed up is left
            // unused and only the fixed segment is appended.
            toReturn += GetPhysicalParent().GetInternalXPath(this, ref index, type);
            return toReturn += "/SELECTION-TABLE-REFS";
        }

        /// <summary>
        /// Internal function to get the XPath segment.  
        /// Needs to be overridden if the element type allows multiple occurences.
        /// </summary>
        /// <seealso cref="GetXPath"/>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string toReturn = "";
            // get the value for replacement in higher levels (outward)
            toReturn += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            // if the child has no name, we have to use an index
            var child_qualified = callerElement as VQualified;
            // A qualified child in a name-based path is addressed by its short name, e.g.
            // SHORT-NAME='T1', instead of a position.
            if (child_qualified != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + child_qualified.GetShortName() + "'";
            }
            else
            {
                //find the index of the child
                int childIndex = 1;
                foreach (VOdxElement child in mCollection)
                {
                    if (child.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (child == callerElement)
                            break;
                        else
                            childIndex++;
                    }
                }
                // set the index for replacement in upper levels (outward)
                index = childIndex.ToString();
            }
            return toReturn += "/" + GetNameForXPATH(callerElement);
        }

        /// <summary>
        /// Internal function used by GetInternalXPath to resolve the right node name.
        /// Needs to be overridden if the type of the elements differs from node name in ODX.
        /// </summary>
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // The segment name is the caller's tag text with an "S" appended.
            string toReturn = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            toReturn += "S";
            return toReturn;
        }
        #endregion

        #region VOdxElement overrides

        /// <summary>
        /// Accepts visitor object of type VOdxElementVisitor.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitTableLinkCollection(this);
        }

		/// <summary>
        /// Dispatches the actions to elements of subordinate xml tags
        /// </summary>
        /// <param name="iEnum">tag of field to be initialized</param>
        /// <param name="iElement">element that desribes field</param>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VTableLink tableLink = iElement as VTableLink;
            // Only VTableLink elements are accepted; anything else is reported as not handled so
            // another handler can take it.
            if (tableLink == null) return false;
            switch (iEnum)
            {
                // TABLE-REF, SELECTION-TABLE-REF and SELECTION-TABLE-SNREF children all become
                // entries of this single list, keeping their document order.
                case VOdxTagEnum.OT_TableRef:
                case VOdxTagEnum.OT_SelectionTableRef:
                case VOdxTagEnum.OT_SelectionTableSnref:
                    Add(tableLink);
                    return true;

                default:
                    return false;
            }
        }
        #endregion

        #region ICollection<VTableLink> members

        public void CopyTo(VTableLink[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        int System.Collections.Generic.ICollection<VTableLink>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }
        #endregion

        #region IEnumerable<VTableLink> Members

		/// <summary>
        /// returns a non thread safe enumerator
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion
    }
    #endregion
}
