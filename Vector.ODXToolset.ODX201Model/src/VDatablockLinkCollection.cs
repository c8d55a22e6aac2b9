/*
 * Holds the ordered DATABLOCK-REFS list of VDatablockLink elements behind an IList interface.
 * Insert is the single path for additions. It makes this collection the item's physical parent
 * and, in edit mode, passes the item to InvokeIdRefMapAdderAndLinkResolver before storing it.
 * Removals visit the outgoing items with an IdRefMapRemover in edit mode, and each add or remove
 * ends with OnChanged. For XPath building, this collection supplies its step name. It also gives a
 * child its 1-based position among same-tag siblings, or a SHORT-NAME predicate.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDatablockLinkCollection : VOdxElement, IOdxElementCollection, IList<VDatablockLink>
    {
        #region Construction and Destruction

        /// <summary>
        /// Starts empty, tagged OT_DatablockRefs, with the parent's root element.
        /// </summary>
        public VDatablockLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VDatablockLink>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_DatablockRefs);
        }

        /// <summary>
        /// Each source link is cloned with this collection as parent once the root is set. Clones
        /// are added to the list directly, bypassing Insert, so no per-item OnChanged or edit-mode
        /// registration occurs.
        /// </summary>
        public VDatablockLinkCollection(VDatablockLinkCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VDatablockLink>();
            SetRootElement(iParent.GetRootElement());
            foreach (VDatablockLink datablockLink in iRhs.mCollection)
            {
                mCollection.Add(datablockLink.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }

        #endregion

        public VDatablockLinkCollection Clone(VOdxElement iParent)
        {
            return new VDatablockLinkCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        /// <summary>
        /// Appends at the end via Insert, with all of its side effects.
        /// </summary>
        public void Add(VDatablockLink iElementToAdd)
        {
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// A null argument returns false and changes nothing. For any other link, the edit-mode
        /// visit and OnChanged happen even if the link is not in the list. The return value tells
        /// whether it was found and removed.
        /// </summary>
        public bool Remove(VDatablockLink iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                bool returnVal = mCollection.Remove(iElementToRemove);
                OnChanged();
                return returnVal;
            }
            return false;
        }

        /// <summary>
        /// The remover visits the collection itself, reaching its links before the list is emptied.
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

        public IEnumerator<VDatablockLink> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        /// <summary>
        /// Setting through the indexer replaces the slot directly, with no parent update, visitor
        /// or OnChanged.
        /// </summary>
        public VDatablockLink this[int iValue]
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

        public VDatablockLink Find(Predicate<VDatablockLink> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VDatablockLink> FindAll(Predicate<VDatablockLink> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        #region IList<VDatablockLink> Members

        public bool Contains(VDatablockLink item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VDatablockLink> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VDatablockLink> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VDatablockLink> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VDatablockLink> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VDatablockLink item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VDatablockLink item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VDatablockLink item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// Steps run in order: set the parent, register in edit mode, insert into the list, then
        /// raise OnChanged. A null item fails at the first step.
        /// </summary>
        public void Insert(int index, VDatablockLink item)
        {
            item.SetPhysicalParent(this);
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);
            OnChanged();
        }

        /// <summary>
        /// The link is looked up first, so an invalid index throws before anything is removed.
        /// </summary>
        public void RemoveAt(int index)
        {
            Remove(mCollection[index]);
        }

        #endregion

        /// <summary>
        /// Returns a freshly filled VOdxElementCollection holding the current links in order.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection elementCollection = new VOdxElementCollection();
            foreach (VDatablockLink collectionElement in mCollection)
            {
                elementCollection.Add(collectionElement);
            }
            return elementCollection;
        }

        #region VOdxElement MemberFunctions

        /// <summary>
        /// Builds the parent chain's path and appends the fixed DATABLOCK-REFS step.
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string xPathRetVal = "";
            string index = "";

            xPathRetVal += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            return (xPathRetVal + "/DATABLOCK-REFS");
        }

        /// <summary>
        /// The parent is asked first and the index is overwritten afterwards, so the caller's own
        /// position is what remains. In position mode only siblings with the caller's XML tag are
        /// counted. For example, links tagged R, S, R, R with the caller fourth give index 3. In
        /// ShortName mode a VQualified caller gets a SHORT-NAME predicate instead.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string xPathRetVal = "";
            xPathRetVal += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified qualifiedElement = callerElement as VQualified;
            if (qualifiedElement != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + qualifiedElement.GetShortName() + "'";
            }
            else
            {
                int datablockLinkIndex = 1;
                foreach (VDatablockLink collectionElement in mCollection)
                {
                    VOdxElement element = collectionElement as VOdxElement;
                    if (element.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (element == callerElement)
                        {
                            break;
                        }
                        datablockLinkIndex++;
                    }
                }

                index = datablockLinkIndex.ToString();
            }

            return (xPathRetVal + "/" + GetNameForXPATH(callerElement));
        }

        /// <summary>
        /// Forms the caller's step from its ODX tag's mapped string plus a trailing S.
        /// </summary>
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            String retval = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            retval += "S";
            return retval;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDatablockLinkCollection(this);
        }

        /// <summary>
        /// Elements that are not VDatablockLink are refused before the tag is checked. Only
        /// OT_DatablockRef is then added, through Add.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum,
         VOdxElement iElement)
        {
            VDatablockLink lDatablockLink = iElement as VDatablockLink;
            if (lDatablockLink == null)
            { return false; } // Element is of unexpected type!

            switch (iEnum)
            {
                case VOdxTagEnum.OT_DatablockRef:
                    Add(lDatablockLink);
                    break;
                default:
                    return false;
            }
            return true;
        }

        #endregion

        #region IList<VDatablockLink> Members

        /// <summary>
        /// Explicit interface property that forwards to the Count() method.
        /// </summary>
        int ICollection<VDatablockLink>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion

        private List<VDatablockLink> mCollection;

        #region ICollection<VDatablockLink> Members

        public void CopyTo(VDatablockLink[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        #endregion
    }
}
