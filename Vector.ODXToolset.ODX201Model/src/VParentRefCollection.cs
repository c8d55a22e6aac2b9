/*
 * Keeps the ordered list of parent references under a PARENT-REFS element as an IList<VParentRef>,
 * working the same way as the parameter collection. Add and HandleTag insert through Insert, which
 * makes this collection the item's physical parent and, in edit mode, registers IDs and resolves
 * links before storing the item. Insert then raises OnChanged. Remove, RemoveAt and Clear run an
 * IdRefMapRemover first in edit mode. Child references get their XPath through GetInternalXPath,
 * which reports either a short-name predicate or a position among same-tag siblings.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VParentRefCollection : VOdxElement, IList<VParentRef>, IOdxElementCollection
    {
        /// <summary>
        /// Insertion order is kept and decides the positional indexes reported to children for
        /// their XPath.
        /// </summary>
        private List<VParentRef> mCollection;
 
        public VParentRefCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VParentRef>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_ParentRefs);
        }
       
        
        /// <summary>
        /// Each reference is cloned through CloneParentRef with the new collection as its parent,
        /// so source and copy hold distinct objects.
        /// </summary>
        public VParentRefCollection(VParentRefCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VParentRef>();
            this.SetRootElement(iParent.GetRootElement());
            foreach (VParentRef itEle in iRhs.mCollection)
            {
                mCollection.Add(itEle.CloneParentRef(this));
            }
            this.SetRootElement(iParent.GetRootElement());
        }

        public VParentRefCollection Clone(VOdxElement iParent)
        {
            return new VParentRefCollection(this, iParent);
        }


        public int Count()
        {
            return (mCollection.Count);
        }


        /// <summary>
        /// Appends through Insert at the current count, so parent assignment and edit-mode
        /// registration apply.
        /// </summary>
        public void Add(VParentRef iElementToAdd)
        {
            this.Insert(this.Count(), iElementToAdd);
        }
        
        /// <summary>
        /// Null returns false without notifying. Otherwise OnChanged fires whether or not the item
        /// was found, and in edit mode its ID entries are removed first.
        /// </summary>
        public bool Remove(VParentRef iElementToRemove)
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
        /// In edit mode the ID remover walks this collection as a whole before the list is emptied.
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
        /// Typed iterator hiding the base one; modifying the collection while iterating throws from
        /// the underlying List check.
        /// </summary>
        public new IEnumerator<VParentRef> GetEnumerator()
        {
            foreach (VParentRef itEle in mCollection)
            {
                yield return itEle;
            }
        }

        public VParentRef this[int iValue]
        {
            get {
                return (mCollection[iValue]);
            }
            set
            {
                mCollection[iValue] = value;
            }
        }

        public VParentRef Find(Predicate<VParentRef> iPredicate)
        {
            return (mCollection.Find(iPredicate));
        }

        public List<VParentRef> FindAll(Predicate<VParentRef> iPredicate)
        {
            return(mCollection.FindAll(iPredicate));
        }


        public bool Contains(VParentRef item)
        {
            return (mCollection.Contains(item));
        }
      
        public int FindIndex(Predicate<VParentRef> predicate)
        {
            return (mCollection.FindIndex(predicate));
        }
       
        public int FindIndex(int startIndex, Predicate<VParentRef> predicate)
        {
            return (mCollection.FindIndex(startIndex, predicate));
        }
     
        public int FindIndex(int startIndex, int count, Predicate<VParentRef> predicate)
        {
            return (mCollection.FindIndex(startIndex, count, predicate));
        }

        public void ForEach(Action<VParentRef> item)
        {
            mCollection.ForEach(item);
        }
        

        public int IndexOf(VParentRef item)
        {
            return (mCollection.IndexOf(item));
        }
     
        public int IndexOf(VParentRef item, int index)
        {
            return (mCollection.IndexOf(item,index));
        }

        public int IndexOf(VParentRef item, int index, int count)
        {
            return (mCollection.IndexOf(item, index, count));
        }
        
        /// <summary>
        /// Sets the parent before edit-mode registration, then stores the item and notifies. A null
        /// item fails immediately, and a bad index throws only after the earlier steps have run.
        /// </summary>
        public void Insert(int index, VParentRef item)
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
        /// Uses Remove for cleanup and notification; an invalid index throws before any change.
        /// </summary>
        public void RemoveAt(int index)
        {
            this.Remove(mCollection[index]);
        }

        /// <summary>
        /// New untyped collection per call with the same reference objects in order.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection mResList = new VOdxElementCollection();

            foreach (VParentRef itOdxElement in this.mCollection)
            {
                mResList.Add(itOdxElement);
            }
            return (mResList);
        }

        /// <summary>
        /// Builds the collection's own path from the parent's path plus /PARENT-REFS, ignoring the
        /// index the parent returns.
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string mPath = "";
            string mIndex = "";
            mPath = mPath + GetPhysicalParent().GetInternalXPath(this, ref mIndex, type);
            mPath = mPath + "/PARENT-REFS";
            return (mPath);
        }
        /// <summary>
        /// Parent path first, then index for the caller: a short-name predicate for qualified
        /// callers in ShortName mode, or else a 1-based position among same-tag entries. Example:
        /// [BaseVariantRef X, ProtocolRef P, BaseVariantRef Y] with caller Y: X raises the count to
        /// 2, P is skipped, and Y stops the loop, giving "2".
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
                foreach (VParentRef itOdxElement in this.mCollection)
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
            return "PARENT-REFS";
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitParentRefCollection(this);
        }

        /// <summary>
        /// Accepts VParentRef elements tagged as base variant, shared data, functional group or
        /// protocol references; anything else returns false unchanged.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VParentRef mRes = iElement as VParentRef;
            if (mRes == null)
            {
                return false;
            } 
            switch ((VOdxTagEnum)iEnum)
            {
                case VOdxTagEnum.OT_BaseVariantRef:
                case VOdxTagEnum.OT_EcuSharedDataRef:
                case VOdxTagEnum.OT_FunctionalGroupRef:
                case VOdxTagEnum.OT_ProtocolRef:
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

        public void CopyTo(VParentRef[] array, int arrayIndex)
        {
            ((List<VParentRef>)this.mCollection).CopyTo(array, arrayIndex);
        }

        int ICollection<VParentRef>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((List<VParentRef>)this.mCollection).GetEnumerator();
        }

       


    }
}
