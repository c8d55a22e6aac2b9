/*
 * Keeps an ordered, editable list of VEcuSharedDataLink elements (import references) under one
 * parent, both as an ODX element and as IList<VEcuSharedDataLink>. Additions go through Insert,
 * which sets this collection as physical parent and registers the element in edit mode. Removals
 * and Clear run an IdRefMapRemover in edit mode, and these mutators end with OnChanged. During
 * loading, HandleTag accepts OT_ImportRef children. A member's XPath step is derived from the
 * parent's path for this collection plus a positional or SHORT-NAME index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public class VEcuSharedDataLinkCollection : VOdxElement, IOdxElementCollection, IList<VEcuSharedDataLink>
    {
        /// <summary>
        /// Backing list in document order; XPath positions are counted over this order.
        /// </summary>
        private List<VEcuSharedDataLink> mCollection;

        public VEcuSharedDataLinkCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VEcuSharedDataLink>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_EcuSharedDataLinks);
        }


        /// <summary>
        /// Each source member is cloned with the new collection as parent, so the copy holds its
        /// own link objects.
        /// </summary>
        public VEcuSharedDataLinkCollection(VEcuSharedDataLinkCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VEcuSharedDataLink>();
            SetRootElement(iParent.GetRootElement());
            foreach (VEcuSharedDataLink element in iRhs.mCollection)
            {
                this.mCollection.Add(element.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }


        public VEcuSharedDataLinkCollection Clone(VOdxElement iParent)
        {
            return new VEcuSharedDataLinkCollection(this, iParent);
        }

        #region IImportLinkCollection メンバ

        /// <summary>
        /// A method, not a property; the explicit ICollection&lt;VEcuSharedDataLink&gt;.Count
        /// forwards to it.
        /// </summary>
        public int Count()
        {
            return mCollection.Count;
        }

        public void Add(VEcuSharedDataLink iElementToAdd)
        {
            // Appending is insertion at the current count, so Insert's parenting, registration and
            // notification apply to every add.
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// Null yields false and no change event. For a non-null element, OnChanged fires whether
        /// or not the list actually contained it.
        /// </summary>
        public bool Remove(VEcuSharedDataLink iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    // In edit mode the element is unregistered by an IdRefMapRemover bound to the
                    // root element before it is taken out of the list.
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                bool result = mCollection.Remove(iElementToRemove);
                OnChanged();
                return result;
            }
            return false;
        }

        #region ICollenction<EcuSharaedDataLinkCollection> メンバ

        public void Clear()
        {
            if (IsInEditMode)
            {
                // The remover visits the whole collection through Accept before the list is
                // cleared. OnChanged fires even if nothing was removed.
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
            OnChanged();
        }


        #endregion

        #endregion

        #region IList<IImportLink> メンバ

        #region IList<IImportLink> メンバ

        public IEnumerator<VEcuSharedDataLink> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        public VEcuSharedDataLink this[int iValue]
        {
            get { return mCollection[iValue]; }
            // The setter replaces the slot directly. It does not call SetPhysicalParent, edit-mode
            // registration or OnChanged as Insert does.
            set { mCollection[iValue] = value; }
        }

        #endregion

        // liefert das erste
        public VEcuSharedDataLink Find(Predicate<VEcuSharedDataLink> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        // liefert alle
        public List<VEcuSharedDataLink> FindAll(Predicate<VEcuSharedDataLink> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        #endregion

        #region IList<VEcuSharedDataLink> Members


        public bool Contains(VEcuSharedDataLink item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VEcuSharedDataLink> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VEcuSharedDataLink> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VEcuSharedDataLink> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VEcuSharedDataLink> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VEcuSharedDataLink item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VEcuSharedDataLink item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VEcuSharedDataLink item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        public void Insert(int index, VEcuSharedDataLink item)
        {
            // The parent is assigned first, then edit-mode registration runs, and only then does
            // the element enter the list. Valid indices are 0 to Count(), where Count() appends.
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
            // Resolves the element by index and delegates to Remove so unregistration and change
            // notification happen. An out-of-range index throws from the list indexer first.
            Remove(mCollection[index]);
        }

        #endregion

        #region Iteratoren

        // Hinweis: funktioniert nicht für eine einzelne Collection, 
        // die Mitglied mehrerer Parents ist, könnte aber so eingerichtet werden
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // Built fresh on each call from the current members, in list order.
            VOdxElementCollection lCollection = new VOdxElementCollection();
            foreach (VEcuSharedDataLink element in mCollection)
            {
                lCollection.Add((VOdxElement)element);
            }
            return lCollection;
        }

        public override string GetXPath(VXPathType type)
        {
            String lReturn = "";

            String lIndex = "";
            // The parent supplies the path up to this collection, and the fixed IMPORT-REFS step
            // is appended. The index written into lIndex is discarded.
            lReturn += GetPhysicalParent().GetInternalXPath(this, ref lIndex, type);

            return lReturn += "/IMPORT-REFS";
        }
        
        /// <summary>
        /// Builds the step for a member: the parent's path for this collection, then the member's
        /// step name. The member's index is returned through the ref parameter, replacing anything
        /// the parent call wrote there.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            String lReturn = "";

            lReturn += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified lCast = callerElement as VQualified;
            // ShortName addressing of a VQualified member uses a SHORT-NAME predicate instead of a
            // number.
            if (lCast != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + lCast.GetShortName() + "'";
            }
            else
            {
                // The 1-based position counts only members with the caller's XML tag. Example:
                // members with tags X, X, Y, X where the caller is the fourth go 1, then 2 at the
                // first X, then 3 at the second X, skip Y, and stop, so the index is "3". For a
                // caller not in the list, the index is the same-tag count plus one.
                Int32 lCounter = 1;
                foreach (VEcuSharedDataLink element in mCollection)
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
            // The step name is VOdxTagEnumMapper.EnumToChar of the caller's ODX tag with "S"
            // appended.
            String lReturn = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            lReturn += "S";
            return lReturn;
        }


        #endregion

        #region overrides

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuSharedDataLinkCollection(this);
        }

        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            // Anything that is not a VEcuSharedDataLink, or arrives under a tag other than
            // OT_ImportRef, is declined with false and left for other handlers.
            VEcuSharedDataLink lForward = iElement as VEcuSharedDataLink;
            if (lForward == null)
            {
                return false;
            }

            switch (iEnum)
            {
                case VOdxTagEnum.OT_ImportRef:
                    this.Add(lForward);
                    break;
                default:
                    return false;
            }

            return true;
        }

        #endregion

        #region ICollection<IImportLink> Members


        public void CopyTo(VEcuSharedDataLink[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// This explicit interface member exists because the public Count is a method.
        /// </summary>
        int ICollection<VEcuSharedDataLink>.Count
        {
            get
            {
                return Count();
            }
        }

        /// <summary>
        /// Reports the collection as writable to IList consumers.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// The non-generic enumeration goes over the same list.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion
    }
}
