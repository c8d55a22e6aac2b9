/*
 * Keeps an ordered list of definition-mode entries under one parent and exposes it as an IList.
 * All adding goes through Insert: Add appends through it, and parsing reaches it through
 * HandleTag. Insert, Remove and Clear keep the root's id/reference map in step while the model is
 * in edit mode, and they raise the change notification. The XPath methods build a path upward
 * through the physical parents, and each level names the child and sets its position or short
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDynIdDefModeInfoCollection : VOdxElement, IOdxElementCollection, IList<VDynIdDefModeInfo>
    {
        private List<VDynIdDefModeInfo> mCollection;

        public VDynIdDefModeInfoCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VDynIdDefModeInfo>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_DynIdDefModeInfos);
        }

        /// <summary>
        /// Each source entry is cloned with this collection as its parent, so the copy shares no
        /// entries with the source.
        /// </summary>
        public VDynIdDefModeInfoCollection(VDynIdDefModeInfoCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VDynIdDefModeInfo>();
            SetRootElement(iParent.GetRootElement());
            foreach (VDynIdDefModeInfo helper in iRhs.mCollection)
            {
                VDynIdDefModeInfo item = helper.Clone(this);
                mCollection.Add(item);
            }
            SetRootElement(iParent.GetRootElement());
        }

        public VDynIdDefModeInfoCollection Clone(VOdxElement iParent)
        {
            return new VDynIdDefModeInfoCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        /// <summary>
        /// Appending is an insert at the current end, so it gets the same parenting, edit-mode
        /// registration and notification as an explicit insert.
        /// </summary>
        public void Add(VDynIdDefModeInfo iElementToAdd)
        {
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// In edit mode the entry's ids and references are taken out of the root's map before it
        /// leaves the list. A null argument returns false without any notification. An entry that
        /// is not in the list still raises OnChanged and returns false.
        /// </summary>
        public Boolean Remove(VDynIdDefModeInfo iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                Boolean helper = mCollection.Remove(iElementToRemove);
                OnChanged();
                return helper;
            }
            return false;
        }
        /// <summary>
        /// In edit mode the remover visits this collection before the list is emptied, and the
        /// notification fires even when the list was already empty.
        /// </summary>
        public void Clear()
        {
            if (IsInEditMode)
            {
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
            OnChanged();
        }

        public IEnumerator<VDynIdDefModeInfo> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        public VDynIdDefModeInfo this[int iValue]
        {
            get
            {
                return mCollection[iValue];
            }
            // The setter replaces the slot directly. Unlike Insert, it sets no parent, touches no
            // id map and raises no notification.
            set
            {
                mCollection[iValue] = value;
            }
        }

        public VDynIdDefModeInfo Find(Predicate<VDynIdDefModeInfo> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VDynIdDefModeInfo> FindAll(Predicate<VDynIdDefModeInfo> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public Boolean Contains(VDynIdDefModeInfo item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VDynIdDefModeInfo> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VDynIdDefModeInfo> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VDynIdDefModeInfo> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VDynIdDefModeInfo> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VDynIdDefModeInfo item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VDynIdDefModeInfo item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VDynIdDefModeInfo item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        public void Insert(int index, VDynIdDefModeInfo item)
        {
            // The entry is first parented to this collection. Then, in edit mode only, it is
            // registered in the id map and its links are resolved, and only after that is it
            // placed at the index. An index outside 0 to Count makes List.Insert throw after these
            // steps have already run.
            item.SetPhysicalParent(this);
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);            
            OnChanged();
        }

        public void RemoveAt(int index)
        {
            // The entry is looked up first, so an out-of-range index throws before anything is
            // removed. The removal then follows Remove, including its edit-mode cleanup.
            Remove(mCollection[index]);
        }

        /// <summary>
        /// Builds a new general collection on every call and adds the entries in list order.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection collection = new VOdxElementCollection();
            foreach(VOdxElement helper in mCollection)
            {
                collection.Add(helper);
            }
            return collection;
        }

        /// <summary>
        /// The parent supplies the path down to this collection. The index it reports is discarded,
        /// because the collection itself is not numbered, and the fixed element name is appended.
        /// </summary>
        public override String GetXPath(VXPathType type)
        {
            String xpath = "";
            String dummyIndex = "";
            xpath += GetPhysicalParent().GetInternalXPath(this, ref dummyIndex, type);
            return (xpath += "/DYN-ID-DEF-MODE-INFOS");
        }

        public override String GetInternalXPath(VOdxElement callerElement, 
                                                  ref String index, VXPathType type)
        {
            String xpath = "";
            xpath += GetPhysicalParent().GetInternalXPath(this, ref index, type);
            VQualified qual = callerElement as VQualified;
            // A VQualified caller asking for a short-name path is selected by its name; for
            // example, short name X gives SHORT-NAME='X'.
            if((qual != null) && (type == VXPathType.ShortName))
            {
                index = "SHORT-NAME='" + qual.GetShortName() + "'";
            }
            else
            {
                // Otherwise the index is the 1-based position among entries that share the
                // caller's XML tag. With entries A, B and C of one tag and caller C, the loop
                // counts A and B and stops at C, giving "3". A caller that is not in the list ends
                // at one more than the number of same-tag entries.
                int indexHelper = 1;
                foreach (VDynIdDefModeInfo helper in mCollection)
                {
                    VOdxElement odxElem = helper as VOdxElement;
                    if (odxElem.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (odxElem == callerElement)
                        {
                            break;
                        }
                        else
                        {
                            indexHelper++;
                        }
                    }
                }
                index = indexHelper.ToString();
            }
            return (xpath += "/" + GetNameForXPATH(callerElement));
        }
        private String GetNameForXPATH(VOdxElement callerElement)
        {
            // The element name is whatever the tag mapper returns for the caller's ODX tag, with S
            // appended.
            String name = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            name += "S";
            return name;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDynIdDefModeInfoCollection(this);
        }

        /// <summary>
        /// The type check runs first, so any element that is not a VDynIdDefModeInfo is refused
        /// whatever its tag. A matching element is appended only for the entry tag.
        /// </summary>
        public override Boolean HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VDynIdDefModeInfo helper = iElement as VDynIdDefModeInfo;
            if (helper == null)
            {
                return false;
            }
            switch (iEnum)
            {
                case VOdxTagEnum.OT_DynIdDefModeInfo:
                    Add(helper);
                    return true;

                default:
                    return false;
            }
        }

        #region ICollection<VDynIdDefModeInfo> Members

        public void CopyTo(VDynIdDefModeInfo[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        int ICollection<VDynIdDefModeInfo>.Count
        {
            get { return Count(); }
        }

        public Boolean IsReadOnly
        {
            get { return false; }
        }

        #endregion
        

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion
    }
}
