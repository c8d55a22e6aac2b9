/*
 * Holds the ordered comparam link references of one parent element and exposes them as an IList.
 * Every addition runs through Insert, which sets the item's physical parent and, in edit mode,
 * registers it through InvokeIdRefMapAdderAndLinkResolver; Remove and Clear in edit mode first run
 * an IdRefMapRemover visitor built from the root element. Mutating calls raise OnChanged. Paths
 * are built by asking the physical parent for its own path and appending this collection's
 * segment, with each child numbered by its position among siblings that share its XML tag.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// This class represents the LINK-COMPARAM-REF-COLLECTION tag in the odx-data model
    /// </summary>
    [Serializable]
    public class VLinkComparamRefCollection : VOdxElement, IOdxElementCollection, IList<VLinkComparamRef>
    {
        #region private member

        /// <summary>
        /// Backing list in insertion order; the 1-based path index is counted over it.
        /// </summary>
        private List<VLinkComparamRef> mCollection;

        #endregion

        #region public functions
        /// <summary>
        /// This is the standard constructor
        /// </summary>
        public VLinkComparamRefCollection(VOdxElement iParent)            
            : base(iParent)
        {
            mCollection = new List<VLinkComparamRef>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_LinkComparamRefs);
        }
        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="rhs"></param>
        public VLinkComparamRefCollection(VLinkComparamRefCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VLinkComparamRef>();
            // The root comes from the new parent, not from iRhs, so the copy belongs to the tree
            // it is placed into.
            this.SetRootElement(iParent.GetRootElement());
            
            foreach (VLinkComparamRef e in iRhs.mCollection)
            {
                // Each reference is cloned with this collection as parent, so the copy holds no
                // element of iRhs.
                mCollection.Add(e.Clone(this) as VLinkComparamRef);
            }
            this.SetRootElement(iParent.GetRootElement());
        }

        public VLinkComparamRefCollection Clone(VOdxElement iParent)
        {
            return new VLinkComparamRefCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        public void Add(VLinkComparamRef iElementToAdd)
        {
            // Appending is an Insert at the end, so added items get the same parent setting,
            // registration and change notice as inserted ones.
            Insert(this.Count(), iElementToAdd);
        }

        public bool Remove(VLinkComparamRef iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                // In edit mode an IdRefMapRemover built from the root visits the element before it
                // leaves the list.
                if (this.IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }

                bool success = mCollection.Remove(iElementToRemove);
                
                // OnChanged fires even when the element was not in the list; only a null argument
                // returns false without it.
                OnChanged();
                return success;
            }

            return false;
        }
        public void Clear()
        {
            if (this.IsInEditMode)
            {
                // The visitor is applied to the whole collection at once before the list is
                // emptied.
                this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }

            mCollection.Clear();
            OnChanged();
        }

        public IEnumerator<VLinkComparamRef> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }
    
        #region IList<VLinkComparamRef> Members

        public VLinkComparamRef this[int iValue]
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

        public VLinkComparamRef Find(Predicate<VLinkComparamRef> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VLinkComparamRef> FindAll(Predicate<VLinkComparamRef> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VLinkComparamRef item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VLinkComparamRef> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VLinkComparamRef> predicate)
        {
            return this.mCollection.FindIndex(startIndex,predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VLinkComparamRef> predicate)
        {
            return this.mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VLinkComparamRef> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VLinkComparamRef item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VLinkComparamRef item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VLinkComparamRef item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        public void Insert(int index, VLinkComparamRef item)
        {
            // The parent is set before edit-mode registration and before the item is in the list,
            // so registration already receives the item with this collection as its parent.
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
            // Routed through Remove so that edit-mode cleanup and OnChanged apply; an index
            // outside the list throws ArgumentOutOfRangeException from the List indexer.
            this.Remove(mCollection[index]);
        }
        
        #endregion

        #region IOdxElementCollection
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // Builds a fresh VOdxElementCollection on every call, holding the same element
            // references in the same order.
            VOdxElementCollection collection = new VOdxElementCollection();
            foreach (VLinkComparamRef e in mCollection)
            {
                collection.Add(e);
            }
            return collection;
        }
        #endregion

        #region Path
        /// <summary>
        /// Returns the path used to identify the link comparam ref collection as XPath expression. <para/>
        /// The returned path is the odx path if the type is ODX and the XPath path if the type is XPATH
        /// </summary>
        /// <returns>the path</returns>
        public override string GetXPath(VXPathType type)
        {
            string str1 = "";
            string str2 = "";

            // The index the parent computes for this collection lands in str2 and is dropped; only
            // the parent's path plus the fixed segment is returned.
            str1 += this.GetPhysicalParent().GetInternalXPath(this, ref str2, type);
                        
            return str1 + "/LINK-COMPARAM-REFS";
        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string path = "";
            // The parent writes into index for this collection first; the code below then
            // overwrites it with the caller's own index.
            path += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified vQualified = callerElement as VQualified;
            // For ShortName paths a qualified caller is identified by its short name, giving
            // SHORT-NAME='X' for short name X, instead of by position.
            if (vQualified != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + vQualified.GetShortName() + "'";
            }
            else
            {
                // Position is 1-based and counts only earlier entries that have the caller's XML
                // tag. Example: entries A (tag T), B (tag U), C (tag T) with caller C give i = 2.
                // A caller not in the list ends with one more than the number of entries carrying
                // its tag.
                int i = 1;
                foreach (VLinkComparamRef e in mCollection)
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
            //The name is the char of the caller element.
            //The S is added to get the plural name.
            String path = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            // Example: if the mapper returns NAME for the caller's tag, the segment becomes NAMES.
            path += "S";
            
            return path;
        }
        #endregion

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitLinkComparamRefCollection(this);
        }

        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VLinkComparamRef linkComparamRef = iElement as VLinkComparamRef;
            // Anything that is not a VLinkComparamRef is refused before the tag is even checked.
            if (linkComparamRef == null)
            {
                return false;
            }

            switch (iEnum)
            {
                case VOdxTagEnum.OT_LinkComparamRef:
                    // Goes through Add, so parsed children get the same parent and edit-mode
                    // handling as ones added by editing.
                    this.Add(linkComparamRef);
                    break;

                default:
                    return false;
            }
            return true;
        }
        #endregion

        #region ICollection<VLinkComparamRef> Members

        public void CopyTo(VLinkComparamRef[] array, int arrayIndex)
        {
            this.mCollection.CopyTo(array, arrayIndex);
        }

        int ICollection<VLinkComparamRef>.Count
        {
            get 
            {
                // The interface property forwards to the Count() method, so both report the same
                // number.
                return this.Count();
            }
        }

        public bool IsReadOnly
        {
            get 
            {
                // Reports false, matching that Add, Insert, Remove, RemoveAt and Clear all change
                // the list.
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
