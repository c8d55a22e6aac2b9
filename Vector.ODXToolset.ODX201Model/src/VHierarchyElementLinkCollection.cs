/*
 * Keeps an ordered list of hierarchy element links as one ODX element and forwards list operations
 * to it. Insert is the single path for adding; Add and HandleTag both route through it. Each new
 * item is re-parented to this collection, registered and link-resolved in edit mode, and announced
 * with OnChanged. Remove, RemoveAt and Clear unregister in edit mode before the list changes. The
 * XPath methods ask the physical parent for its path, then append this collection's segment and a
 * per-element selector.
 */
using System.Collections.Generic;
using System;

namespace Vector.ODXToolset.ODX201Model
{
    /*  ODX Data Model van the Autosar BSW Layers
     *
     *  Class Description
     *  VHierarchyElementLinkCollection : collection of HIERARCHY-ELEMENT-LINK
     * 
     */
    [Serializable]
    public class VHierarchyElementLinkCollection : VOdxElement, IOdxElementCollection, IList<VHierarchyElementLink>
    {

        /// <summary>
        /// Backing list in document order; positions here become the 1-based XPath indices.
        /// </summary>
        private List<VHierarchyElementLink> mCollection;

        public VHierarchyElementLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VHierarchyElementLink>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_HierarchyElementLinks);
        }

        /// <summary>
        /// Each link is cloned with this collection as its parent rather than shared with the
        /// source. The clones go straight into the list, so no edit-mode registration or change
        /// notification happens here.
        /// </summary>
        public VHierarchyElementLinkCollection(VHierarchyElementLinkCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // own initializations

            mCollection = new List<VHierarchyElementLink>();
            SetRootElement(iParent.GetRootElement());
            foreach (VHierarchyElementLink iterElem in iRhs.mCollection)
            {
                mCollection.Add(iterElem.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }

        public VHierarchyElementLinkCollection Clone(VOdxElement iParent)
        {
            return new VHierarchyElementLinkCollection(this, iParent);
        }

        // forward interface members of List<VHierarchyElementLink>
        public int Count()
        {
            return mCollection.Count;
        }
        /// <summary>
        /// Appends by inserting at the current count, so edit-mode registration and notification
        /// match Insert.
        /// </summary>
        public void Add(VHierarchyElementLink iElementToAdd)
        {
            Insert(this.Count(), iElementToAdd);
        }
        /// <summary>
        /// In edit mode the element's entries leave the root's id/ref map before it leaves the
        /// list. OnChanged fires for any non-null argument, even if the element was not in the list
        /// and the result is false. A null argument returns false with no notification.
        /// </summary>
        public bool Remove(VHierarchyElementLink iElementToRemove)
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
        /// In edit mode the remover visits the collection as a whole rather than each element,
        /// before the list is emptied. OnChanged fires even when the list was already empty.
        /// </summary>
        public void Clear()
        {
            if (IsInEditMode)
            {
                this.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
            OnChanged();
        }

        public IEnumerator<VHierarchyElementLink> GetEnumerator() { return mCollection.GetEnumerator(); }

        /// <summary>
        /// Reads and writes the list slot directly; the setter runs none of Insert's parenting,
        /// registration or notification.
        /// </summary>
        public VHierarchyElementLink this[int iValue]
        {
            get { return mCollection[iValue]; }
            set { mCollection[iValue] = value; }
        }

        public VHierarchyElementLink Find(Predicate<VHierarchyElementLink> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VHierarchyElementLink> FindAll(Predicate<VHierarchyElementLink> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        #region IList interface members
        public bool Contains(VHierarchyElementLink item) { return mCollection.Contains(item); }
        public int FindIndex(Predicate<VHierarchyElementLink> predicate) { return mCollection.FindIndex(predicate); }
        public int FindIndex(int startIndex, Predicate<VHierarchyElementLink> predicate) { return mCollection.FindIndex(startIndex, predicate); }
        public int FindIndex(int startIndex, int count, Predicate<VHierarchyElementLink> predicate) { return mCollection.FindIndex(startIndex, count, predicate); }
        public void ForEach(Action<VHierarchyElementLink> item) { mCollection.ForEach(item); }
        public int IndexOf(VHierarchyElementLink item) { return mCollection.IndexOf(item); }
        public int IndexOf(VHierarchyElementLink item, int index) { return mCollection.IndexOf(item, index); }
        public int IndexOf(VHierarchyElementLink item, int index, int count) { return mCollection.IndexOf(item, index, count); }
        /// <summary>
        /// The parent is assigned before edit-mode registration and before the item enters the
        /// list; outside edit mode only the parent is set. An index outside 0 to Count makes
        /// List.Insert throw.
        /// </summary>
        public void Insert(int index, VHierarchyElementLink item)
        {
            item.SetPhysicalParent(this);
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item); OnChanged();
        }

        /// <summary>
        /// Goes through Remove so edit-mode unregistering and notification apply. An out-of-range
        /// index throws from the list indexer before anything is removed.
        /// </summary>
        public void RemoveAt(int index) { Remove(mCollection[index]); }
        #endregion

        // ODX collection interface
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // Builds a new VOdxElementCollection holding the same link objects in list order, not
            // clones.
            VOdxElementCollection result = new VOdxElementCollection();
            foreach (VHierarchyElementLink iterElem in mCollection)
            {
                result.Add(iterElem);
            }
            return result;
        }

        /// <summary>
        /// The parent writes an index for this collection into a throwaway local, which is dropped.
        /// The fixed LAYER-REFS segment is then appended to whatever path the parent returns.
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string xPathFromParent = "";
            string emptyIndex = "";
            xPathFromParent += GetPhysicalParent().GetInternalXPath(this, ref emptyIndex, type);

            return xPathFromParent += "/LAYER-REFS";
        }

        /// <summary>
        /// A child calls this to learn its path. The parent's path is built first, and that call
        /// may write index. Index is then overwritten with the child's own selector, so the caller
        /// gets its position within this collection. A VQualified caller in ShortName mode gets a
        /// SHORT-NAME predicate; any other caller gets a 1-based position among entries with the
        /// same XML tag.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string xPathFromParent = "";

            xPathFromParent += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified qualifiedCallerElement = callerElement as VQualified;
            if ((qualifiedCallerElement != null) && (type == VXPathType.ShortName))
            {
                index = "SHORT-NAME='" + qualifiedCallerElement.GetShortName() + "'";
            }
            else
            {
                // Example: three links share one XML tag and the caller is the third. The first
                // two raise iterIndex from 1 to 3, and the third breaks, giving 3. A caller not in
                // the list ends with one more than the number of same-tag entries.
                int iterIndex = 1; // XML standard: indices are 1...n

                foreach (VHierarchyElementLink iterElem in mCollection)
                {
                    VOdxElement iterator = iterElem;
                    if (iterator.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (iterator == callerElement)
                        {
                            break;
                        }
                        ++iterIndex;

                    }
                }
                index = (iterIndex).ToString();
            }

            return xPathFromParent += "/" + GetNameForXPATH(callerElement);
        }

        /// <summary>
        /// Plural element name: the mapper's text for the caller's ODX tag plus a trailing S.
        /// </summary>
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string result = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            result += "S";
            return result;
        }

        override public void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitHierarchyElementLinkCollection(this);
        }
        /// <summary>
        /// Only an OT_LayerRef tag carrying a VHierarchyElementLink is accepted, and it is appended
        /// through Add. An element of another type is refused before the tag is examined.
        /// </summary>
        override public bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VHierarchyElementLink layerRef = iElement as VHierarchyElementLink;
            if (layerRef == null)
            {
                return false;
            }
            switch (iEnum)
            {
                case VOdxTagEnum.OT_LayerRef:
                    Add(layerRef);
                    break;
                default:
                    return false;
            }
            return true;
        }

        #region ICollection interface members
        public void CopyTo(VHierarchyElementLink[] array, int arrayIndex) { mCollection.CopyTo(array, arrayIndex); }

        /// <summary>
        /// Explicit ICollection Count forwards to the Count() method, which this class exposes as a
        /// method rather than a property.
        /// </summary>
        int ICollection<VHierarchyElementLink>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return mCollection.GetEnumerator(); }
        #endregion
    }
}
