/*
 * Keeps an ordered list of DOP base elements and exposes it as an IList. It uses the same
 * parenting, edit-mode ID registration and OnChanged rules as the other element collections. It
 * also holds two side stores keyed by a child tag string: comment strings and
 * processing-instruction collections for the children. The XPath methods let a child build its
 * path from this collection's parent path plus a short-name predicate or a position among same-tag
 * siblings. HandleTag admits the ten DOP kinds during parsing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDopBaseCollection : VOdxElement, IOdxElementCollection, IList<VDopBase>
    {
        /// <summary>
        /// Each list keeps comments in the order they were added, and duplicates are allowed. A
        /// list is created on the first AddComment for its tag and dropped when RemoveComment
        /// empties it.
        /// </summary>
        private Dictionary<string, List<string>> mChildrenComments = new Dictionary<string, List<string>>();
        /// <summary>
        /// Entries are created on the first AddProcessingInstruction for a tag and stay in the
        /// dictionary even after their collection becomes empty.
        /// </summary>
        private Dictionary<string, VProcessingInstructionCollection> mChildrenmProcessingInstructions =
            new Dictionary<string, VProcessingInstructionCollection>(); 

        public VDopBaseCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VDopBase>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_DopBases);
        }

        /// <summary>
        /// Each element is copied through CloneDopBase with this collection as parent, so the copy
        /// and the source share no DOP objects.
        /// </summary>
        public VDopBaseCollection(VDopBaseCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VDopBase>();
            SetRootElement(iParent.GetRootElement());
            foreach (var elem in iRhs.mCollection)
            {
                mCollection.Add(elem.CloneDopBase(this));
            }
            SetRootElement(iParent.GetRootElement());
        }

        public VDopBaseCollection Clone(VOdxElement iParent)
        {
            return new VDopBaseCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        public void Add(VDopBase iElementToAdd)
        {
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// In edit mode the element's IDs leave the root's map before list removal. OnChanged fires
        /// even when the element was not present, while null returns false without notification.
        /// </summary>
        public bool Remove(VDopBase iElementToRemove)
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
        /// In edit mode the collection is passed to an IdRefMapRemover before the list is emptied.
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

        public IEnumerator<VDopBase> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        public VDopBase this[int iValue]
        {
            get { return mCollection[iValue]; }
            set { mCollection[iValue] = value; }
        }

        public VDopBase Find(Predicate<VDopBase> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VDopBase> FindAll(Predicate<VDopBase> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VDopBase item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VDopBase> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VDopBase> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VDopBase> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VDopBase> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VDopBase item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VDopBase item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VDopBase item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// The parent is set before edit-mode registration and link resolution, which therefore see
        /// the element already under this collection. Only then is the element stored at index.
        /// </summary>
        public void Insert(int index, VDopBase item)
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
        /// Routed through Remove so edit-mode bookkeeping applies. A bad index throws from the list
        /// indexer first.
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
        /// The parent's path down to this collection plus a fixed element name. The index filled in
        /// by the parent is discarded.
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string returnString = "";
            string index = "";
            returnString += GetPhysicalParent().GetInternalXPath(this, ref index, type);
            returnString += "/DOP-BASES";
            return returnString;
        }

        /// <summary>
        /// Same rules as the document revision collection. Example: for the list [X1, X2], where
        /// both share a tag and X2 is the caller, X1 raises the count to 2 and the loop then stops
        /// at X2, so index is "2". Under ShortName paths a qualified caller gets a SHORT-NAME
        /// predicate instead.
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

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string name = "" + VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            name += "S";
            return name;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDopBaseCollection(this);
        }

        /// <summary>
        /// Non-DOP elements are rejected before the tag is looked at. The ten accepted tags match
        /// the ten Visit methods of VDopBaseVisitor, and each accepted element goes through Add.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            var dopbase = iElement as VDopBase;
            if (dopbase == null)
            {
                return false;
            }

            switch (iEnum)
            {
                case VOdxTagEnum.OT_DataObjectProp:
                case VOdxTagEnum.OT_DtcDop:
                case VOdxTagEnum.OT_DynamicEndmarkerField:
                case VOdxTagEnum.OT_DynamicLengthField:
                case VOdxTagEnum.OT_EnvData:
                case VOdxTagEnum.OT_EndOfPduField:
                case VOdxTagEnum.OT_EnvDataDesc:
                case VOdxTagEnum.OT_Mux:
                case VOdxTagEnum.OT_StaticField:
                case VOdxTagEnum.OT_Structure:
                    Add(dopbase);
                    return true;

                default:
                    return false;
            }
        }

        private List<VDopBase> mCollection;

        #region IList<VDopBase> Members

        public void CopyTo(VDopBase[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        int ICollection<VDopBase>.Count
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

        public bool HasComments(string childTag)
        {
            return mChildrenComments.ContainsKey(childTag);
        }

        /// <summary>
        /// Example: adding "a" twice under tag T stores ["a", "a"]. One RemoveComment(T, "a")
        /// leaves ["a"], so HasComments(T) stays true. A second removal empties the list and drops
        /// T.
        /// </summary>
        public void AddComment(string childTag, string iComment)
        {
            List<string> comments = null;
            if (!mChildrenComments.TryGetValue(childTag, out comments))
            {
                comments = new List<string>();
                mChildrenComments.Add(childTag, comments);
            }

            comments.Add(iComment);

        }

        /// <summary>
        /// Removes one matching occurrence. Once a tag's list becomes empty its key is removed, so
        /// HasComments reports true only while at least one comment remains.
        /// </summary>
        public bool RemoveComment(string childTag, string iComment)
        {
            if (mChildrenComments.ContainsKey(childTag))
            {
                bool result = mChildrenComments[childTag].Remove(iComment);
                if (mChildrenComments[childTag].Count == 0)
                {
                    // Removing empty lists
                    mChildrenComments.Remove(childTag);
                }
                return result;
            }

            return false;
        }

        /// <summary>
        /// A missing tag yields a new empty list that is not stored, so reading never creates an
        /// entry.
        /// </summary>
        public IEnumerable<string> GetComments(string childTag)
        {
            if (mChildrenComments.ContainsKey(childTag))
            {
                return mChildrenComments[childTag];
            }

            return new List<string>();
        }

        public bool HasProcessingInstructions(string childTag)
        {
            return mChildrenmProcessingInstructions.ContainsKey(childTag);
        }

        public void AddProcessingInstruction(string childTag, VProcessingInstruction pi)
        {
            VProcessingInstructionCollection collection = null;
            if (!mChildrenmProcessingInstructions.TryGetValue(childTag, out collection))
            {
                collection = new VProcessingInstructionCollection();
                mChildrenmProcessingInstructions.Add(childTag, collection);
            }

            collection.Add(pi);
        }

        /// <summary>
        /// The result reports only whether the tag had a collection. The collection stays in the
        /// dictionary even when this call empties it, so HasProcessingInstructions keeps returning
        /// true for that tag.
        /// </summary>
        public bool RemoveProcessingInstruction(string childTag, VProcessingInstruction pi)
        {
            if (mChildrenmProcessingInstructions.ContainsKey(childTag))
            {
                mChildrenmProcessingInstructions[childTag].Remove(pi);
                return true;
            }

            return false;
        }

        /// <summary>
        /// For a missing tag a new empty collection is returned and not stored, so adding to it
        /// does not attach anything to the tag.
        /// </summary>
        public VProcessingInstructionCollection GetProcessingInstructionCollection(string childTag)
        {
            if (mChildrenmProcessingInstructions.ContainsKey(childTag))
            {
                return mChildrenmProcessingInstructions[childTag];
            }

            return new VProcessingInstructionCollection();
        }
    }
}
