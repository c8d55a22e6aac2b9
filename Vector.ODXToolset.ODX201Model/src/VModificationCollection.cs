/*
 * Keeps the ordered list of modifications under a MODIFICATIONS element and exposes it as an IList
 * of VModification. Add and HandleTag both go through Insert, which makes this collection the
 * item's physical parent and, in edit mode, passes the item to InvokeIdRefMapAdderAndLinkResolver
 * before storing it. Remove, RemoveAt and Clear run an IdRefMapRemover visit in edit mode before
 * items leave the list. Every mutation except the indexer setter calls OnChanged. The XPath
 * methods ask the physical parent for its path first and then append this level.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VModificationCollection : VOdxElement, IOdxElementCollection, IList<VModification>
    {
        /// <summary>
        /// List order is document order, which GetInternalXPath uses to count 1-based positions.
        /// </summary>
        List<VModification> mCollection = new List<VModification>();

        public VModificationCollection(VOdxElement iParent)
            : base(iParent)
        {
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_Modifications);

        }

        /// <summary>
        /// Deep copy: each element is cloned with this collection as its parent, so the copy shares
        /// no VModification objects with iRhs.
        /// </summary>
        public VModificationCollection(VModificationCollection iRhs, VOdxElement iParent)
            : base (iRhs, iParent)
        {
            SetRootElement(iParent.GetRootElement());
            foreach (VModification iElementToCopy in iRhs.mCollection)
            {
                mCollection.Add(iElementToCopy.Clone(this));
            }

            SetRootElement(iParent.GetRootElement());
        }

        public VModificationCollection Clone(VOdxElement iParent)
        {
            return new VModificationCollection(this, iParent);
        }

        public Int32 Count()
        {
            return mCollection.Count;
        }

        public void Add(VModification iElementToAdd)
        {
            // Appending is an insert at index Count(), so appended items get the same parent
            // assignment and edit-mode handling as Insert.
            Insert(Count(), iElementToAdd);
        }

        public Boolean Remove(VModification iElementToRemove)
        {
            // Null returns false without calling OnChanged. A non-null item that is not in the
            // list still gets the edit-mode remover visit and still triggers OnChanged, and then
            // false is returned.
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                Boolean result = mCollection.Remove(iElementToRemove);
                OnChanged();
                return result;
            }
            return false;
        }

        public void Clear()
        {
            if (IsInEditMode)
            {
                // One remover visit covers the whole collection, dispatched through Accept to
                // VisitModificationCollection, instead of visiting each item separately.
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
            OnChanged();
        }

        #region IEnumerable<VModification> Members

        public IEnumerator<VModification> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion

        public VModification this[int iValue]
        {
            get { return mCollection[iValue]; }
            // The setter replaces the slot directly and skips Insert's parent assignment,
            // edit-mode handling and OnChanged.
            set { mCollection[iValue] = value; }
        }

        public VModification Find(Predicate<VModification> iPredicate)
        {
            return (VModification)mCollection.Find(iPredicate);
        }

        public List<VModification> FindAll(Predicate<VModification> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VModification item)
        {
            return mCollection.Contains(item);
        }

        // Returns -1 if no matching item is found.
        public int FindIndex(Predicate<VModification> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        // Returns -1 if no matching item is found.
        public int FindIndex(int startIndex, Predicate<VModification> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        // Returns -1 if no matching item is found.
        public int FindIndex(int startIndex, int count, Predicate<VModification> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VModification> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VModification item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VModification item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VModification item, int index, int count)
        {

            return mCollection.IndexOf(item, index, count);
        }

        public void Insert(int index, VModification item)
        {

            // The steps run in this order: set the parent, run edit-mode handling, insert into the
            // list, then call OnChanged. An index outside 0..Count throws from List.Insert after
            // the parent and resolver steps have already run.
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
            // Goes through Remove so that edit-mode cleanup and OnChanged happen. An out-of-range
            // index throws at the list access before anything changes.
            Remove(mCollection[index]);
        }

        #region IOdxElementCollection Members

        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection coll = new VOdxElementCollection();
            foreach (VModification iElement in this.mCollection)
            {
                coll.Add(iElement);
            }
            return coll;
        }

        /// <summary>
        /// Appends the fixed MODIFICATIONS segment to the parent's path. The index string filled by
        /// the parent call is not used here.
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string baseXpath = "";
            string index = "";

            baseXpath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);
            baseXpath += "/MODIFICATIONS";
            return baseXpath;
        }

        /// <summary>
        /// Builds a child's path: the parent's path for this collection, then a segment named from
        /// the child's tag. The selector goes into index. It is a SHORT-NAME predicate when the
        /// child is VQualified and ShortName paths are requested; otherwise it is a 1-based
        /// position. Example: items A, B and C share one XML tag and the caller is C. The loop
        /// counts A and B, stops at C and sets index to "3". Items with a different tag are skipped
        /// and not counted. If the caller is not found, index is one more than the number of
        /// same-tag items.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string xPath = "";

            xPath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);
            if (callerElement is VQualified && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + ((VQualified)callerElement).GetShortName() + "'";
            }
            else
            {
                Int32 myIndex = 1;

                foreach (VModification pElement in this.mCollection)
                {
                    VOdxElement element = pElement as VOdxElement;

                    // Proceed a tag check as it can happen that the parsed element might not match exactly
                    // i.e. for optional data subcomponents like VSubstructSpecialdataGroup_C where
                    // the tag is of the composite but the data gets parsed into the copy of the data group.
                    if (element.GetXmlTag() != callerElement.GetXmlTag())
                    {
                        continue;
                    }

                    if (element == callerElement)
                    {
                        break;
                    }
                    myIndex++;
                }

                index = myIndex.ToString();
            }

            xPath += "/" + GetNameForXPATH(callerElement);
            return xPath;
        }
        private String GetNameForXPATH(VOdxElement callerElement)
        {
            // we have to convert the ODX XML tag to an xpath type by concatenating the enum with 'S'
            string XPath = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            XPath += "S";
            return XPath;
        }

        #endregion

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitModificationCollection(this);
        }

        /// <summary>
        /// Elements that are not VModification are rejected before the tag is checked. A
        /// VModification under any tag other than OT_Modification also returns false and is not
        /// added.
        /// </summary>
        public override Boolean HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VModification iModification = iElement as VModification;
            if (iModification == null) { return false; }

            switch (iEnum)
            {
                case VOdxTagEnum.OT_Modification:
                    this.Add(iModification);
                    break;
                default:
                    return false;
            }
            return true;
        }

        #region IList<VModification>_Members

        public void CopyTo(VModification[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// The explicit interface property forwards to Count(), which this class declares as a
        /// method rather than a property.
        /// </summary>
        int System.Collections.Generic.ICollection<VModification>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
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
