/*
 * Ordered list of company revision information entries that is itself an ODX element, so it can
 * appear in the model tree, accept visitors and build XPath segments for its entries. Entries
 * added through Add or HandleTag pass through Insert, which makes this collection their physical
 * parent and, in edit mode, registers their IDs and resolves their links. Remove, RemoveAt and
 * Clear drop IDs from the root's map with an IdRefMapRemover in edit mode, then raise OnChanged.
 * An entry's XPath position is its SHORT-NAME when that is requested and available, or else its
 * 1-based rank among entries with the same XML tag.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VCompanyRevisionInfoCollection
        : VOdxElement, IOdxElementCollection, IList<VCompanyRevisionInfo>
    {
        #region members
        /// <summary>
        /// Holds the entries in document order.
        /// </summary>
        private List<VCompanyRevisionInfo> mCollection;
        #endregion

        #region constructor
        public VCompanyRevisionInfoCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VCompanyRevisionInfo>();
            // The root comes from the parent, so entries added later share the parent's model
            // root.
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_CompanyRevisionInfos);
        }

        public VCompanyRevisionInfoCollection(VCompanyRevisionInfoCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VCompanyRevisionInfo>();

            // The root element is needed for deep cloning. When RootElement is null
            // linked reference are shared, instead of being cloned.
            SetRootElement(iParent.GetRootElement());

            // Every entry is deep-cloned with this collection as its new parent; the source
            // collection is left unchanged.
            foreach (VCompanyRevisionInfo element in iRhs.mCollection)
            {
                mCollection.Add(element.Clone(this));
            }

            // The parent and all recursive children elements are finally cloned
            // The root elements can now be reset to it's original state.
            SetRootElement(iParent.GetRootElement());
        }

        public VCompanyRevisionInfoCollection Clone(VOdxElement iParent)
        {
            return new VCompanyRevisionInfoCollection(this, iParent);
        }

        #endregion

        #region IOdxElementCollection Implementation
        public int Count()
        {
            return mCollection.Count;
        }
        #endregion

        #region methods
        public void Add(VCompanyRevisionInfo iElementToAdd)
        {
            // Add is an Insert at index Count(), so appended entries also get parent assignment
            // and edit-mode handling.
            this.Insert(Count(), iElementToAdd);
        }

        public bool Remove(VCompanyRevisionInfo iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                // In edit mode, the entry's IDs leave the root's map before the entry is taken
                // from the list.
                if (this.IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }

                // OnChanged is raised whether or not the entry was found.
                bool retval = mCollection.Remove(iElementToRemove);
                this.OnChanged();
                return retval;
            }
            // A null entry returns false and raises nothing.
            return false;
        }

        public void Clear()
        {
            if (this.IsInEditMode)
            {
                // The visitor walks this whole collection, so the IDs of every entry are
                // unregistered before the list is emptied.
                this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }

            mCollection.Clear();
            this.OnChanged();
        }

        public IEnumerator<VCompanyRevisionInfo> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion

        #region implementIList

        // C# for my Java Friends:
        // indexer or so called "virtual default property"
        public VCompanyRevisionInfo this[int iValue]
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
        public VCompanyRevisionInfo Find(Predicate<VCompanyRevisionInfo> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VCompanyRevisionInfo> FindAll(
            Predicate<VCompanyRevisionInfo> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        #endregion

        #region implementICollection<VCompanyRevisionInfo>

        public bool Contains(VCompanyRevisionInfo item)
        {
            return mCollection.Contains(item);
        }

        #endregion

        #region implementList<VCompanyRevisionInfo>

        public int FindIndex(Predicate<VCompanyRevisionInfo> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VCompanyRevisionInfo> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VCompanyRevisionInfo> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VCompanyRevisionInfo> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VCompanyRevisionInfo item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VCompanyRevisionInfo item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VCompanyRevisionInfo item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        public void Insert(int index, VCompanyRevisionInfo item)
        {
            // The entry is attached to this collection before the edit-mode step and the list
            // insertion.
            item.SetPhysicalParent(this);

            if (this.IsInEditMode)
            {
                // In edit mode, new IDs go into the root's map and links inside the entry are
                // resolved.
                this.InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);
            this.OnChanged();
        }

        public void RemoveAt(int index)
        {
            // Routed through Remove so edit-mode unregistering and OnChanged apply; an index out
            // of range throws from the list indexer.
            Remove(mCollection[index]);
        }

        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // Each call builds a separate collection that holds the same entries.
            VOdxElementCollection returnValue = new VOdxElementCollection();
            foreach (VCompanyRevisionInfo odxCompanyRevisionInfo in mCollection)
            {
                returnValue.Add(odxCompanyRevisionInfo);
            }

            return returnValue;
        }

        #endregion

        #region Implement VOdxElement

        public override string GetXPath(VXPathType type)
        {
            string XPath = "";

            string dummy = "";       // we do not change the XPATH of our parent
            // The index the parent writes is discarded, since this collection adds only a fixed
            // segment.
            XPath += GetPhysicalParent().GetInternalXPath(this, ref dummy, type);

            // reusing the position of the parent element is sufficient
            XPath += "/" + "COMPANY-REVISION-INFOS";

            return XPath;

        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string XPath = "";

            // index first receives the parent's position; both branches below replace it with the
            // caller's own position.
            XPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            // use SHORT-NAME for XPATH if existing, not index
            VQualified element = callerElement as VQualified;
            // SHORT-NAME addressing applies only to qualified callers when a ShortName path is
            // asked for.
            if ((element != null) && (type == VXPathType.ShortName))
            {
                index = "SHORT-NAME='" + element.GetShortName() + "'";
            }
            else
            {
                // Positions are 1-based and count only siblings whose XML tag equals the caller's.
                // Example: tags X, Y and X, with the caller being the second X, give idx 2.
                int idx = 1;
                
                foreach (VCompanyRevisionInfo element1 in mCollection)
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

            // The segment name is the caller's tag text followed by S.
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
            visitor.VisitCompanyRevisionInfoCollection(this);
        }

        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VCompanyRevisionInfo element = iElement as VCompanyRevisionInfo;
            if (element == null)
            {
                return false;
            }
            // Only the COMPANY-REVISION-INFO tag adds an entry; any other tag returns false, even
            // for an element of the right type.
            switch (iEnum)
            {
                case VOdxTagEnum.OT_CompanyRevisionInfo:
                    this.Add(element);
                    return true;
                default:
                    return false;
            }
        }

        #endregion

        public void CopyTo(VCompanyRevisionInfo[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        #region implement IEnumerable<VCompanyRevisionInfo> & IEnumerable

        int ICollection<VCompanyRevisionInfo>.Count
        {
            // Explicit interface property that reports the same value as Count().
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            // The list is always writable through this class.
            get { return false; }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion
    }
}
