/*
 * Models vehicle information entries and vehicle info specs as ODX elements held in list-backed
 * collections, plus a small element carrying an optional Ti string and a base member string. Both
 * collections route Add and RemoveAt through Insert and Remove, which raise OnChanged and, while
 * IsInEditMode is true, run ID/ref map visitors against the root element. Parsing feeds children
 * in through HandleTag, which accepts only the matching tag and element type. XPath strings are
 * built bottom-up: each level calls its physical parent's GetInternalXPath first, then appends its
 * own segment and sets the shared index. Copy constructors clone every child with the new object
 * as parent.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{   // class VVehicleInformationCollection
    //---------------------------
    [Serializable]
    public class VVehicleInformationCollection : VOdxElement, IOdxElementCollection, IList<VVehicleInformation>
    // no clear requirement yet to make such a collection publicly observable
    {
        /// <summary>
        /// Backing list that every public member reads or writes through; only the two constructors
        /// assign it, each with a new empty list.
        /// </summary>
        private List<VVehicleInformation> mCollection = null;
        public VVehicleInformationCollection(VOdxElement iParent) : base(iParent)
        {
            mCollection = new List<VVehicleInformation>();
            // The root is taken from the parent at construction, so the parent must already have
            // its own root set.
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_VehicleInformations);
        }
        public VVehicleInformationCollection(VVehicleInformationCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            mCollection = new List<VVehicleInformation>();
            SetRootElement(iParent.GetRootElement());
            //.
            foreach(VVehicleInformation element in iRhs.mCollection)
            {
                // Each child is cloned with this new collection passed as its parent, rather than
                // the source's references being added to the copy.
                mCollection.Add(element.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }
        public VVehicleInformationCollection Clone(VOdxElement iParent)
        {
            return new VVehicleInformationCollection(this, iParent);
        }

        //-------------- IOdxElementContainer ------------------------
        public int Count()
        {
            return mCollection.Count;
        }
        //------------------- 
        public void Add(VVehicleInformation iElementToAdd)
        {
            // Appending goes through Insert at index Count(), so parent assignment, edit-mode ID
            // registration and OnChanged all happen in one place.
            Insert(Count(), iElementToAdd);
        }
        // no register method needed, because no event handlers and observers
        public bool Remove(VVehicleInformation iElementToRemove)
        {
            // A null argument returns false with no notification; any other argument raises
            // OnChanged whether or not the element was in the list.
            if(iElementToRemove != null)
            {
                if(IsInEditMode == true)
                {
                    // In edit mode the element is visited by an IdRefMapRemover bound to the root
                    // while it is still in the list, before the actual removal.
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                bool lIsRemoved = mCollection.Remove(iElementToRemove);
                OnChanged();
                return lIsRemoved;
            }
            return false;
        }
        public void Clear()
        {
            if(IsInEditMode == true)
            {
                // Here the collection itself accepts the visitor, so the visit starts at this node
                // rather than at each child, and it runs before the list is emptied.
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
            OnChanged();
        }
        //.
        public IEnumerator<VVehicleInformation> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }
        //----------- IList -----------------------
        public VVehicleInformation this[int iValue]
        {
            get
            {
                return mCollection[iValue];
            }
            set
            {
                // The setter writes straight into the list: unlike Insert it does not set the
                // physical parent, run the edit-mode visitors or raise OnChanged.
                mCollection[iValue] = value;
            }
        }
        
        public VVehicleInformation Find(Predicate<VVehicleInformation> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }
        public List<VVehicleInformation> FindAll(Predicate<VVehicleInformation> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }
        public bool Contains(VVehicleInformation item)
        {
            return mCollection.Contains(item);
        }
        public int FindIndex(Predicate<VVehicleInformation> predicate)
        {
            return mCollection.FindIndex(predicate);
        }
        public int FindIndex(int startIndex, Predicate<VVehicleInformation> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }
        public int FindIndex(int startIndex, int count, Predicate<VVehicleInformation> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }
        public void ForEach(Action<VVehicleInformation> item)
        {
            mCollection.ForEach(item);
        }
        public int IndexOf(VVehicleInformation item)
        {
            return mCollection.IndexOf(item);
        }
        public int IndexOf(VVehicleInformation item, int index)
        {
            return mCollection.IndexOf(item, index);
        }
        public int IndexOf(VVehicleInformation item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }
        //----.
        public void Insert(int index, VVehicleInformation item)
        {
            // The child's physical parent becomes this collection, so path building that walks
            // physical parents reaches it; a null item fails here before anything is registered or
            // inserted.
            item.SetPhysicalParent(this);
            if(IsInEditMode == true)
            {
                // Parent assignment and registration both run before the list insert, so they have
                // already happened if Insert then throws for an index outside 0..Count.
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);
            OnChanged();
        }
        //----.
        public void RemoveAt(int index)
        {
            // The index lookup throws for an out-of-range index; the found element is then removed
            // by value, so if it sits at several positions the first occurrence goes, not
            // necessarily the one at index.
            Remove(mCollection[index]);
        }
        //----- VOdxElementContainer -----------------------
        //- maps OdxElementCollection onto                 -
        //- System.Collections.Generic.List<VVehicleInformation>  -
        //--------------------------------------------------
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // A new VOdxElementCollection is built on every call and filled with the same element
            // references in list order; later adds or removes here do not change it.
            VOdxElementCollection lCollection = new VOdxElementCollection();

            foreach(VVehicleInformation element in mCollection)
            {
                lCollection.Add(element);
            }

            return lCollection;
        }

        public override string GetXPath(VXPathType type)
        {
            string result = "";
            string lIndex = "";
            // The parent is asked for its internal path with this collection as caller; the index
            // it writes is discarded and the fixed segment is appended.
            result += GetPhysicalParent().GetInternalXPath(this, ref lIndex, type);
            return result += "/VEHICLE-INFORMATIONS";
        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string result = "";
            // The parent prefix is built first because that call also writes index; assigning
            // index afterwards makes this level's value the one the caller receives.
            result += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified qualifiedElement = callerElement as VQualified;
            if (qualifiedElement != null && type == VXPathType.ShortName)
            {
                // For ShortName paths with a qualified caller, the index becomes a short-name
                // predicate, e.g. SHORT-NAME='ABC' for a child named ABC.
                index = "SHORT-NAME='" + qualifiedElement.GetShortName() + "'";
            }
            else
            {
                // Otherwise the index is the 1-based position among elements with the caller's XML
                // tag: for tags [X, Y, X] and the caller in the third slot, only the first X is
                // counted, giving 2. A caller not in the list gets one more than the number of
                // same-tagged elements.
                int lDataPos = 1; // begins with 1
                foreach (VOdxElement element in mCollection)
                {
                    if (element.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (element == callerElement)
                        {
                            break;
                        }
                        lDataPos++;
                    }
                }
                index = lDataPos.ToString();
            }

            // The returned path ends at the collection segment; the caller's own position travels
            // back separately through index.
            return result += "/" + GetNameForXPATH(callerElement);
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // The segment is the caller's ODX tag name with S appended, so a tag mapped to NAME
            // yields NAMES.
            string lNameForXpath = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            lNameForXpath += "S";

            return lNameForXpath;
        }


        // VOdxElement implementation
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitVehicleInformationCollection(this);
        }

        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VVehicleInformation lVehicleInformation = iElement as VVehicleInformation;
            // Elements of another type are refused with false before the tag is even checked.
            if(lVehicleInformation == null)
            {
                return false;
            }
            VOdxTagEnum lEnum = iEnum;
            switch(lEnum)
            {
                case VOdxTagEnum.OT_VehicleInformation:
                    // Goes through Add, so a parsed child gets this collection as physical parent
                    // and is registered when in edit mode.
                    Add(lVehicleInformation);
                    break;
                default:
                    return false;
            }

            return true;

        }

        public void CopyTo(VVehicleInformation[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Explicit interface property forwarding to the Count() method, which the public API
        /// exposes as a method rather than a property.
        /// </summary>
        int ICollection<VVehicleInformation>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

    }


    // class VVehicleInfoSpec
    //-----------------------
    [Serializable]
    public class VVehicleInfoSpec : VOdxCategory
    {
        /// <summary>
        /// Both child collections are created in each constructor with this spec as their parent.
        /// </summary>
        protected VInfoComponentCollection mInfoComponentCollection;
        protected VVehicleInformationCollection mVehicleInformationCollection;
        //---------------
        // Constructors
        //---------------
        public VVehicleInfoSpec(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            // Root must be set before the collections are built, because the
            // VVehicleInformationCollection constructor reads this spec's root through
            // GetRootElement.
            SetRootElement(iOdxElement.GetRootElement());
            mInfoComponentCollection = new VInfoComponentCollection(this); // circular
            mVehicleInformationCollection = new VVehicleInformationCollection(this);
        }
        public VVehicleInfoSpec(VVehicleInfoSpec iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            mInfoComponentCollection = new VInfoComponentCollection(iRhs.InfoComponentCollection(), this);
            // Both collections are deep-copied through their copy constructors with this spec as
            // the new parent.
            mVehicleInformationCollection = new VVehicleInformationCollection(iRhs.VehicleInformationCollection(), this);
        }
        //----------- clone operation ----------------------
        public VVehicleInfoSpec Clone(VOdxElement iParent)
        {
            return new VVehicleInfoSpec(this, iParent);
        }

        //----------i/implem. VOdxCategory------------------
        public override VOdxCategory CloneOdxCategory(VOdxElement iParent)
        {
            return Clone(iParent);
        }
        //---------------
        // Public Methods
        //---------------
        public VInfoComponentCollection InfoComponentCollection()
        {
            return mInfoComponentCollection;
        }
        public bool HasInfoComponentCollection()
        {
            // True only when at least one info component exists, not merely when the collection
            // object is there.
            return (mInfoComponentCollection.Count() > 0);
        }
        //-----------------
        public VVehicleInformationCollection VehicleInformationCollection()
        {
            return mVehicleInformationCollection;
        }
        //---------------
        // Visitor
        //--------------
        public override void Accept(VOdxCategoryVisitor visitor)
        {
            visitor.VisitVehicleInfoSpec(this);
        }

        // impl.i. VOdxElement
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitVehicleInfoSpec(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // Only the base category's tags are handled; child elements of the two collections are
            // not routed here.
            if(base.HandleTag(iTagEnum, iElement))  // VOdxCategory
            {
                return true;
            }
            return false;
        }

        // must be overridden, because derived classes have no all-aggregations
        // implements information hiding
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string result = "";
            result += GetPhysicalParent().GetInternalXPath(this, ref index, type);
            // The spec is addressed by short name regardless of the path type: parent path P, XML
            // tag T and short name S give P/T[SHORT-NAME='S'].
            result += "/" + GetXmlTag();
            result += "[SHORT-NAME='";
            result += GetShortName();
            result += "']";
            // Index is cleared because the short-name predicate already pins this element, so no
            // positional index left by the parent chain reaches the caller.
            index = "";

            return result;
        }
    }

    [Serializable]
    public class VVehicleInfoSpecCollection : VOdxElement, IOdxElementCollection, IList<VVehicleInfoSpec>
    {
        /// <summary>
        /// Backing list mirroring VVehicleInformationCollection; the members below behave the same
        /// unless noted.
        /// </summary>
        private List<VVehicleInfoSpec> mCollection = null;
        //..............constructors...........
        public VVehicleInfoSpecCollection(VOdxElement iParent) : base(iParent)
        {
            mCollection = new List<VVehicleInfoSpec>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_VehicleInfoSpecCollection);
        }
        public VVehicleInfoSpecCollection(VVehicleInfoSpecCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            mCollection = new List<VVehicleInfoSpec>();
            SetRootElement(iParent.GetRootElement());
            //.
            foreach(VVehicleInfoSpec element in iRhs.mCollection)
            {
                mCollection.Add(element.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }
        //----------- clone operation ----------------------
        public VVehicleInfoSpecCollection Clone(VOdxElement iParent)
        {
            return new VVehicleInfoSpecCollection(this, iParent);
        }

        //-------------- IOdxElementCollection ------------------------
        public int Count()
        {
            return mCollection.Count;
        }
        //------------------- 
        public void Add(VVehicleInfoSpec iElementToAdd)
        {
            Insert(Count(), iElementToAdd);
        }
        // no register method needed, because no event handlers and observers
        public bool Remove(VVehicleInfoSpec iElementToRemove)
        {
            // Same contract as the other collection: null gives false silently, any other argument
            // raises OnChanged whether or not it was found.
            if(iElementToRemove != null)
            {
                if(IsInEditMode == true)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                bool result = mCollection.Remove(iElementToRemove);
                OnChanged();
                return result;
            }
            return false;
        }
        public void Clear()
        {
            if(IsInEditMode == true)
            {
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
            OnChanged();
        }
        //.
        public IEnumerator<VVehicleInfoSpec> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }
        //----------- IList -----------------------
        public VVehicleInfoSpec this[int iValue]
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
        public VVehicleInfoSpec Find(Predicate<VVehicleInfoSpec> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }
        public List<VVehicleInfoSpec> FindAll(Predicate<VVehicleInfoSpec> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }
        public bool Contains(VVehicleInfoSpec item)
        {
            return mCollection.Contains(item);
        }
        public int FindIndex(Predicate<VVehicleInfoSpec> predicate)
        {
            return mCollection.FindIndex(predicate);
        }
        public int FindIndex(int startIndex, Predicate<VVehicleInfoSpec> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }
        public int FindIndex(int startIndex, int count, Predicate<VVehicleInfoSpec> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }
        public void ForEach(Action<VVehicleInfoSpec> item)
        {
            mCollection.ForEach(item);
        }
        public int IndexOf(VVehicleInfoSpec item)
        {
            return mCollection.IndexOf(item);
        }
        public int IndexOf(VVehicleInfoSpec item, int index)
        {
            return mCollection.IndexOf(item, index);
        }
        public int IndexOf(VVehicleInfoSpec item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }
        //----.
        public void Insert(int index, VVehicleInfoSpec item)
        {
            // Unlike VVehicleInformationCollection.Insert, no SetPhysicalParent call is made, so
            // insertion leaves the item's physical parent as it was.
            if(IsInEditMode == true)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);
            OnChanged();
        }
        //----.
        public void RemoveAt(int index)
        {
            Remove(mCollection[index]);
        }
        //----- IOdxElementCollection -----------------------
        //- maps OdxElementCollection onto                 -
        //- System.Collections.Generic.List<VVehicleInfoSpec>  -
        //--------------------------------------------------
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection lCollection = new VOdxElementCollection();

            foreach(VVehicleInfoSpec element in mCollection)
            {
                lCollection.Add(element);
            }

            return lCollection;
        }

        public override string GetXPath(VXPathType type)
        {
            string result = "";
            string index = "";
            result += GetPhysicalParent().GetInternalXPath(this, ref index, type);
            // Fixed segment for this collection; the index produced by the parent chain is
            // dropped.
            return result += "/VEHICLE-INFO-SPECS";
        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string result = "";
            result += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified qualifiedElement = callerElement as VQualified;
            if (qualifiedElement != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + qualifiedElement.GetShortName() + "'";
            }
            else
            {
                int lDataPos = 1; // begins with 1
                foreach (VOdxElement element in mCollection)
                {
                    // Same 1-based count among elements sharing the caller's XML tag as in the
                    // other collection's GetInternalXPath.
                    if (element.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (element == callerElement)
                        {
                            break;
                        }
                        lDataPos++;
                    }
                }
                index = lDataPos.ToString();
            }

            return result += "/" + GetNameForXPATH(callerElement);
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string lNameForXpath = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            lNameForXpath += "S";

            return lNameForXpath;
        }

        // VOdxElement implementation
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitVehicleInfoSpecCollection(this);
        }

        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            // Accepts only a VVehicleInfoSpec under the OT_VehicleInfoSpec tag; anything else
            // returns false and nothing is added.
            VVehicleInfoSpec lVehicleInfoSpec = iElement as VVehicleInfoSpec;
            if(lVehicleInfoSpec == null)
            {
                return false;
            }
            VOdxTagEnum lEnum = iEnum;
            switch(lEnum)
            {
                case VOdxTagEnum.OT_VehicleInfoSpec:
                    Add(lVehicleInfoSpec);
                    break;
                default:
                    return false;
            }

            return true;
        }

        public void CopyTo(VVehicleInfoSpec[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        int ICollection<VVehicleInfoSpec>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }
    }


    // class VVt
    //------------------------------
    [Serializable]
    public class VVt : VOdxElement
    {
        /// <summary>
        /// Presence flag kept apart from mTi, so ResetTi can mark Ti absent while GetTi still
        /// returns the last string set.
        /// </summary>
        protected bool mHasTi;
        protected string mTi;
        /// <summary>
        /// Starts as an empty string in the first constructor, whereas mTi starts as null.
        /// </summary>
        protected string mBaseMember;
        //---------------
        // Constructors
        //--------------
        public VVt(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            //.initial boolean flag settigs
            mHasTi = false;
            //.
            mBaseMember = "";
        }
        public VVt(VVt iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            mBaseMember = iRhs.GetBaseMember();
            mHasTi = iRhs.HasTi();
            mTi = iRhs.GetTi();
        }
        //----------- clone operation ----------------------
        public VVt Clone(VOdxElement iParent)
        {
            return new VVt(this, iParent);
        }
        //---------------
        // Public Methods
        //---------------
        // Ti
        //-----
        public string GetTi()
        {
            return mTi;
        }
        public void SetTi(string iTi)
        {
            // A null value clears the presence flag; any other value, including an empty string,
            // sets it.
            mHasTi = !(iTi == null);
            mTi = iTi;
            OnChanged();
        }
        public bool HasTi()
        {
            return mHasTi;
        }
        public void ResetTi()
        {
            // Only the flag changes; mTi keeps its old value.
            mHasTi = false;
            OnChanged();
        }
        //------------
        // BaseMember
        //------------
        public string GetBaseMember()
        {
            return mBaseMember;
        }
        public void SetBaseMember(string iBaseMember)
        {
            // The stored value is the result of ToValidXmlString, so GetBaseMember may return
            // something other than what was passed in.
            mBaseMember = XmlTextExtentions.ToValidXmlString(iBaseMember);
            OnChanged();
        }
        //---------------
        // Visitor
        //----------------
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitVt(this);
        }

        //   VOdxElementHandler interface
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // No child elements are accepted by this element.
            return false;
        }

        public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            VOdxTagEnum lTagEnum = iTagEnum;
            switch(lTagEnum)
            {
                // Only the base member is read from string content; Ti is not set by this handler.
                case VOdxTagEnum.OT_BaseMember:
                    SetBaseMember(iValue);
                    break;
                default:
                    return false;
            }
            return true;

        }
    }
}
