/*
 * Defines ODX model elements: two typed list collections, a multiplexer DOP, a negative
 * target-address offset, a negative output parameter and a link to a negative response. A parser
 * fills each element by calling HandleTag or HandleUInt with a tag enum and a value, and that call
 * goes to the matching setter or Add. Setters and collection changes call OnChanged and, in edit
 * mode, keep the root element's id map current with IdRefMapRemover and
 * InvokeIdRefMapAdderAndLinkResolver. Copy constructors deep-clone child elements under the new
 * parent. XPath strings are built by asking the physical parent for its path, and the link class
 * resolves its target lazily through a shared model cache and a per-thread slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Runtime.Serialization;
using System.Threading;


namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Typed list of multiple-ECU job specs behind IList. Add, Insert, Remove, RemoveAt and Clear
    /// all go through the id-map and OnChanged handling. The indexer setter writes straight into
    /// the list without that handling.
    /// </summary>
    [System.Serializable]
    public class VMultipleEcuJobSpecCollection : VOdxElement, IOdxElementCollection, IList<VMultipleEcuJobSpec>
    {
        /// <summary>
        /// Takes the root from the parent so that children added later can reach the same root and
        /// id map.
        /// </summary>
        public VMultipleEcuJobSpecCollection( VOdxElement iParent ) : base(iParent)
        {
            mCollection = new List<VMultipleEcuJobSpec>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_MultipleEcuJobSpecCollection);
        }

        /// <summary>
        /// The root is set before the loop because each child is cloned with this collection as its
        /// parent, and the child constructors read the root from that parent. The cloned children
        /// belong to this collection, not to the source.
        /// </summary>
        public VMultipleEcuJobSpecCollection(VMultipleEcuJobSpecCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            mCollection = new List<VMultipleEcuJobSpec>();
            SetRootElement(iParent.GetRootElement());

            foreach(var c in iRhs.mCollection)
            {
                mCollection.Add(c.Clone(this));
            }
            SetRootElement(iParent.GetRootElement()); 
        }       

        //VOdxElement
        public VMultipleEcuJobSpecCollection Clone(VOdxElement iParent)
        {
            return new VMultipleEcuJobSpecCollection(this, iParent);
        }

        /// <summary>
        /// Count is a method here; the explicit ICollection.Count property below forwards to it.
        /// </summary>
        public int Count()
        {
            return mCollection.Count;
        }

        public void Add(VMultipleEcuJobSpec iElementToAdd)
        {
            // Appending is an insert at the end, so Add gets the same edit-mode registration and
            // change notification as Insert.
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// A null argument returns false and raises no change event. Otherwise the element's ids
        /// leave the root map before it is detached. OnChanged fires even when the element was not
        /// in the list and isRemoved is false.
        /// </summary>
        public bool Remove(VMultipleEcuJobSpec iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                bool isRemoved = mCollection.Remove(iElementToRemove);
                OnChanged();
                return isRemoved;
            }
            return false;
        }

        /// <summary>
        /// The remover visits the collection as a whole rather than item by item. OnChanged fires
        /// even when the list was already empty.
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

        public IEnumerator<VMultipleEcuJobSpec> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        //Index
        public VMultipleEcuJobSpec this[int iValue]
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

        //List
        public VMultipleEcuJobSpec Find(Predicate<VMultipleEcuJobSpec> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }
        public List<VMultipleEcuJobSpec> FindAll(Predicate<VMultipleEcuJobSpec> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }
        public bool Contains(VMultipleEcuJobSpec item)
        {
            return mCollection.Contains(item);
        }
        public int FindIndex(Predicate<VMultipleEcuJobSpec> predicate)
        {
            return mCollection.FindIndex(predicate);
        }
        public int FindIndex(int startIndex, Predicate<VMultipleEcuJobSpec> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }
        public int FindIndex(int startIndex, int count, Predicate<VMultipleEcuJobSpec> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }
        public void ForEach(Action<VMultipleEcuJobSpec> item)
        {
            mCollection.ForEach(item);
        }
        public int IndexOf(VMultipleEcuJobSpec item)
        {
            return mCollection.IndexOf(item);
        }
        public int IndexOf(VMultipleEcuJobSpec item, int index)
        {
            return mCollection.IndexOf(item, index);
        }
        public int IndexOf(VMultipleEcuJobSpec item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }
        /// <summary>
        /// In edit mode the item is registered and its links resolved before it enters the list.
        /// Unlike the negative output parameter collection, this Insert does not set the item's
        /// physical parent.
        /// </summary>
        public void Insert(int index, VMultipleEcuJobSpec item)
        {
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);
            OnChanged();
        }
        public void RemoveAt(int index)
        {
            // The List indexer throws on a bad index before Remove runs. Otherwise this takes the
            // same path as Remove, including id-map cleanup.
            Remove(mCollection[index]);
        }
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // Builds a new untyped collection on each call, in list order; adding to or removing
            // from it does not change this collection.
            VOdxElementCollection collection = new VOdxElementCollection();
            foreach (VMultipleEcuJobSpec e in mCollection)
            {
                collection.Add(e);
            }
            return collection;
        }

        //XPath
        public override string GetXPath(VXPathType type)
        {
            string path = "";
            string emptyIndex = "";
            path += GetPhysicalParent().GetInternalXPath(this, ref emptyIndex, type);
            return path += "/" + "MULTIPLE-ECU-JOB-SPECS";
        }

        /// <summary>
        /// Called by a child element that needs its own path. The parent's path comes first. Then
        /// the child's index is written to the ref parameter, and the plural of the child's tag is
        /// appended as the last step.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string path = "";
            // The ref index is passed up to the parent but overwritten below, so any index the
            // parent writes is discarded.
            path += GetPhysicalParent().GetInternalXPath(this, ref index, type);
            VQualified shortNameCallerElement = callerElement as VQualified;
            // Only qualified callers can be addressed by short name. Other element types, or any
            // other XPath type, fall through to a 1-based position.
            if (shortNameCallerElement != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + shortNameCallerElement.GetShortName() + "'";
            }
            else
            {
                // The position counts only earlier items with the same XML tag as the caller. With
                // three same-tag items and the caller third, the count goes 1 to 2 to 3 and stops
                // at the caller, giving "3". A caller not in the list gets the number of same-tag
                // items plus one.
                int indexValue = 1;
                foreach (VMultipleEcuJobSpec element in mCollection)
                {
                    VOdxElement compareElement = element;
                    if (compareElement.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (compareElement == callerElement)
                        {
                            break;
                        }
                        indexValue++;
                    }
                }
                index = indexValue.ToString();
            }
            return path += "/" + GetNameForXPATH(callerElement);
        }       

        /// <summary>
        /// Maps the caller's tag enum to its text and adds "S" for the plural; a tag whose text is
        /// ABC gives the step ABCS.
        /// </summary>
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string name = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            name += "S";
            return name;
        }

        //Visitor
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitMultipleEcuJobSpecCollection(this);
        }

        //OdxElement
        List<VMultipleEcuJobSpec> mCollection;

        /// <summary>
        /// The type check comes first, so an element of the wrong type returns false even with the
        /// correct tag. A false return tells the caller the tag was not consumed.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VMultipleEcuJobSpec element = iElement as VMultipleEcuJobSpec;
            if (element == null)
            {
                return false;
            }

            VOdxTagEnum odxtag = iEnum;
            switch (odxtag)
            {
                case VOdxTagEnum.OT_MultipleEcuJobSpec:
                    {
                        // Added through Add, so a parsed element gets the same edit-mode handling
                        // as one added by hand.
                        Add(element);
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }
            return true;
        }

        //IList
        public void CopyTo(VMultipleEcuJobSpec[] array, int arrayIndex)
        {
            // Uses List.CopyTo, which throws if the array has too little room from arrayIndex on.
            mCollection.CopyTo(array, arrayIndex); return;
        }

        int ICollection<VMultipleEcuJobSpec>.Count
        {
            get
            {
                return Count();
            }
        }

        /// <summary>
        /// Always false, so generic callers may modify the collection through the IList interface.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

    }

    /// <summary>
    /// Multiplexer DOP built from a switch key, a collection of cases, an optional default case, a
    /// byte position and a visibility flag.
    /// </summary>
    [System.Serializable]
    public class VMux : VComplexDop
    {
        /// <summary>
        /// The case collection exists from the start and is only empty. The switch key and default
        /// case start null, visibility starts false and the byte position starts at 0.
        /// </summary>
        public VMux(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());

            mCaseCollection = new VCaseCollection(this);

            //Attributes
            mIsVisible = false;
        }
        /// <summary>
        /// Fields are assigned directly rather than through the setters, so cloning raises no
        /// OnChanged and does no id-map registration. The switch key and default case are cloned
        /// only if the source has them.
        /// </summary>
        public VMux(VMux iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mBytePosition = iRhs.GetBytePosition();
            // The cases are deep-cloned under this mux, so the clone and the source share no case
            // objects.
            mCaseCollection = new VCaseCollection(iRhs.CaseCollection(), this);
            mIsVisible = iRhs.IsVisible();

            if (iRhs.HasSwitchKey())
            {
                VSwitchKey link = iRhs.GetSwitchKey().Clone(this);
                mSwitchKey = link;
            }

            if (iRhs.HasDefaultCase())
            {
                VDefaultCase link = iRhs.GetDefaultCase().Clone(this);
                mDefaultCase = link;
            }
        }

        //VOdxElement
        public VMux Clone(VOdxElement iParent)
        {
            return new VMux(this, iParent);
        }

        //IModelCloneable
        public override VDopBase CloneDopBase(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        //DefaultCase
        public VDefaultCase GetDefaultCase()
        {
            return mDefaultCase;
        }
        /// <summary>
        /// The order is fixed: unregister the old default case, replace it, notify, then register
        /// the new one. Passing null removes the current default case and registers nothing.
        /// </summary>
        public void SetDefaultCase(VDefaultCase iDefaultCase)
        {
            //Remove old DefaultCase member
            if (mDefaultCase != null && IsInEditMode)
            {
                mDefaultCase.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mDefaultCase = iDefaultCase;
            OnChanged();
            //Add new DefaultCase member
            if (iDefaultCase != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iDefaultCase);
            }
        }
        public bool HasDefaultCase()
        {
            return !(mDefaultCase == null);
        }

        //SwitchKey
        public VSwitchKey GetSwitchKey()
        {
            return mSwitchKey;
        }
        /// <summary>
        /// Follows the same four steps as SetDefaultCase. In edit mode the old key's ids leave the
        /// map before the new key's ids and links are added.
        /// </summary>
        public void SetSwitchKey(VSwitchKey iSwitchKey)
        {
            //Remove old SwitchKey member
            if (mSwitchKey != null && IsInEditMode)
            {
                mSwitchKey.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mSwitchKey = iSwitchKey;
            OnChanged();
            //Add new SwitchKey member
            if (iSwitchKey != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iSwitchKey);
            }
        }
        public bool HasSwitchKey()
        {
            return !(mSwitchKey == null);
        }

        //CaseCollection
        public VCaseCollection CaseCollection()
        {
            return mCaseCollection;
        }
        /// <summary>
        /// The collection object is never null, so this tests for at least one case rather than for
        /// presence.
        /// </summary>
        public bool HasCaseCollection()
        {
            return mCaseCollection.Count() > 0;
        }

        //Attributes
        public bool IsVisible()
        {
            return mIsVisible;
        }
        /// <summary>
        /// Setter overload of IsVisible that takes a bool; each call raises OnChanged even when the
        /// value does not change.
        /// </summary>
        public void IsVisible(bool iIsVisible)
        {
            mIsVisible = iIsVisible;
            OnChanged();
        }
        public uint GetBytePosition()
        {
            return mBytePosition;
        }
        public void SetBytePosition( uint iBytePosition )
        {
            mBytePosition = iBytePosition;
            OnChanged();
        }

        //Visitor
        public override void Accept(VDopBaseVisitor visitor)
        {
            visitor.VisitMux(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitMux(this);
        }

        //OdxElement
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if( base.HandleTag(iTagEnum, iElement) )
            {
                return true;
            }

            VOdxTagEnum odxtag = iTagEnum;
            switch (odxtag)
            {
                case VOdxTagEnum.OT_SwitchKey:
                    {
                        VSwitchKey element = iElement as VSwitchKey;
                        if (element == null)
                        {
                            return false;
                        }

                        SetSwitchKey(element);
                        break;
                    }
                case VOdxTagEnum.OT_DefaultCase:
                    {
                        VDefaultCase element = iElement as VDefaultCase;
                        if (element == null)
                        {
                            return false;
                        }

                        SetDefaultCase(element);
                        break;
                    }
                default:
                    {
                        return false;                        
                    }
            }
            return true;
        }

        /// <summary>
        /// Unsigned attributes take the same route: the base class first, then the byte position
        /// here; any other tag returns false.
        /// </summary>
        public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
        {
            if (base.HandleUInt(iTagEnum, iValue))
            {
                return true;
            }

            VOdxTagEnum odxtag = iTagEnum;
            switch (odxtag)
            {
                case VOdxTagEnum.OT_BytePosition:
                    {
                        SetBytePosition(iValue);
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }
            return true;
        }

        //DefaultCase
        protected VDefaultCase mDefaultCase;
        //SwitchKey
        protected VSwitchKey mSwitchKey;
        //CaseCollection
        protected VCaseCollection mCaseCollection;

        //Attributes
        protected bool mIsVisible;
        protected uint mBytePosition;
    }

    /// <summary>
    /// Target-address offset variant whose only data is a negative offset held as a byte stream.
    /// </summary>
    [System.Serializable]
    public class VNegOffset : VTargetAddrOffset
    {
        public VNegOffset(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }
        /// <summary>
        /// The byte stream is cloned under this element only when the source has one; otherwise the
        /// clone's offset stays null.
        /// </summary>
        public VNegOffset(VNegOffset iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            if (iRhs.HasNegativeOffset())
            {
                VByteStream link = iRhs.GetNegativeOffset().Clone(this);
                mNegativeOffset = link;
            }
        }

        //VOdxElement
        public VNegOffset Clone(VOdxElement iParent)
        {
            return new VNegOffset(this, iParent);
        }

        //IModelCloneable
        public override VTargetAddrOffset CloneTargetAddrOffset(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        //NegativeOffset
        public VByteStream GetNegativeOffset()
        {
            return mNegativeOffset;
        }
        /// <summary>
        /// Assigns the value and notifies, with no id-map handling. Null clears the offset.
        /// </summary>
        public void SetNegativeOffset(VByteStream iNegativeOffset)
        {
            mNegativeOffset = iNegativeOffset;
            OnChanged();
        }
        public bool HasNegativeOffset()
        {
            return !(mNegativeOffset == null);
        }

        //Visitor
        public override void Accept(VTargetAddrOffsetVisitor visitor)
        {
            visitor.VisitNegOffset(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitNegOffset(this);
        }

        //OdxElement
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if( base.HandleTag(iTagEnum, iElement) )
            {
                return true;
            }

            VOdxTagEnum odxtag = iTagEnum;
            switch (odxtag)
            {
                case VOdxTagEnum.OT_NegativeOffset:
                    {
                        VByteStream element = iElement as VByteStream;
                        if (element == null)
                        {
                            return false;
                        }

                        SetNegativeOffset(element);
                        break;
                    }
                default:
                    {
                        return false;                        
                    }
            }
            return true;
        }

        //NegativeOffset
        protected VByteStream mNegativeOffset;
    }

    /// <summary>
    /// Qualified element that points to a data object property through a DOP reference link.
    /// </summary>
    [System.Serializable]
    public class VNegOutputParam : VQualified
    {
        public VNegOutputParam(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }
        public VNegOutputParam(VNegOutputParam iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The reference link is cloned with this element as its owner, so the clone has its
            // own link object.
            if (iRhs.HasDopBaseRef())
            {
                VDopBaseLink link = iRhs.GetDopBaseRef().Clone(this);
                mDopBaseRef = link;
            }
        }

        //VOdxElement
        public VNegOutputParam Clone(VOdxElement iParent)
        {
            return new VNegOutputParam(this, iParent);
        }

        public VDopBaseLink GetDopBaseRef()
        {
            return mDopBaseRef;
        }
        /// <summary>
        /// Before the reference is replaced, the old link is taken out of its resolved target's
        /// list of references, so that target no longer counts this parameter as a referrer. Only
        /// ODX links with a resolved target are handled. The new link is not added to any reference
        /// list here.
        /// </summary>
        public void SetDopBaseRef(VDopBaseLink iDopBaseRef)
        {
            //Remove old DopRef member
            if (mDopBaseRef != null && mDopBaseRef.HasLink() && mDopBaseRef.GetLink().IsOdxlink())
            {
                VOdxlink odxLink = mDopBaseRef.GetLink().GetAsOdxlink();
                if (mDopBaseRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable referenceableElement = mDopBaseRef.GetLink().GetAsOdxlink().GetReferencable();
                    referenceableElement.References().Remove(odxLink);
                }
            }
            mDopBaseRef = iDopBaseRef;
            OnChanged();
        }
        public bool HasDopBaseRef()
        {
            return !(mDopBaseRef == null);
        }

        //Visitor
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitNegOutputParam(this);
        }

        //OdxElement
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if( base.HandleTag(iTagEnum, iElement) )
            {
                return true;
            }

            VOdxTagEnum odxtag = iTagEnum;
            switch (odxtag)
            {
                case VOdxTagEnum.OT_DopBaseRef:
                    {
                        VDopBaseLink element = iElement as VDopBaseLink;
                        if (element == null)
                        {
                            return false;
                        }

                        SetDopBaseRef(element);
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }
            return true;
        }

        //DopBaseRef
        protected VDopBaseLink mDopBaseRef;

    }

    /// <summary>
    /// Typed list of negative output parameters; it works like the job-spec collection above,
    /// except for how Insert treats the parent.
    /// </summary>
    [System.Serializable]
    public class VNegOutputParamCollection : VOdxElement, IOdxElementCollection, IList<VNegOutputParam>
    {
        public VNegOutputParamCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VNegOutputParam>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_NegOutputParams);
        }

        /// <summary>
        /// As in the job-spec copy, the root must be set before the children are cloned, because
        /// they read it from this collection.
        /// </summary>
        public VNegOutputParamCollection(VNegOutputParamCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VNegOutputParam>();
            SetRootElement(iParent.GetRootElement());
            foreach (var c in iRhs.mCollection)
            {
                mCollection.Add(c.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }

        //VOdxElement
        public VNegOutputParamCollection Clone(VOdxElement iParent)
        {
            return new VNegOutputParamCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        public void Add(VNegOutputParam iElementToAdd)
        {
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// A null argument returns false without notifying. OnChanged fires whether or not the
        /// element was in the list.
        /// </summary>
        public bool Remove(VNegOutputParam iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                bool isRemoved = mCollection.Remove(iElementToRemove);
                OnChanged();
                return isRemoved;
            }
            return false;
        }

        /// <summary>
        /// The remover runs over the whole collection in edit mode, and the change event fires even
        /// on an empty list.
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

        public IEnumerator<VNegOutputParam> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        //Index
        public VNegOutputParam this[int iValue]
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

        //List
        public VNegOutputParam Find(Predicate<VNegOutputParam> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }
        public List<VNegOutputParam> FindAll(Predicate<VNegOutputParam> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }
        public bool Contains(VNegOutputParam item)
        {
            return mCollection.Contains(item);
        }
        public int FindIndex(Predicate<VNegOutputParam> predicate)
        {
            return mCollection.FindIndex(predicate);
        }
        public int FindIndex(int startIndex, Predicate<VNegOutputParam> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }
        public int FindIndex(int startIndex, int count, Predicate<VNegOutputParam> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }
        public void ForEach(Action<VNegOutputParam> item)
        {
            mCollection.ForEach(item);
        }
        public int IndexOf(VNegOutputParam item)
        {
            return mCollection.IndexOf(item);
        }
        public int IndexOf(VNegOutputParam item, int index)
        {
            return mCollection.IndexOf(item, index);
        }
        public int IndexOf(VNegOutputParam item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }
        /// <summary>
        /// The item is reparented to this collection before anything else, so an item added here
        /// reports this collection as its physical parent. A null item throws at that call.
        /// </summary>
        public void Insert(int index, VNegOutputParam item)
        {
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
            // The List indexer throws on a bad index; otherwise this behaves exactly like Remove.
            Remove(mCollection[index]);
        }
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection collection = new VOdxElementCollection();
            foreach (VNegOutputParam e in mCollection)
            {
                collection.Add(e);
            }
            return collection;
        }

        //Xpath
        public override string GetXPath(VXPathType type)
        {
            // The index returned by the parent is not used; the fixed element name is appended to
            // the parent's path.
            string path = "";
            string emptyIndex = "";
            path += GetPhysicalParent().GetInternalXPath(this, ref emptyIndex, type);
            return path += "/" + "NEG-OUTPUT-PARAMS";
        }

        /// <summary>
        /// Gives a child its path. The index is either the child's short name, in short-name mode
        /// for qualified elements, or its 1-based position among same-tag items, which the caller
        /// adds to its own step.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string path = "";
            path += GetPhysicalParent().GetInternalXPath(this, ref index, type);
            VQualified shortNameCallerElement = callerElement as VQualified;
            if (shortNameCallerElement != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + shortNameCallerElement.GetShortName() + "'";
            }
            else
            {
                // Counts earlier same-tag items up to the caller; the first matching item gives
                // "1".
                int indexValue = 1;
                foreach (VNegOutputParam element in mCollection)
                {
                    VOdxElement compareElement = element;
                    if (compareElement.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (compareElement == callerElement)
                        {
                            break;
                        }
                        indexValue++;
                    }
                }
                index = indexValue.ToString();
            }
            return path += "/" + GetNameForXPATH(callerElement);
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string name = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            name += "S";
            return name;
        }

        //Visitor
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitNegOutputParamCollection(this);
        }

        //OdxElement
        List<VNegOutputParam> mCollection;

        /// <summary>
        /// The type is checked before the tag, so the wrong element type is rejected for every tag.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VNegOutputParam element = iElement as VNegOutputParam;
            if (element == null)
            {
                return false;
            }

            VOdxTagEnum odxtag = iEnum;
            switch (odxtag)
            {
                case VOdxTagEnum.OT_NegOutputParam:
                    {
                        Add(element);
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }
            return true;
        }

        //IList
        public void CopyTo(VNegOutputParam[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex); return;
        }

        int ICollection<VNegOutputParam>.Count
        {
            get
            {
                return Count();
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }
    }

    /// <summary>
    /// Holds a link to a negative response and resolves it lazily. The resolved response goes into
    /// a model cache shared by threads and is copied into a per-thread slot for GetNegResponse.
    /// </summary>
    [System.Serializable]
    public class VNegResponseLink : VOdxElement
    {
        public VNegResponseLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            // The per-thread slot starts empty on every thread until HasNegResponse or
            // SetNegResponse fills it.
            mpNegResponse = new ThreadLocal<VNegResponse>();
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }
        public VNegResponseLink(VNegResponseLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The clone gets its own per-thread holder, so its resolved response is kept apart
            // from the source's.
            mpNegResponse = new ThreadLocal<VNegResponse>();

            if (iRhs.HasLink())
            {
                // The link is cloned with this element as owner and set through InnerSetLink, so
                // cloning raises no change event. No cache is copied, so the clone resolves its
                // target again.
                ILink link = iRhs.GetLink().CloneLink(this);
                InnerSetLink(link);
            }
        }
        //VOdxElement
        public VNegResponseLink Clone(VOdxElement iParent)
        {
            return new VNegResponseLink(this, iParent);
        }

        /// <summary>
        /// Returns only what was last stored on the calling thread. On a thread that has not yet
        /// called HasNegResponse or SetNegResponse this is null, even if the link resolves.
        /// </summary>
        public VNegResponse GetNegResponse()
        {
            return mpNegResponse.Value;
        }
        /// <summary>
        /// Wraps the inner setter with a change notification and passes on whether the link
        /// accepted the referencable.
        /// </summary>
        public bool SetNegResponse(VNegResponse iNegResponse, VOdxlink.VLinkType linkType)
        {
            bool returnValue = InnerSetNegResponse(iNegResponse, linkType);
            OnChanged();
            return returnValue;
        }
        /// <summary>
        /// The thread-local value is stored even when there is no link. The result is true only
        /// when an ODX link is present and SetReferencable succeeds; every other case returns
        /// false.
        /// </summary>
        private bool InnerSetNegResponse(VNegResponse iNegResponse, VOdxlink.VLinkType linkType)
        {
            // Only the current thread sees this value, and the shared cache is not updated. A
            // later HasNegResponse on this thread overwrites it with the cached result if a cache
            // entry exists.
            mpNegResponse.Value = iNegResponse;
            
            //resolve link
            if (HasLink() && GetLink().IsOdxlink())
            {
                VOdxlink odxLink = GetLink() as VOdxlink;
                if (odxLink != null)
                {
                    return odxLink.SetReferencable(iNegResponse, linkType);
                }
            }
            
            return false;
        }
        /// <summary>
        /// Uses double-checked locking. Threads first read the shared cache without a lock, then
        /// recheck it under the lock, and only the first thread resolves the link. For example, if
        /// thread A resolves and caches the response, thread B finds it on the fast path without
        /// taking the lock. Each path also copies the result into the calling thread's slot.
        /// </summary>
        public bool HasNegResponse()
        {
            VNegResponse negResponse = null;
            if (mpNegResponseCache != null
                && mpNegResponseCache.TryGetResult(out negResponse))
            {
                mpNegResponse.Value = negResponse;
                return negResponse != null;
            }

            lock (this)
            {
                // Rechecks the cache under the lock because another thread may have filled it
                // between the first check and acquiring the lock.
                if (mpNegResponseCache != null
                    && mpNegResponseCache.TryGetResult(out negResponse))
                {
                    mpNegResponse.Value = negResponse;
                    return negResponse != null;
                }
                else
                {
                    // Without an ODX link no cache is created, so every later call goes through
                    // the lock and returns false.
                    if (HasLink() && GetLink().IsOdxlink())
                    {
                        if (GetLink() is VOdxlink odxLink)
                        {
                            negResponse = null;
                            if (odxLink.Resolve())
                            {
                                // If the resolved target is not a negative response, the cast
                                // gives null and the method returns false.
                                negResponse = odxLink.GetReferencable() as VNegResponse;
                            }
                        }

                        // The result is passed to the cache factory whether resolution succeeded
                        // or gave null. Creating the cache under the lock means it is built only
                        // once per resolution.
                        mpNegResponseCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, negResponse);
                    }
                    
                    mpNegResponse.Value = negResponse;
                    return negResponse != null;
                }
            }
        }


        public ILink GetLink()
        {
            return mpLink;
        }
        /// <summary>
        /// Replaces the link and notifies. The old ODX link is taken out of its target's reference
        /// list first.
        /// </summary>
        public void SetLink(ILink iLink)
        {
            InnerSetLink(iLink);
            OnChanged();
        }
        /// <summary>
        /// Removes the old ODX link from its resolved target's references before the field is
        /// replaced. The new link is not registered with any target. The cached resolution and the
        /// thread-local response are left as they are.
        /// </summary>
        private void InnerSetLink(ILink iLink)
        {
            //Remove List member of Referencable
            if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
            {
                IReferencable referencable = GetLink().GetAsOdxlink().GetReferencable();
                referencable.References().Remove(GetLink().GetAsOdxlink());
            }
            mpLink = iLink;
        }
        public bool HasLink()
        {
            return !(mpLink == null);
        }


        //Visitor
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitNegResponseLink(this);
        }

        //OdxElement
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            return false;
        }


        //members
        [NonSerialized]
        protected ThreadLocal<VNegResponse> mpNegResponse;
        /// <summary>
        /// The per-thread slot is not serialized, so it is recreated empty after deserialization;
        /// GetNegResponse returns null there until the link is resolved or set again.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedNegResponseLink(StreamingContext context)
        {
            mpNegResponse = new ThreadLocal<VNegResponse>();
        }
        /// <summary>
        /// Shared resolution result for all threads; it stays null until HasNegResponse resolves an
        /// ODX link.
        /// </summary>
        protected IModelCache<VNegResponse> mpNegResponseCache;
        /// <summary>
        /// Link to the negative response; null means there is nothing to resolve.
        /// </summary>
        protected ILink mpLink;
    }
}
