/*
 * Holds IDENT-DESC children in an ordered list and exposes them through IList, with edit-mode
 * bookkeeping around every add and remove. Add and HandleTag both reach Insert. Insert sets this
 * collection as the item's parent, registers it and resolves its links when IsInEditMode, inserts
 * it and raises OnChanged. Remove, RemoveAt and Clear run the root's IdRefMapRemover first in edit
 * mode. XPath building takes the physical parent's path and appends IDENT-DESCS, or the child's
 * plural tag with a SHORT-NAME or 1-based position selector.
 */
using System.Collections.Generic;
using System;

namespace Vector.ODXToolset.ODX201Model
{
    /*  ODX Data Model van the Autosar BSW Layers
     *
     *  Class Description
     *  VIdentDescCollection : collection of IDENT-DESC
     * 
     */
    [Serializable]
    public class VIdentDescCollection : VOdxElement, IOdxElementCollection, IList<VIdentDesc>
    {

        /// <summary>
        /// Document-ordered backing list; positions here become the XPath indices.
        /// </summary>
        private List<VIdentDesc> mCollection;

        public VIdentDescCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VIdentDesc>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_IdentDescs);
        }

        /// <summary>
        /// Copy constructor: each description is cloned with this collection as parent and added
        /// straight to the list, skipping Insert. Nothing is registered or announced while copying.
        /// </summary>
        public VIdentDescCollection(VIdentDescCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // own initializations

            mCollection = new List<VIdentDesc>();
            SetRootElement(iParent.GetRootElement());
            foreach (VIdentDesc iterElem in iRhs.mCollection)
            {
                mCollection.Add(iterElem.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }

        public VIdentDescCollection Clone(VOdxElement iParent)
        {
            return new VIdentDescCollection(this, iParent);
        }

        // forward interface members of List<VIdentDesc>
        public int Count()
        {
            return mCollection.Count;
        }
        /// <summary>
        /// Delegates to Insert at the end position, so adding and inserting share the same
        /// bookkeeping.
        /// </summary>
        public void Add(VIdentDesc iElementToAdd)
        {
            Insert(this.Count(), iElementToAdd);
        }
        /// <summary>
        /// A null argument returns false without notifying. Otherwise, in edit mode, the element's
        /// entries are first stripped from the root's id/ref map. OnChanged is raised whether or
        /// not the element was found.
        /// </summary>
        public bool Remove(VIdentDesc iElementToRemove)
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
        /// In edit mode only, the remover runs once on the whole collection before the list is
        /// emptied. A change is reported even for an empty collection.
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

        public IEnumerator<VIdentDesc> GetEnumerator() { return mCollection.GetEnumerator(); }

        /// <summary>
        /// Direct slot access: assigning here skips the parenting, edit-mode registration and
        /// OnChanged that Insert performs.
        /// </summary>
        public VIdentDesc this[int iValue]
        {
            get { return mCollection[iValue]; }
            set { mCollection[iValue] = value; }
        }

        public VIdentDesc Find(Predicate<VIdentDesc> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VIdentDesc> FindAll(Predicate<VIdentDesc> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        #region IList interface members
        public bool Contains(VIdentDesc item) { return mCollection.Contains(item); }
        public int FindIndex(Predicate<VIdentDesc> predicate) { return mCollection.FindIndex(predicate); }
        public int FindIndex(int startIndex, Predicate<VIdentDesc> predicate) { return mCollection.FindIndex(startIndex, predicate); }
        public int FindIndex(int startIndex, int count, Predicate<VIdentDesc> predicate) { return mCollection.FindIndex(startIndex, count, predicate); }
        public void ForEach(Action<VIdentDesc> item) { mCollection.ForEach(item); }
        public int IndexOf(VIdentDesc item) { return mCollection.IndexOf(item); }
        public int IndexOf(VIdentDesc item, int index) { return mCollection.IndexOf(item, index); }
        public int IndexOf(VIdentDesc item, int index, int count) { return mCollection.IndexOf(item, index, count); }
        /// <summary>
        /// The item gets its parent, is registered while in edit mode, and only then enters the
        /// list, followed by OnChanged. An index above Count makes List.Insert throw.
        /// </summary>
        public void Insert(int index, VIdentDesc item)
        {
            item.SetPhysicalParent(this);
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item); OnChanged();
        }

        /// <summary>
        /// Routed through Remove for the same edit-mode cleanup. A bad index throws from the
        /// indexer before anything is removed.
        /// </summary>
        public void RemoveAt(int index) { Remove(mCollection[index]); }
        #endregion

        // ODX collection interface
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // Returns a fresh collection with the same IDENT-DESC objects in order; nothing is
            // cloned.
            VOdxElementCollection result = new VOdxElementCollection();
            foreach (VIdentDesc iterElem in mCollection)
            {
                result.Add(iterElem);
            }
            return result;
        }

        /// <summary>
        /// Any index the parent produces for this collection goes into a local and is discarded.
        /// IDENT-DESCS is then appended to the parent's path.
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string xPathFromParent = "";
            string emptyIndex = "";
            xPathFromParent += GetPhysicalParent().GetInternalXPath(this, ref emptyIndex, type);

            return xPathFromParent += "/IDENT-DESCS";
        }

        /// <summary>
        /// The parent's path comes first because that call may write into index; the caller's own
        /// selector then replaces it. ShortName mode with a VQualified caller yields a SHORT-NAME
        /// predicate. Any other case yields a position counted from 1.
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
                // Only entries sharing the caller's XML tag are counted. Example: for a list A, B,
                // C with equal tags and caller B, A moves iterIndex to 2, then B breaks, so index
                // is 2.
                int iterIndex = 1; // XML standard: indices are 1...n

                foreach (VIdentDesc iterElem in mCollection)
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
        /// Maps the caller's ODX tag to text and appends S for the plural wrapper name.
        /// </summary>
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string result = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            result += "S";
            return result;
        }

        override public void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitIdentDescCollection(this);
        }
        /// <summary>
        /// Accepts only OT_IdentDesc with a VIdentDesc element, added through Add. Any other
        /// element type is refused before the tag switch.
        /// </summary>
        override public bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VIdentDesc layerRef = iElement as VIdentDesc;
            if (layerRef == null)
            {
                return false;
            }
            switch (iEnum)
            {
                case VOdxTagEnum.OT_IdentDesc:
                    Add(layerRef);
                    break;
                default:
                    return false;
            }
            return true;
        }

        #region ICollection interface members
        public void CopyTo(VIdentDesc[] array, int arrayIndex) { mCollection.CopyTo(array, arrayIndex); }

        /// <summary>
        /// ICollection's Count property is implemented explicitly and defers to the Count() method.
        /// </summary>
        int ICollection<VIdentDesc>.Count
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
