/*
 * Ordered list of company document information entries that is itself an ODX element, so it can
 * sit in the model tree, accept visitors and build XPath segments for its children. Add and
 * HandleTag both go through Insert, which sets the entry's physical parent and, in edit mode,
 * registers IDs and resolves links before storing the entry. Remove, RemoveAt and Clear unregister
 * IDs through an IdRefMapRemover visitor in edit mode, then raise OnChanged. The collection's own
 * XPath segment is fixed. A child's position is either its SHORT-NAME or its 1-based rank among
 * siblings with the same XML tag.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VCompanyDocInfoCollection
        : VOdxElement, IOdxElementCollection, IList<VCompanyDocInfo>
    {
        #region members
        /// <summary>
        /// Backing list, kept in document order by Insert.
        /// </summary>
        private List<VCompanyDocInfo> mCollection;
        #endregion

        #region constructor
        public VCompanyDocInfoCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VCompanyDocInfo>();
            // The root is taken from the parent, so the collection and its entries share the
            // parent's model root.
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_CompanyDocInfos);
        }

        public VCompanyDocInfoCollection(VCompanyDocInfoCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VCompanyDocInfo>();

            // The root element is needed for deep cloning. When RootElement is null
            // linked reference are shared, instead of being cloned.
            SetRootElement(iParent.GetRootElement());

            // Each entry is cloned with this collection as parent, so the copies belong here and
            // not to iRhs.
            foreach (VCompanyDocInfo element in iRhs.mCollection)
            {
                mCollection.Add(element.Clone(this));
            }

            // The parent and all recursive children elements are finally cloned
            // The root elements can now be reset to it's original state.
            SetRootElement(iParent.GetRootElement());
        }

        public VCompanyDocInfoCollection Clone(VOdxElement iParent)
        {
            return new VCompanyDocInfoCollection(this, iParent);
        }

        #endregion

        #region IOdxElementCollection Implementation
        public int Count()
        {
            return mCollection.Count;
        }
        #endregion

        #region methods
        public void Add(VCompanyDocInfo iElementToAdd)
        {
            // Appending is an Insert at the end, so added entries get the same parent assignment
            // and edit-mode handling.
            this.Insert(Count(), iElementToAdd);
        }

        public bool Remove(VCompanyDocInfo iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                // In edit mode, the entry's IDs are taken out of the root's ID map before it
                // leaves the list.
                if (this.IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }

                // OnChanged fires even when the entry was not in the list and false is returned.
                bool retval = mCollection.Remove(iElementToRemove);
                this.OnChanged();
                return retval;
            }
            // A null argument is ignored and raises no OnChanged.
            return false;
        }

        public void Clear()
        {
            if (this.IsInEditMode)
            {
                // Visiting the whole collection unregisters the IDs of every entry in one pass.
                this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }

            mCollection.Clear();
            this.OnChanged();
        }

        public IEnumerator<VCompanyDocInfo> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion

        #region implementIList

        // C# for my Java Friends:
        // indexer or so called "virtual default property"
        public VCompanyDocInfo this[int iValue]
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

        // mCollection functions
        public VCompanyDocInfo Find(Predicate<VCompanyDocInfo> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VCompanyDocInfo> FindAll(Predicate<VCompanyDocInfo> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        #endregion

        #region implementICollection<VCompanyDocInfo>

        public bool Contains(VCompanyDocInfo item)
        {
            return mCollection.Contains(item);
        }

        #endregion

        #region implementList<VCompanyDocInfo>

        public int FindIndex(Predicate<VCompanyDocInfo> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VCompanyDocInfo> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VCompanyDocInfo> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VCompanyDocInfo> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VCompanyDocInfo item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VCompanyDocInfo item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VCompanyDocInfo item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        public void Insert(int index, VCompanyDocInfo item)
        {
            // The entry now reports this collection as its physical parent, before the edit-mode
            // step and the list insertion.
            item.SetPhysicalParent(this);

            if (this.IsInEditMode)
            {
                // In edit mode, the entry's IDs are added to the root's map and its links are
                // resolved.
                this.InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);
            this.OnChanged();
        }

        public void RemoveAt(int index)
        {
            // Goes through Remove so edit-mode unregistering and OnChanged apply too; an index
            // outside the list throws ArgumentOutOfRangeException from the list indexer.
            Remove(mCollection[index]);
        }

        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // Each call builds a new collection holding the same entry objects, so later adds or
            // removes here do not change its membership.
            VOdxElementCollection returnValue = new VOdxElementCollection();
            foreach (VCompanyDocInfo odxCompanyDocInfo in mCollection)
            {
                returnValue.Add(odxCompanyDocInfo);
            }

            return returnValue;
        }

        #endregion

        #region Implement VOdxElement

        public override string GetXPath(VXPathType type)
        {
            string XPath = "";

            string dummy = "";       // we do not change the XPATH of our parent
            // The index the parent writes is thrown away, because this collection contributes only
            // a fixed segment.
            XPath += GetPhysicalParent().GetInternalXPath(this, ref dummy, type);

            // reusing the position of the parent element is sufficient
            XPath += "/" + "COMPANY-DOC-INFOS";

            return XPath;

        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string XPath = "";

            // The parent first writes its own position into index; both branches below overwrite
            // it, so the caller gets back only its own position.
            XPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            // use SHORT-NAME for XPATH if existing, not index
            VQualified element = callerElement as VQualified;
            // Entries are addressed by SHORT-NAME only when a ShortName path is requested and the
            // caller has a short name; otherwise the position is counted.
            if ((element != null) && (type == VXPathType.ShortName))
            {
                index = "SHORT-NAME='" + element.GetShortName() + "'";
            }
            else
            {
                // Counting starts at 1, as XPath positions do, and only siblings with the caller's
                // XML tag are counted. Example: entries A, B and C with the same tag, and the
                // caller C, give idx 3.
                int idx = 1;
                
                foreach (VCompanyDocInfo element1 in mCollection)
                {
                    VOdxElement odxElement = element1 as VOdxElement;
                    // compare-and-set
                    if (odxElement.GetXmlTag() == callerElement.GetXmlTag() )
                    {
                        if (odxElement == callerElement)
                            break;
                        else
                            idx++;
                    }
                }

                index = idx.ToString();
            }

            // The segment is named from the caller's tag with S appended, not from this
            // collection's own tag.
            XPath += ("/" + GetNameForXPATH(callerElement));

            return XPath;
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string XPath = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            XPath += "S";

            return XPath;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitCompanyDocInfoCollection(this);
        }

        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VCompanyDocInfo element = iElement as VCompanyDocInfo;
            if (element == null)
            {
                return false;
            }
            // Only the COMPANY-DOC-INFO tag adds an entry; other element types were already
            // rejected by the type check above.
            switch (iEnum)
            {
                case VOdxTagEnum.OT_CompanyDocInfo:
                    this.Add(element);
                    return true;
                default:
                    return false;
            }
        }

        #endregion

        public void CopyTo(VCompanyDocInfo[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        #region implement IEnumerable<VCompanyDocInfo> & IEnumerable

        int ICollection<VCompanyDocInfo>.Count
        {
            // The interface property maps to the Count() method, so both report the same number.
            get { return this.Count(); }
        }

        public bool IsReadOnly
        {
            // Always false: the list can be changed through Add, Insert, Remove and the indexer.
            get { return false; }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion
    }
}
