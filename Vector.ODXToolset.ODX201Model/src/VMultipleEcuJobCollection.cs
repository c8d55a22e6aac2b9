/*
 * Keeps the ordered MULTIPLE-ECU-JOBS list of VMultipleEcuJob objects behind an IList interface.
 * Add and HandleTag both funnel into Insert. Insert sets this collection as the job's physical
 * parent and, in edit mode, calls InvokeIdRefMapAdderAndLinkResolver before storing the job.
 * Remove, RemoveAt and Clear run an IdRefMapRemover visit in edit mode before the list changes.
 * OnChanged follows each mutation except assignment through the indexer. XPath building asks the
 * physical parent first and then appends this collection's segment, or a child's position or short
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VMultipleEcuJobCollection : VOdxElement, IOdxElementCollection, IList<VMultipleEcuJob>
    {
        /// <summary>
        /// List order is document order; GetInternalXPath derives 1-based positions from it.
        /// </summary>
        List<VMultipleEcuJob> mCollection = new List<VMultipleEcuJob>();

        public VMultipleEcuJobCollection(VOdxElement iParent)
            : base(iParent)
        {
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_MultipleEcuJobs);

        }

        /// <summary>
        /// Each job is cloned with the new collection as parent, so the two collections hold
        /// distinct job objects.
        /// </summary>
        public VMultipleEcuJobCollection(VMultipleEcuJobCollection iRhs, VOdxElement iParent)
            : base (iRhs, iParent)
        {
            SetRootElement(iParent.GetRootElement());
            foreach (VMultipleEcuJob iElementToCopy in iRhs.mCollection)
            {
                mCollection.Add(iElementToCopy.Clone(this));
            }

            SetRootElement(iParent.GetRootElement());
        }

        public VMultipleEcuJobCollection Clone(VOdxElement iParent)
        {
            return new VMultipleEcuJobCollection(this, iParent);
        }

        public Int32 Count()
        {
            return mCollection.Count;
        }

        public void Add(VMultipleEcuJob iElementToAdd)
        {
            // Appends by inserting at the current count, so Insert's parent and edit-mode steps
            // apply.
            Insert(Count(), iElementToAdd);
        }

        public Boolean Remove(VMultipleEcuJob iElementToRemove)
        {
            // Null yields false with no notification. For a job not in the list, the remover still
            // runs in edit mode and OnChanged still fires, and false is returned.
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
                // A single visit over the whole collection, dispatched to
                // VisitMultipleEcuJobCollection, takes the place of removing each job separately.
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
            OnChanged();
        }

        #region IEnumerable<VMultipleEcuJob> Members

        public IEnumerator<VMultipleEcuJob> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion

        public VMultipleEcuJob this[int iValue]
        {
            get { return mCollection[iValue]; }
            // Replaces the slot directly, with no parent assignment, edit-mode registration or
            // OnChanged.
            set { mCollection[iValue] = value; }
        }

        public VMultipleEcuJob Find(Predicate<VMultipleEcuJob> iPredicate)
        {
            // List.Find returns null when nothing matches.
            return (VMultipleEcuJob)mCollection.Find(iPredicate);
        }

        public List<VMultipleEcuJob> FindAll(Predicate<VMultipleEcuJob> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VMultipleEcuJob item)
        {
            return mCollection.Contains(item);
        }

        // Returns -1 if no matching item is found.
        public int FindIndex(Predicate<VMultipleEcuJob> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        // Returns -1 if no matching item is found.
        public int FindIndex(int startIndex, Predicate<VMultipleEcuJob> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        // Returns -1 if no matching item is found.
        public int FindIndex(int startIndex, int count, Predicate<VMultipleEcuJob> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VMultipleEcuJob> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VMultipleEcuJob item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VMultipleEcuJob item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VMultipleEcuJob item, int index, int count)
        {

            return mCollection.IndexOf(item, index, count);
        }

        public void Insert(int index, VMultipleEcuJob item)
        {

            // The sequence is parent, then edit-mode registration, then list insert, then
            // OnChanged. A null item fails at SetPhysicalParent. An index above Count throws in
            // List.Insert after the job has already been given this parent and, in edit mode,
            // registered.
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
            // Routing through Remove keeps the edit-mode cleanup and the notification.
            Remove(mCollection[index]);
        }

        #region IOdxElementCollection Members

        /// <summary>
        /// Builds a new VOdxElementCollection that holds the same job objects, not copies.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection coll = new VOdxElementCollection();
            foreach (VMultipleEcuJob iElement in this.mCollection)
            {
                coll.Add(iElement);
            }
            return coll;
        }

        public override string GetXPath(VXPathType type)
        {
            string baseXpath = "";
            string index = "";

            baseXpath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);
            // The index filled by the parent call is ignored, because this path names the
            // collection itself.
            baseXpath += "/MULTIPLE-ECU-JOBS";
            return baseXpath;
        }

        /// <summary>
        /// Example: jobs J1, J2 and J3 share an XML tag and the caller is J2. J1 raises myIndex to
        /// 2, J2 breaks the loop, and index becomes "2". In ShortName mode a VMultipleEcuJob
        /// caller, which is a VQualified, gets a SHORT-NAME predicate instead. Jobs whose XML tag
        /// differs from the caller's are skipped without being counted.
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

                foreach (VMultipleEcuJob pElement in this.mCollection)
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
            visitor.VisitMultipleEcuJobCollection(this);
        }

        public override Boolean HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            // Elements of another type are refused first; after that, only the OT_MultipleEcuJob
            // tag is accepted.
            VMultipleEcuJob iMultipleEcuJob = iElement as VMultipleEcuJob;
            if (iMultipleEcuJob == null) { return false; }

            switch (iEnum)
            {
                case VOdxTagEnum.OT_MultipleEcuJob:
                    this.Add(iMultipleEcuJob);
                    break;
                default:
                    return false;
            }
            return true;
        }

        #region IList<VMultipleEcuJob> Members

        public void CopyTo(VMultipleEcuJob[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// The explicit ICollection Count maps to the Count() method.
        /// </summary>
        int System.Collections.Generic.ICollection<VMultipleEcuJob>.Count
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
