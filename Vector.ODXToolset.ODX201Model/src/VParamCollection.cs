/*
 * Holds the ordered list of parameters under a PARAMS element and exposes it as an IList<VParam>.
 * Add and the parser callback HandleTag both go through Insert. Insert makes this collection the
 * item's physical parent and, in edit mode, registers the item's IDs and resolves its links before
 * storing it. Remove, RemoveAt and Clear run an IdRefMapRemover pass first in edit mode, and every
 * one of these changes ends with OnChanged. Children build their XPath by calling
 * GetInternalXPath, which asks the parent chain first and then reports the child's short name or
 * its position among same-tag siblings.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VParamCollection : VOdxElement, IOdxElementCollection, IList<VParam>
    { 
        /// <summary>
        /// Backing list in insertion order; the positional XPath indexes computed in
        /// GetInternalXPath depend on this order.
        /// </summary>
        private List<VParam> mCollection;

        public VParamCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VParam>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_Params);

        }
       
        
        /// <summary>
        /// Deep copy: each parameter is cloned through CloneParam with the new collection as its
        /// parent, so the copy shares no parameter objects with iRhs.
        /// </summary>
        public VParamCollection(VParamCollection iRhs,VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VParam>();
            this.SetRootElement(iParent.GetRootElement());
            foreach (VParam itEle in iRhs.mCollection)
            {
                mCollection.Add(itEle.CloneParam(this));
            }
            this.SetRootElement(iParent.GetRootElement());
        }




        public VParamCollection Clone(VOdxElement iParent)
        {
            return new VParamCollection(this, iParent);
        }


        /// <summary>
        /// Exposed as a method; the explicit ICollection Count property further down delegates
        /// here.
        /// </summary>
        public int Count()
        {
            return (mCollection.Count);
        }


        /// <summary>
        /// Appends by inserting at the current count, so the parent and edit-mode registration
        /// steps of Insert apply to added items as well.
        /// </summary>
        public void Add(VParam iElementToAdd)
        {
            this.Insert(this.Count(), iElementToAdd);
        }
        
        /// <summary>
        /// A null argument returns false with no change notification. For a non-null one, OnChanged
        /// fires even when the element was not in the list and the result is false. In edit mode
        /// the element's ID entries are removed from the root's map before it leaves the list.
        /// </summary>
        public bool Remove(VParam iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }
                bool mRes = mCollection.Remove(iElementToRemove);
                OnChanged();
                return (mRes);
            }
            return false;
        }

        /// <summary>
        /// In edit mode the remover visits this collection itself rather than each element, and it
        /// does so before the list is emptied.
        /// </summary>
        public void Clear()
        {
            if (IsInEditMode)
            {
                this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }
            mCollection.Clear();
            OnChanged();
        }

       
        /// <summary>
        /// Hides the base enumerator so that foreach over this type yields VParam; changing the
        /// collection during enumeration throws, because the underlying List enumerator detects the
        /// change.
        /// </summary>
        public new IEnumerator<VParam> GetEnumerator()
        {
            foreach (VParam itEle in mCollection)
            {
                yield return itEle;
            }
        }

        public VParam this[int iValue]
        {
            get {
                return (mCollection[iValue]);
            }
            set
            {
                mCollection[iValue] = value;
            }
        }

        public VParam Find(Predicate<VParam> iPredicate)
        {
            return (mCollection.Find(iPredicate));
        }

        /// <summary>
        /// Returns a new list, so adding to or removing from the result does not alter this
        /// collection.
        /// </summary>
        public List<VParam> FindAll(Predicate<VParam> iPredicate)
        {
            return(mCollection.FindAll(iPredicate));
        }


        public bool Contains(VParam item)
        {
            return (mCollection.Contains(item));
        }
      
        public int FindIndex(Predicate<VParam> predicate)
        {
            return (mCollection.FindIndex(predicate));
        }
       
        public int FindIndex(int startIndex, Predicate<VParam> predicate)
        {
            return (mCollection.FindIndex(startIndex, predicate));
        }
     
        public int FindIndex(int startIndex, int count, Predicate<VParam> predicate)
        {
            return (mCollection.FindIndex(startIndex, count, predicate));
        }

        public void ForEach(Action<VParam> item)
        {
            mCollection.ForEach(item);
        }
        

        public int IndexOf(VParam item)
        {
            return (mCollection.IndexOf(item));
        }
     
        public int IndexOf(VParam item, int index)
        {
            return (mCollection.IndexOf(item,index));
        }

        public int IndexOf(VParam item, int index, int count)
        {
            return (mCollection.IndexOf(item, index, count));
        }
        
        /// <summary>
        /// The physical parent is set before the edit-mode registration runs, and only then is the
        /// item stored and OnChanged raised. A null item fails on the first call. An index outside
        /// 0..Count throws from List.Insert after the parent and registration steps have already
        /// run.
        /// </summary>
        public void Insert(int index, VParam item)
        {
            item.SetPhysicalParent(this);
            if (IsInEditMode)
            {
                this.InvokeIdRefMapAdderAndLinkResolver(item);            
            }
            mCollection.Insert(index, item);
            OnChanged();
        }

        /// <summary>
        /// Routes through Remove so that ID-map cleanup and the change notification apply; an
        /// out-of-range index throws from the list indexer before anything is removed.
        /// </summary>
        public void RemoveAt(int index)
        {
            this.Remove(mCollection[index]);
        }

        /// <summary>
        /// Builds a fresh untyped collection on each call, holding the same parameter objects in
        /// the same order.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection mResList = new VOdxElementCollection();

            foreach (VParam itOdxElement in this.mCollection)
            {
                mResList.Add(itOdxElement);
            }
            return (mResList);
        }

        /// <summary>
        /// Path of the collection itself: the parent computes its own path with this collection as
        /// caller, the index it writes back is not used here, and /PARAMS is appended.
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string mPath = "";
            string mIndex = "";
            mPath = mPath + GetPhysicalParent().GetInternalXPath(this, ref mIndex, type);
            mPath = mPath + "/PARAMS";
            return (mPath);
        }
        /// <summary>
        /// Called by a child to build its XPath; the parent's path comes first, and index is then
        /// set for the caller. With ShortName paths and a qualified caller, index becomes
        /// SHORT-NAME='name'. Otherwise it is the caller's 1-based position among entries with the
        /// same XML tag. Example: for [A with one tag, then B and C with another], caller C skips
        /// A, counts B to reach 2 and stops at itself, giving "2". A caller not in the list gets 1
        /// plus the number of same-tag entries.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string mPath = "";

            mPath = mPath + GetPhysicalParent().GetInternalXPath(this, ref index,type);
            VQualified mQualified = callerElement as VQualified;
            if (mQualified != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + mQualified.GetShortName() + "'";
            }
            else
            {
                int mIndex = 1;
                foreach (VParam itOdxElement in this.mCollection)
                {
                    VOdxElement mOdxElement = itOdxElement;
                    if (mOdxElement.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (mOdxElement == callerElement)
                        {
                            break;
                        }
                        mIndex++;
                    }
                }
                index = mIndex.ToString();
            }
            mPath = mPath + "/" + this.GetNameForXPATH(callerElement);
            return mPath;
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            return "PARAMS";
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitParamCollection(this);
        }

        /// <summary>
        /// Parser callback: accepts only VParam instances carrying one of the eleven parameter tags
        /// and appends them through Add. Any other element or tag returns false and leaves the
        /// collection unchanged.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VParam mRes = iElement as VParam;
            if (mRes == null)
            {
                return false;
            } 
            switch ((VOdxTagEnum)iEnum)
            {
                case VOdxTagEnum.OT_CodedConst:
                case VOdxTagEnum.OT_Dynamic:
                case VOdxTagEnum.OT_LengthKey:
                case VOdxTagEnum.OT_MatchingRequestParam:
                case VOdxTagEnum.OT_PhysConst:
                case VOdxTagEnum.OT_Reserved:
                case VOdxTagEnum.OT_System:
                case VOdxTagEnum.OT_TableEntry:
                case VOdxTagEnum.OT_TableKey:
                case VOdxTagEnum.OT_TableStruct:
                case VOdxTagEnum.OT_Value:
                    {
                        this.Add(mRes);
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        public void CopyTo(VParam[] array, int arrayIndex)
        {
            ((List<VParam>)this.mCollection).CopyTo(array, arrayIndex);
        }

        int ICollection<VParam>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Non-generic enumeration returns the list's own enumerator directly rather than using the
        /// iterator above.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((List<VParam>)this.mCollection).GetEnumerator();
        }

       


    }
}
