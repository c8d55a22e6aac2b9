/*
 * Keeps an ordered list of DTC proxies, each a VDtc or a VDtcLink, and also serves as the DTCS
 * element of the model. Insert is the path for additions: it takes the proxy's element, makes this
 * collection its physical parent and, in edit mode, registers it with
 * InvokeIdRefMapAdderAndLinkResolver. Add and HandleTag both go through Insert. Remove, RemoveAt
 * and Clear undo that registration in edit mode. The XPath methods build the DTCS step and pass
 * back either a short-name predicate or a 1-based position for a child.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    [Serializable]
    public class VDtcProxyCollection : VOdxElement, IOdxElementCollection, IList<IDtcProxy>, ICollection<IDtcProxy>, IEnumerable<IDtcProxy>, IEnumerable
    {
        /// <summary>
        /// Holds proxies in insertion order, and Insert does not reject duplicates.
        /// </summary>
        private List<IDtcProxy> mCollection;

        public VDtcProxyCollection(VOdxElement iParent)
          : base(iParent)
        {
            this.mCollection = new List<IDtcProxy>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_DtcProxys);
        }

        /// <summary>
        /// Each proxy is cloned with the new collection as its parent.
        /// </summary>
        public VDtcProxyCollection(VDtcProxyCollection iRhs, VOdxElement iParent)
          : base((VOdxElement)iRhs, iParent)
        {
            this.mCollection = new List<IDtcProxy>();
            this.SetRootElement(iParent.GetRootElement());
            foreach (IDtcProxy iDtcProxy in iRhs.mCollection)
                this.mCollection.Add(iDtcProxy.CloneDtcProxy((VOdxElement)this));
            this.SetRootElement(iParent.GetRootElement());
        }

        public VDtcProxyCollection Clone(VOdxElement iParent)
        {
            return new VDtcProxyCollection(this, iParent);
        }

        public int Count()
        {
            return this.mCollection.Count;
        }

        /// <summary>
        /// Appends by inserting at the current count, so the element still gets its parent and, in
        /// edit mode, its ID registration.
        /// </summary>
        public void Add(IDtcProxy iElementToAdd)
        {
            this.Insert(this.Count(), iElementToAdd);
        }

        /// <summary>
        /// Null, a non-member, or a proxy that yields no element returns false and changes nothing. In
        /// edit mode the element's IDs are removed from the map before it leaves the list.
        /// </summary>
        public bool Remove(IDtcProxy iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                // A proxy that is not a DTC is viewed as a link. Either view may be null, and a
                // null view makes Remove return false.
                VOdxElement voxElement = !iElementToRemove.IsDtc() ? (VOdxElement)iElementToRemove.GetAsDtcRef() : (VOdxElement)iElementToRemove.GetAsDtc();
                if (voxElement != null && this.mCollection.Contains(iElementToRemove))
                {
                    voxElement.SetPhysicalParent((VOdxElement)this);
                    if (this.IsInEditMode)
                        voxElement.Accept(new IdRefMapRemover(this.GetRootElement()));
                    bool flag = this.mCollection.Remove(iElementToRemove);
                    this.OnChanged();
                    return flag;
                }
            }
            return false;
        }

        /// <summary>
        /// In edit mode an IdRefMapRemover visits the whole collection once before the list is
        /// emptied. OnChanged runs even when the list was already empty.
        /// </summary>
        public void Clear()
        {
            if (this.IsInEditMode)
                this.Accept(new IdRefMapRemover(this.GetRootElement()));
            this.mCollection.Clear();
            this.OnChanged();
        }

        public IEnumerator<IDtcProxy> GetEnumerator()
        {
            return (IEnumerator<IDtcProxy>)this.mCollection.GetEnumerator();
        }

        /// <summary>
        /// The setter writes the list slot directly, without the parenting and ID-map steps that
        /// Insert performs. Both accessors throw for an out-of-range index, as List does.
        /// </summary>
        public IDtcProxy this[int iValue]
        {
            get
            {
                return this.mCollection[iValue];
            }
            set
            {
                this.mCollection[iValue] = value;
            }
        }

        public IDtcProxy Find(Predicate<IDtcProxy> iPredicate)
        {
            return this.mCollection.Find(iPredicate);
        }

        public List<IDtcProxy> FindAll(Predicate<IDtcProxy> iPredicate)
        {
            return this.mCollection.FindAll(iPredicate);
        }

        public bool Contains(IDtcProxy item)
        {
            return this.mCollection.Contains(item);
        }

        public int FindIndex(Predicate<IDtcProxy> predicate)
        {
            return this.mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<IDtcProxy> predicate)
        {
            return this.mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<IDtcProxy> predicate)
        {
            return this.mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<IDtcProxy> item)
        {
            this.mCollection.ForEach(item);
        }

        public int IndexOf(IDtcProxy item)
        {
            return this.mCollection.IndexOf(item);
        }

        public int IndexOf(IDtcProxy item, int index)
        {
            return this.mCollection.IndexOf(item, index);
        }

        public int IndexOf(IDtcProxy item, int index, int count)
        {
            return this.mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// A proxy whose DTC or link view is null is dropped without notice: nothing is inserted
        /// and OnChanged is not called. Otherwise the parent is set and edit-mode registration runs
        /// before the list insert.
        /// </summary>
        public void Insert(int index, IDtcProxy item)
        {
            VOdxElement voxElement = !item.IsDtc() ? (VOdxElement)item.GetAsDtcRef() : (VOdxElement)item.GetAsDtc();
            if (voxElement == null)
                return;
            voxElement.SetPhysicalParent((VOdxElement)this);
            if (this.IsInEditMode)
                this.InvokeIdRefMapAdderAndLinkResolver(voxElement);
            this.mCollection.Insert(index, item);
            this.OnChanged();
        }

        /// <summary>
        /// Looks up the proxy by position and goes through Remove, so the edit-mode cleanup
        /// applies. An index outside the list throws from the List indexer.
        /// </summary>
        public void RemoveAt(int index)
        {
            this.Remove(this.mCollection[index]);
        }

        /// <summary>
        /// Each proxy is cast to VOdxElement, which both VDtc and VDtcLink derive from. The result
        /// is a new collection, so changing it does not change this list.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection odxElementCollection = new VOdxElementCollection();
            foreach (VOdxElement dtcProxy in this.mCollection)
                odxElementCollection.Add(dtcProxy);
            return odxElementCollection;
        }

        /// <summary>
        /// Asks the physical parent for its path with this collection as the caller, then appends
        /// the DTCS step. The index the parent returns through the ref argument is not used here.
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string iParentXPathValue = "";
            string iXPathValue = "";
            string iXPath = iXPathValue + this.GetPhysicalParent().GetInternalXPath((VOdxElement)this, ref iParentXPathValue, type);
            return iXPath + "/" + "DTCS";
        }

        /// <summary>
        /// Builds this collection's path and sets the caller's index. In ShortName mode, a
        /// VQualified caller or a DTC proxy that is a DTC gets SHORT-NAME='name'. Otherwise the
        /// index is the 1-based position among entries with the same XML tag. Example: with a DTC,
        /// then a link, then the calling DTC, and links carrying a different tag, one DTC is
        /// counted before the caller, so the index becomes "2".
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string iXPathValue = "";
            string iXPath = iXPathValue + this.GetPhysicalParent().GetInternalXPath((VOdxElement)this, ref index, type);
            string str1 = "";
            VQualified vqualified = callerElement as VQualified;
            if (vqualified != null && type == VXPathType.ShortName)
            {
                str1 = "SHORT-NAME='" + vqualified.GetShortName() + "'";
            }
            else
            {
                IDtcProxy idtcProxy = callerElement as IDtcProxy;
                if (idtcProxy != null && type == VXPathType.ShortName && idtcProxy.IsDtc())
                    str1 = "SHORT-NAME='" + idtcProxy.GetAsDtc().GetShortName() + "'";
            }
            // Once built, the predicate is never empty, even for a null short name, because the
            // prefix and quotes remain. Such callers therefore never fall back to a position.
            if (!string.IsNullOrEmpty(str1))
            {
                index = str1;
            }
            else
            {
                int num = 1;
                // If the caller is not in the list, the index ends as one more than the number of
                // same-tag entries.
                foreach (IDtcProxy vodxElement in this.mCollection)
                {
                    if (((VOdxElement)vodxElement).GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if ((VOdxElement)vodxElement == callerElement)
                            break;
                        ++num;
                    }
                }
                index = num.ToString();
            }
            return iXPath + "/" + this.GetNameForXPATH(callerElement);
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            return "DTCS";
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDtcProxyCollection(this);
        }

        /// <summary>
        /// Only proxies arriving with OT_Dtc or OT_DtcRef are added, through Add. Any other tag, or
        /// an element that is not an IDtcProxy, returns false.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            IDtcProxy iElementToAdd = iElement as IDtcProxy;
            if (iElementToAdd == null)
                return false;
            VOdxTagEnum vodxTagEnum = iEnum;
            switch (vodxTagEnum)
            {
                case VOdxTagEnum.OT_Dtc:
                case VOdxTagEnum.OT_DtcRef:
                    this.Add(iElementToAdd);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Copies the collection of proxies to an array.
        /// Ownership is not changed, i.e. parents are not adapted.
        /// </summary>
        /// <param name="array">Array to write data into.</param>
        /// <param name="arrayIndex">Zero-based array index where first element of collection will be written to.</param>
        public void CopyTo(IDtcProxy[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        int ICollection<IDtcProxy>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }
    }
}
