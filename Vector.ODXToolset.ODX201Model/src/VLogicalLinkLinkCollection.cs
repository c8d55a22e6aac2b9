/*
 * Holds the ordered logical link references of one parent element as an IList. Items enter only
 * through Insert, which sets their physical parent and, in edit mode, registers them through
 * InvokeIdRefMapAdderAndLinkResolver; Remove and Clear in edit mode first send the affected
 * elements through an IdRefMapRemover built from the root. Each mutating call ends with OnChanged.
 * A path is formed by asking the physical parent for its own path and appending a segment named
 * after the caller's tag, with siblings of the same XML tag numbered by position.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// This class represents the LOGICAL-LINK-LINK-COLLECTION tag in the odx-data model
    /// </summary>
    [Serializable]
    public class VLogicalLinkLinkCollection : VOdxElement, IOdxElementCollection, IList<VLogicalLinkLink>
    {
        #region private member

        /// <summary>
        /// Backing list kept in insertion order; the 1-based path index counts over it.
        /// </summary>
        private List<VLogicalLinkLink> mCollection;

        #endregion

        #region public functions
        /// <summary>
        /// This is the standard constructor
        /// </summary>
        public VLogicalLinkLinkCollection(VOdxElement iParent)            
            : base(iParent)
        {
            mCollection = new List<VLogicalLinkLink>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_LogicalLinkRefs);
        }
        /// <summary>
        /// This is the copy constructor
        /// </summary>
        /// <param name="rhs"></param>
        public VLogicalLinkLinkCollection(VLogicalLinkLinkCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VLogicalLinkLink>();
            // The root is taken from iParent, so the copy belongs to the tree it is placed into,
            // not to iRhs's tree.
            this.SetRootElement(iParent.GetRootElement());
            
            foreach (VLogicalLinkLink e in iRhs.mCollection)
            {
                // Every reference is cloned with this collection as parent, so the copy and iRhs
                // hold different element objects.
                mCollection.Add(e.Clone(this));
            }
            this.SetRootElement(iParent.GetRootElement());
        }

        public VLogicalLinkLinkCollection Clone(VOdxElement iParent)
        {
            return new VLogicalLinkLinkCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        public void Add(VLogicalLinkLink iElementToAdd)
        {
            // An append is an Insert at the end, which gives added items the same parent setting
            // and edit-mode registration.
            Insert(this.Count(), iElementToAdd);
        }

        public bool Remove(VLogicalLinkLink iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (this.IsInEditMode)
                {
                    // In edit mode an IdRefMapRemover built from the root visits the element
                    // before the list drops it.
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }
                
                bool success = mCollection.Remove(iElementToRemove);
                
                // OnChanged fires even when the element was not in the list; a null argument
                // returns false without firing it.
                OnChanged();
                return success;
            }

            return false;
        }
        public void Clear()
        {
            if (this.IsInEditMode)
            {
                // A single visitor pass over the whole collection runs before the list is emptied.
                this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }

            mCollection.Clear();
            OnChanged();
        }

        public IEnumerator<VLogicalLinkLink> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }
    
        #region IList<VLogicalLinkLink> Members

        public VLogicalLinkLink this[int iValue]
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

        public VLogicalLinkLink Find(Predicate<VLogicalLinkLink> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VLogicalLinkLink> FindAll(Predicate<VLogicalLinkLink> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VLogicalLinkLink item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VLogicalLinkLink> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VLogicalLinkLink> predicate)
        {
            return this.mCollection.FindIndex(startIndex,predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VLogicalLinkLink> predicate)
        {
            return this.mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VLogicalLinkLink> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VLogicalLinkLink item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VLogicalLinkLink item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VLogicalLinkLink item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        public void Insert(int index, VLogicalLinkLink item)
        {
            // Setting the parent before registration means InvokeIdRefMapAdderAndLinkResolver
            // receives the item already attached to this collection.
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
            // Delegates to Remove so edit-mode cleanup and OnChanged still happen; an index
            // outside the list throws ArgumentOutOfRangeException from the List indexer.
            this.Remove(mCollection[index]);
        }
        
        #endregion

        #region IOdxElementCollection
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // A fresh VOdxElementCollection is created on each call, holding the same element
            // references in the same order.
            VOdxElementCollection collection = new VOdxElementCollection();
            foreach (VLogicalLinkLink e in mCollection)
            {
                collection.Add(e);
            }
            return collection;
        }
        #endregion

        #region Path
        /// <summary>
        /// Returns the path used to identify the logical link link collection as XPath expression. <para/>
        /// The returned path is the odx path if the type is ODX and the XPath path if the type is XPATH
        /// </summary>
        /// <returns>the path</returns>
        public override string GetXPath(VXPathType type)
        {
            string str1 = "";
            string str2 = "";

            // The index that the parent assigns to this collection goes into str2 and is dropped;
            // the result is the parent's path plus the LOGICAL-LINK-REFS segment.
            str1 += this.GetPhysicalParent().GetInternalXPath(this, ref str2, type);
                        
            return str1 + "/LOGICAL-LINK-REFS";
        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string path = "";
            // The parent writes an index for this collection first; the branches below overwrite
            // it with the caller's own index.
            path += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified vQualified = callerElement as VQualified;
            if (vQualified != null && type == VXPathType.ShortName)
            {
                // In ShortName mode a qualified caller is named by its short name, such as
                // SHORT-NAME='X', instead of by position.
                index = "SHORT-NAME='" + vQualified.GetShortName() + "'";
            }
            else
            {
                // The count starts at 1 and includes only earlier entries with the caller's XML
                // tag. Example: entries A (tag T), B (tag T), C (tag U) with caller B give i = 2.
                // A caller missing from the list ends with one more than the number of entries
                // carrying its tag.
                int i = 1;
                foreach (VLogicalLinkLink e in mCollection)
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
            // Example: if the mapper returns NAME for the caller's tag, the appended segment is
            // NAMES.
            path += "S";

            return path;
        }
        #endregion

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitLogicalLinkLinkCollection(this);
        }

        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VLogicalLinkLink logicalLinkLink = iElement as VLogicalLinkLink;
            // Any element that is not a VLogicalLinkLink is refused before the tag is checked.
            if (logicalLinkLink == null)
            {
                return false;
            }

            switch (iEnum)
            {
                case VOdxTagEnum.OT_LogicalLinkRef:
                    // Parsed references go through Add, so they receive the same parent and
                    // edit-mode handling as references added by editing.
                    this.Add(logicalLinkLink);
                    break;

                default:
                    return false;
            }
            return true;
        }
        #endregion

        #region ICollection<VLogicalLinkLink> Members

        public void CopyTo(VLogicalLinkLink[] array, int arrayIndex)
        {
            this.mCollection.CopyTo(array, arrayIndex);
        }

        int ICollection<VLogicalLinkLink>.Count
        {
            get 
            {
                // Forwards to the Count() method, so the interface property and the method always
                // agree.
                return this.Count();
            }
        }

        public bool IsReadOnly
        {
            get 
            {
                // Reported as false, matching that Add, Insert, Remove, RemoveAt and Clear all
                // change the list.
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
