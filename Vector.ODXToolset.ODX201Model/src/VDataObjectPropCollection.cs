/*
 * Keeps the ordered list of data object properties under one DATA-OBJECT-PROPS element and exposes
 * it as an IList. Additions go through Insert, which re-parents the item and, in edit mode,
 * registers it with InvokeIdRefMapAdderAndLinkResolver before it joins the list. Remove, RemoveAt
 * and Clear mirror this with an IdRefMapRemover visit, and each change raises OnChanged. For XPath
 * building, this collection walks up through its physical parent. It supplies the step name plus a
 * 1-based position or SHORT-NAME predicate for the child that asked.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDataObjectPropCollection : VOdxElement, IOdxElementCollection, IList<VDataObjectProp>
    {
        #region Construction and Destruction

        /// <summary>
        /// Starts empty, tagged OT_DataObjectProps, with the parent's root element.
        /// </summary>
        public VDataObjectPropCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VDataObjectProp>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_DataObjectProps);
        }

        /// <summary>
        /// The root is set before the loop, so it is in place while each element is cloned with
        /// this collection as its parent. Clones go straight into the list rather than through
        /// Insert, so no per-element OnChanged or edit-mode registration happens.
        /// </summary>
        public VDataObjectPropCollection(VDataObjectPropCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VDataObjectProp>();
            SetRootElement(iParent.GetRootElement());
            foreach (VDataObjectProp dataObjectProp in iRhs.mCollection)
            {
                mCollection.Add(dataObjectProp.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }

        #endregion

        public VDataObjectPropCollection Clone(VOdxElement iParent)
        {
            return new VDataObjectPropCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        /// <summary>
        /// Appends by inserting at the current count, so it has every side effect of Insert.
        /// </summary>
        public void Add(VDataObjectProp iElementToAdd)
        {
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// A null argument returns false and changes nothing. For any other item, the edit-mode
        /// removal visit and OnChanged both happen even when the item is not in the list. The
        /// result comes from List.Remove and is true only if a matching item was found and removed.
        /// </summary>
        public bool Remove(VDataObjectProp iElementToRemove)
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
        /// In edit mode the remover visits this whole collection first, while the elements are
        /// still in the list.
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

        public IEnumerator<VDataObjectProp> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        /// <summary>
        /// The setter writes the slot directly. Unlike Insert, it sets no parent, runs no edit-mode
        /// visitor and raises no OnChanged.
        /// </summary>
        public VDataObjectProp this[int iValue]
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

        public VDataObjectProp Find(Predicate<VDataObjectProp> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VDataObjectProp> FindAll(Predicate<VDataObjectProp> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        #region IList<VDataObjectProp> Members

        public bool Contains(VDataObjectProp item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VDataObjectProp> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VDataObjectProp> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VDataObjectProp> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VDataObjectProp> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VDataObjectProp item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VDataObjectProp item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VDataObjectProp item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// Steps run in this order: set the parent, register in edit mode, insert into the list,
        /// then raise OnChanged. A null item throws at SetPhysicalParent before anything changes.
        /// </summary>
        public void Insert(int index, VDataObjectProp item)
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
        /// The item is looked up before anything changes, so an out-of-range index throws with no
        /// side effects. A valid index is removed through Remove, with its visitor and OnChanged.
        /// </summary>
        public void RemoveAt(int index)
        {
            Remove(mCollection[index]);
        }

        #endregion

        /// <summary>
        /// Fills a new VOdxElementCollection in list order on each call, so later changes to this
        /// list do not show up in a result already returned.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection elementCollection = new VOdxElementCollection();
            foreach (VDataObjectProp collectionElement in mCollection)
            {
                elementCollection.Add(collectionElement);
            }
            return elementCollection;
        }

        #region VOdxElement MemberFunctions

        /// <summary>
        /// The parent chain gives the path up to this collection, and the fixed step name is
        /// appended. The index written by the parent call is not used here.
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string xPathRetVal = "";
            string index = "";

            xPathRetVal += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            return (xPathRetVal + "/DATA-OBJECT-PROPS");
        }

        /// <summary>
        /// A child calls this while building its own path. The index is assigned after the parent
        /// call, so the caller's value is what remains. In position mode only siblings with the
        /// caller's XML tag are counted. For example, with children tagged A, B, A and the caller
        /// third, the index is 2. If the caller is not in the list, the index is one more than the
        /// number of same-tag elements. In ShortName mode a VQualified caller gets a SHORT-NAME
        /// predicate instead.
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
                int dataObjectPropIndex = 1;
                foreach (VDataObjectProp collectionElement in mCollection)
                {
                    VOdxElement element = collectionElement as VOdxElement;
                    if (element.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (element == callerElement)
                        {
                            break;
                        }
                        dataObjectPropIndex++;
                    }
                }

                index = dataObjectPropIndex.ToString();
            }

            return (xPathRetVal + "/" + GetNameForXPATH(callerElement));
        }

        /// <summary>
        /// Forms the caller's step name from the string mapped from its ODX tag, with an S
        /// appended.
        /// </summary>
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            String retval = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            retval += "S";
            return retval;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDataObjectPropCollection(this);
        }

        /// <summary>
        /// The type is checked before the tag, so an element of another type is refused whatever
        /// its tag. Only OT_DataObjectProp is accepted, and it goes through Add.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum,
         VOdxElement iElement)
        {
            VDataObjectProp lDataObjectProp = iElement as VDataObjectProp;
            if (lDataObjectProp == null)
            { return false; } // Element is of unexpected type!

            switch (iEnum)
            {
                case VOdxTagEnum.OT_DataObjectProp:
                    Add(lDataObjectProp);
                    break;
                default:
                    return false;
            }
            return true;
        }

        #endregion

        #region IList<VDataObjectProp> Members

        /// <summary>
        /// Explicit implementation so the interface's Count property forwards to the Count() method
        /// used elsewhere.
        /// </summary>
        int ICollection<VDataObjectProp>.Count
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

        private List<VDataObjectProp> mCollection;

        #region ICollection<VDataObjectProp> Members

        public void CopyTo(VDataObjectProp[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        #endregion
    }
}
