/*
 * Holds the ordered logical links of one parent element and exposes them as an IList. Insert is
 * the single entry point for additions: it sets the item's physical parent and, in edit mode,
 * registers it through InvokeIdRefMapAdderAndLinkResolver before the list changes. Remove and
 * Clear, in edit mode, first pass the affected elements to an IdRefMapRemover built from the root.
 * Parsing adds children through HandleTag for both gateway and member logical link tags, and path
 * building prefixes the physical parent's path to this collection's fixed segment.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// This class represents the LOGICAL-LINKS tag in the odx-data model
    /// </summary>
    [Serializable]
    public class VLogicalLinkCollection : VOdxElement, IOdxElementCollection, IList<VLogicalLink>
    {
        #region private member

        /// <summary>
        /// Backing list in insertion order; path indices count positions in this order.
        /// </summary>
        private List<VLogicalLink> mCollection;

        #endregion

        #region public functions
        /// <summary>
        /// This is the standard constructor
        /// </summary>
        public VLogicalLinkCollection(VOdxElement iParent)            
            : base(iParent)
        {
            mCollection = new List<VLogicalLink>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_LogicalLinks);
        }
        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="rhs"></param>
        public VLogicalLinkCollection(VLogicalLinkCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VLogicalLink>();
            // The root is taken from the new parent, so the copy belongs to the destination tree
            // rather than to iRhs's tree.
            this.SetRootElement(iParent.GetRootElement());
            
            foreach (VLogicalLink e in iRhs.mCollection)
            {
                // Each logical link is cloned through CloneLogicalLink with this collection as
                // parent, so no element is shared with iRhs.
                mCollection.Add(e.CloneLogicalLink(this));
            }
            this.SetRootElement(iParent.GetRootElement());
        }

        public VLogicalLinkCollection Clone(VOdxElement iParent)
        {
            return new VLogicalLinkCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        public void Add(VLogicalLink iElementToAdd)
        {
            // Add is an Insert at the current end, so it gets the parent setting, registration and
            // OnChanged of Insert.
            Insert(this.Count(), iElementToAdd);
        }

        public bool Remove(VLogicalLink iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (this.IsInEditMode)
                {
                    // In edit mode the element is visited by an IdRefMapRemover before it is taken
                    // out of the list.
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }
                
                bool success = mCollection.Remove(iElementToRemove);
                
                // Raised even when the element was absent from the list; a null argument returns
                // false and skips it.
                OnChanged();
                return success;
            }

            return false;
        }
        public void Clear()
        {
            if (this.IsInEditMode)
            {
                // One visitor pass over the whole collection replaces per-element removal before
                // the list is emptied.
                this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }

            mCollection.Clear();
            OnChanged();
        }

        public IEnumerator<VLogicalLink> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }
    
        #region IList<VLogicalLink> Members

        public VLogicalLink this[int iValue]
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

        public VLogicalLink Find(Predicate<VLogicalLink> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VLogicalLink> FindAll(Predicate<VLogicalLink> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VLogicalLink item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VLogicalLink> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VLogicalLink> predicate)
        {
            return this.mCollection.FindIndex(startIndex,predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VLogicalLink> predicate)
        {
            return this.mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VLogicalLink> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VLogicalLink item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VLogicalLink item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VLogicalLink item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        public void Insert(int index, VLogicalLink item)
        {
            // The parent is assigned first, so edit-mode registration already receives the item
            // with this collection as its parent.
            item.SetPhysicalParent(this);

            if (this.IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }

            mCollection.Insert(index, item);
            OnChanged();
        }
    
        public void RemoveAt(int index)
        {
            // Delegates to Remove for edit-mode cleanup and OnChanged; an index outside the list
            // throws ArgumentOutOfRangeException from the List indexer.
            this.Remove(mCollection[index]);
        }
        
        #endregion

        #region IOdxElementCollection
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // A new VOdxElementCollection is built on every call, holding the same element
            // references in the same order.
            VOdxElementCollection collection = new VOdxElementCollection();
            foreach (VLogicalLink e in mCollection)
            {
                collection.Add(e);
            }
            return collection;
        }
        #endregion

        #region Path
        /// <summary>
        /// Returns the path used to identify the logical link collection as XPath expression. <para/>
        /// The returned path is the odx path if the type is ODX and the XPath path if the type is XPATH
        /// </summary>
        /// <returns>the path</returns>
        public override string GetXPath(VXPathType type)
        {
            string str1 = "";
            string str2 = "";

            // str2 receives the index the parent assigns to this collection and is then ignored;
            // the result is the parent's path plus the LOGICAL-LINKS segment.
            str1 += this.GetPhysicalParent().GetInternalXPath(this, ref str2, type);
                        
            return str1 + "/LOGICAL-LINKS";
        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string path = "";
            // The parent fills index for this collection first; it is overwritten below with the
            // caller's own index.
            path += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified vQualified = callerElement as VQualified;
            // Short-name paths identify a qualified caller as SHORT-NAME='X' for short name X
            // instead of by position.
            if (vQualified != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + vQualified.GetShortName() + "'";
            }
            else
            {
                // Counting starts at 1 and covers only earlier entries with the caller's XML tag.
                // Example: entries P (tag G), Q (tag M), R (tag G) with caller R give i = 2. A
                // caller not in the list ends with one more than the number of entries sharing its
                // tag.
                int i = 1;
                foreach (VLogicalLink e in mCollection)
                {
                    VOdxElement odxElement = e;
                    if (odxElement.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (odxElement == callerElement)
                        {
                            break;
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
                index = i.ToString();
            }
                        
            return path + "/" + GetNameForXPATH(callerElement);
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // Unlike the other collections, the segment is the same fixed name for every caller,
            // whatever its tag.
            return "LOGICAL-LINKS";
        }
        #endregion

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitLogicalLinkCollection(this);
        }

        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            // Elements that are not VLogicalLink are refused before the tag is considered.
            VLogicalLink logicalLink = iElement as VLogicalLink;
            if (logicalLink == null)
            {
                return false;
            }

            switch (iEnum)
            {
                // Gateway and member logical links both land in this one list, so it can hold a
                // mix of the two.
                case VOdxTagEnum.OT_GatewayLogicalLink:
                case VOdxTagEnum.OT_MemberLogicalLink:
                    this.Add(logicalLink);
                    break;

                default:
                    return false;
            }
            return true;
        }
        #endregion

        #region ICollection<VLogicalLink> Members

        public void CopyTo(VLogicalLink[] array, int arrayIndex)
        {
            this.mCollection.CopyTo(array, arrayIndex);
        }

        int ICollection<VLogicalLink>.Count
        {
            get 
            {
                // Forwards to the Count() method, so the interface and the method report the same
                // number.
                return this.Count();
            }
        }

        public bool IsReadOnly
        {
            get 
            {
                // Reported as false, in line with Add, Insert, Remove, RemoveAt and Clear all
                // changing the list.
                return false;
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.mCollection.GetEnumerator();
        }

        #endregion


    }
}
