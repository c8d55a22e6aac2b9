/*
 * Keeps an ordered, editable list of VEcuProxyLink elements under one parent and exposes it both
 * as an ODX element and as IList<VEcuProxyLink>. Every addition goes through Insert, which makes
 * this collection the element's physical parent and, in edit mode, registers it through
 * InvokeIdRefMapAdderAndLinkResolver. Remove, RemoveAt and Clear run an IdRefMapRemover visitor in
 * edit mode, and each mutator except the indexer setter ends with OnChanged. While loading,
 * HandleTag passes parsed OT_EcuProxyRef children to Add. XPath steps for members are built by
 * asking the physical parent for this collection's path first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public class VEcuProxyLinkCollection : VOdxElement, IOdxElementCollection, IList<VEcuProxyLink>
    {
        /// <summary>
        /// Backing list in document order; the positional XPath index is counted over this order.
        /// </summary>
        private List<VEcuProxyLink> mCollection;

        public VEcuProxyLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VEcuProxyLink>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_EcuProxyRefs);
        }


        /// <summary>
        /// Deep copy: each member is cloned with the new collection as its parent, so the copy owns
        /// separate link objects and does not share the source's.
        /// </summary>
        public VEcuProxyLinkCollection(VEcuProxyLinkCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VEcuProxyLink>();
            SetRootElement(iParent.GetRootElement());
            foreach (VEcuProxyLink element in iRhs.mCollection)
            {
                this.mCollection.Add(element.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }


        public VEcuProxyLinkCollection Clone(VOdxElement iParent)
        {
            return new VEcuProxyLinkCollection(this, iParent);
        }

        #region IEcuProxyLinkCollection メンバ

        /// <summary>
        /// A method rather than a property; the explicit ICollection&lt;VEcuProxyLink&gt;.Count
        /// further down forwards here.
        /// </summary>
        public int Count()
        {
            return mCollection.Count;
        }

        /// <summary>
        /// Appends by inserting at the current count, so additions share Insert's parenting,
        /// edit-mode registration and change notification.
        /// </summary>
        public void Add(VEcuProxyLink iElementToAdd)
        {
            Insert(Count(),iElementToAdd);
        }

        /// <summary>
        /// A null argument returns false and raises no change. Otherwise OnChanged fires even when
        /// the element was not in the list and the result is false.
        /// </summary>
        public bool Remove(VEcuProxyLink iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    // The element is visited by an IdRefMapRemover bound to the root element
                    // before it leaves the list.
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }                bool result = mCollection.Remove(iElementToRemove);
                OnChanged();
                return result;
            }
            return false;
        }

        #region ICollenction<VEcuProxyLinkCollection> メンバ

        /// <summary>
        /// In edit mode the remover visits this whole collection through Accept before the list is
        /// emptied. OnChanged fires even when the list was already empty.
        /// </summary>
        public void Clear()
        {
            if (IsInEditMode)
            {
                Accept(new IdRefMapRemover(GetRootElement()));
            }            mCollection.Clear();
            OnChanged();
        }


        #endregion

        #endregion

        #region IList<IEcuProxyLink> メンバ

        #region IList<IEcuProxyLink> メンバ

        public IEnumerator<VEcuProxyLink> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        /// <summary>
        /// The setter writes straight into the list. Unlike Insert, it calls neither
        /// SetPhysicalParent nor the edit-mode registration nor OnChanged.
        /// </summary>
        public VEcuProxyLink this[int iValue]
        {
            get { return mCollection[iValue]; }
            set { mCollection[iValue] = value; }
        }

        #endregion

        // liefert das erste
        public VEcuProxyLink Find(Predicate<VEcuProxyLink> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        // liefert alle
        public List<VEcuProxyLink> FindAll(Predicate<VEcuProxyLink> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }
        #endregion

        #region IList<VEcuProxyLink> Members


        public bool Contains(VEcuProxyLink item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VEcuProxyLink> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VEcuProxyLink> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VEcuProxyLink> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VEcuProxyLink> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VEcuProxyLink item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VEcuProxyLink item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VEcuProxyLink item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// Order matters: the physical parent is set before edit-mode registration and before the
        /// element appears in the list. List.Insert accepts 0 to Count(), and Count() appends.
        /// </summary>
        public void Insert(int index, VEcuProxyLink item)
        {
            item.SetPhysicalParent(this);
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }            mCollection.Insert(index, item);
            OnChanged();
        }

        /// <summary>
        /// Looks the element up by position and then goes through Remove, so edit-mode
        /// unregistration and OnChanged apply. An index that is out of range throws from the list
        /// indexer before any of that runs.
        /// </summary>
        public void RemoveAt(int index)
        {
            Remove(mCollection[index]);
        }

        #endregion

        #region Iteratoren

        // Hinweis: funktioniert nicht für eine einzelne Collection, 
        // die Mitglied mehrerer Parents ist, könnte aber so eingerichtet werden
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // A new collection is built on every call and holds the members in list order.
            VOdxElementCollection lCollection = new VOdxElementCollection();
            foreach (VEcuProxyLink element in mCollection)
            {
                lCollection.Add((VOdxElement)element);
            }
            return lCollection;
        }

        /// <summary>
        /// The collection's path is the parent's internal path for this collection followed by the
        /// fixed ECU-PROXY-REFS step. The index the parent writes into lIndex is not used here.
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            String lReturn = "";

            String lIndex = "";
            lReturn += GetPhysicalParent().GetInternalXPath(this, ref lIndex, type);

            return lReturn += "/ECU-PROXY-REFS";
        }
        
        /// <summary>
        /// Called on behalf of a member. The result is the parent's path for this collection plus
        /// the member's step name, and the member's index is handed back through the ref parameter.
        /// The parent call may write index first, but it is then overwritten below.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            String lReturn = "";

            lReturn += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified lCast = callerElement as VQualified;
            // With ShortName addressing and a VQualified caller, the index becomes a SHORT-NAME
            // predicate instead of a position.
            if (lCast != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + lCast.GetShortName() + "'";
            }
            else
            {
                // The position is 1-based and counts only members whose XML tag equals the
                // caller's. Example: tags A, B, A with the caller third gives 1, then 2 at the
                // first A, then B is skipped and the loop breaks, so the index is "2". If the
                // caller is absent, the index is one more than the number of same-tag members.
                Int32 lCounter = 1;
                foreach (VEcuProxyLink element in mCollection)
                {
                    VOdxElement lElement = (VOdxElement)element;
                    if (lElement.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (lElement == callerElement)
                        {
                            // gefunden
                            break;
                        }
                        lCounter++;
                    }
                }

                index = lCounter.ToString();
            }
            return lReturn += "/" + GetNameForXPATH(callerElement);
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // The step name is the caller's ODX tag mapped by VOdxTagEnumMapper.EnumToChar, with
            // "S" appended.
            String lReturn = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            lReturn += "S";
            return lReturn;
        }


        #endregion

        #region overrides

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuProxyLinkCollection(this);
        }

        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            // Only a VEcuProxyLink under OT_EcuProxyRef is taken. Any other element type or tag
            // returns false, so the caller can route it elsewhere.
            VEcuProxyLink lForward = iElement as VEcuProxyLink;
            if (lForward == null)
            {
                return false;
            }

            switch (iEnum)
            {
                case VOdxTagEnum.OT_EcuProxyRef:
                  this.Add(lForward);
                    break;
                default:
                    return false;
            }

            return true;
        }

        #endregion

        #region ICollection<IEcuProxyLink> Members


        public void CopyTo(VEcuProxyLink[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// This explicit implementation is needed because the public Count is a method. It forwards
        /// to Count().
        /// </summary>
        int ICollection<VEcuProxyLink>.Count
        {
            get
            {
                return this.Count();
            }
        }

        /// <summary>
        /// Always false; IList consumers may add and remove through this collection.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// The non-generic enumerator walks the same backing list.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion
    }
}
