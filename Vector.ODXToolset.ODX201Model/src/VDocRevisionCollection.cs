/*
 * Keeps an ordered list of document revisions under one parent and exposes it as an IList. Insert
 * and Add set each element's physical parent and, in edit mode, register the element's IDs and
 * resolve its links before storing it. Remove and Clear undo that registration in edit mode. Each
 * of these calls raises OnChanged. The XPath methods let a child revision build its path: this
 * collection asks its own parent for the path down to itself and then fills in the child's
 * position or short name.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDocRevisionCollection : VOdxElement, IOdxElementCollection, IList<VDocRevision>
    {
        public VDocRevisionCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VDocRevision>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_DocRevisions);
        }

        /// <summary>
        /// Each revision is cloned with this collection as its parent, so the copy and the source
        /// share no revision objects.
        /// </summary>
        public VDocRevisionCollection(VDocRevisionCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VDocRevision>();
            SetRootElement(iParent.GetRootElement());
            foreach (var elem in iRhs.mCollection)
            {
                mCollection.Add(elem.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }

        public VDocRevisionCollection Clone(VOdxElement iParent)
        {
            return new VDocRevisionCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        /// <summary>
        /// Appends by inserting at the current count, so additions take the same parenting and
        /// edit-mode path as Insert.
        /// </summary>
        public void Add(VDocRevision iElementToAdd)
        {
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// In edit mode the element's IDs are removed from the root's map before it leaves the
        /// list. OnChanged fires even when the element was not in the list. A null argument returns
        /// false with no notification.
        /// </summary>
        public bool Remove(VDocRevision iElementToRemove)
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
            else
            {
                return false;
            }
        }

        /// <summary>
        /// In edit mode the collection itself is passed to an IdRefMapRemover before the list is
        /// emptied.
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

        public IEnumerator<VDocRevision> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        public VDocRevision this[int iValue]
        {
            get { return mCollection[iValue]; }
            set { mCollection[iValue] = value; }
        }

        public VDocRevision Find(Predicate<VDocRevision> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VDocRevision> FindAll(Predicate<VDocRevision> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VDocRevision item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VDocRevision> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VDocRevision> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VDocRevision> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VDocRevision> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VDocRevision item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VDocRevision item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VDocRevision item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// The physical parent is set first, so the element already sits under this collection when
        /// edit mode adds its IDs and resolves its links. Only after that is it placed at index.
        /// </summary>
        public void Insert(int index, VDocRevision item)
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
        /// Removal goes through Remove so edit-mode bookkeeping and notification still apply. An
        /// out-of-range index throws from the list indexer before anything changes.
        /// </summary>
        public void RemoveAt(int index)
        {
            this.Remove(mCollection[index]);
        }

        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection result = new VOdxElementCollection();
            foreach (var element in mCollection)
            {
                result.Add(element);
            }

            return result;
        }

        /// <summary>
        /// Asks the parent for the path down to this collection, then appends the fixed element
        /// name. The index the parent fills in is not used here.
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string returnString = "";
            string index = "";
            returnString += GetPhysicalParent().GetInternalXPath(this, ref index, type);
            returnString += "/DOC-REVISIONS";
            return returnString;
        }

        /// <summary>
        /// Called by a child that is building its own path. For ShortName paths with a qualified
        /// caller, index becomes a SHORT-NAME predicate. Otherwise index is a 1-based position
        /// among elements sharing the caller's XML tag. Example: for the list [A, B, C], where A
        /// and C share a tag and B differs, and C is the caller, A raises the count to 2, B is
        /// skipped and C stops the loop, giving "2". A caller not in the list gets 1 plus the
        /// number of same-tag elements.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string returnString = "";
            returnString += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified callerQualifiedElement = callerElement as VQualified;
            if (callerQualifiedElement != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + callerQualifiedElement.GetShortName() + "'";
            }
            else
            {
                int indCount = 1;
                foreach (var element in mCollection)
                {
                    VOdxElement odxElement = element;
                    if (odxElement.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (odxElement == callerElement)
                        {
                            break;
                        }
                        indCount++;
                    }
                }

                index = indCount.ToString();
            }
            return returnString + "/" + GetNameForXPATH(callerElement);
        }

        /// <summary>
        /// The segment is the character mapping of the caller's tag followed by a literal "S".
        /// </summary>
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string name = "" + VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            name += "S";
            return name;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDocRevisionCollection(this);
        }

        /// <summary>
        /// The type is checked before the tag, so anything that is not a VDocRevision is rejected
        /// whatever its tag. Accepted elements go through Add.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            var docRevision = iElement as VDocRevision;
            if (docRevision == null)
            {
                return false;
            }

            switch (iEnum)
            {
                case VOdxTagEnum.OT_DocRevision:
                    Add(docRevision);
                    return true;

                default:
                    return false;
            }
        }

        private List<VDocRevision> mCollection;

        #region IList<VDocRevision> Members

        public void CopyTo(VDocRevision[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// The explicit interface property forwards to the Count() method, because this class
        /// exposes Count as a method.
        /// </summary>
        int ICollection<VDocRevision>.Count
        {
            get { return this.Count(); }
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
    }
}
