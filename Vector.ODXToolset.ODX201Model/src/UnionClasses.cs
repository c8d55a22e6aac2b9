/*
 * Holds ODX model classes: typed list wrappers for related documents, requests and responses, a
 * request element, a link that finds a request, a reserved parameter, and a base visitor for
 * responses. While a document is read, each element gets HandleTag, HandleUInt or HandleString
 * calls and routes them to its setters, or to Add for the collections. Add goes through Insert,
 * which sets the item's physical parent and, in edit mode, registers it in the root's ID and
 * reference maps before it joins the list. Removal and setters undo that registration first, and
 * every change raises OnChanged. Copy constructors deep-clone child elements with the new object
 * as their parent. XPath strings are built recursively: each element asks its physical parent for
 * the path above it, and the parent returns an index selector through a ref parameter.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// A list of related-doc elements that is also an ODX element in the tree. Changes go through
    /// Insert and Remove so that parent links, edit-mode ID-map entries and change notifications
    /// stay in step with the list content.
    /// </summary>
    [System.Serializable]
    public class VRelatedDocCollection
        : VOdxElement
        , IOdxElementCollection
        , IList<VRelatedDoc>
    {
        /// <summary>
        /// The backing list keeps document order, and that order decides the positional XPath index
        /// computed in GetInternalXPath.
        /// </summary>
        private List<VRelatedDoc> mCollection;

        /// <summary>
        /// Starts empty and takes its root element from iParent, so a null parent fails at
        /// GetRootElement.
        /// </summary>
        public VRelatedDocCollection(VOdxElement iParent)
            : base(iParent)
        {
            this.mCollection = new List<VRelatedDoc>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_RelatedDocs);
        }

        /// <summary>
        /// Deep copy. Each item is cloned with this collection as its new parent and added straight
        /// to the backing list, bypassing Insert, so no ID-map registration or OnChanged happens
        /// while copying. The root comes from iParent, not from iRhs, so the copy belongs to the
        /// new parent's tree.
        /// </summary>
        public VRelatedDocCollection(VRelatedDocCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            this.mCollection = new List<VRelatedDoc>();
            this.SetRootElement(iParent.GetRootElement());
            foreach(var item in iRhs.mCollection)
            {
                this.mCollection.Add(item.Clone(this));
            }
            this.SetRootElement(iParent.GetRootElement());
        }
        
        /// <summary>
        /// Returns a deep copy owned by iParent; the source collection is only read.
        /// </summary>
        public VRelatedDocCollection Clone(VOdxElement iParent)
        {
            return new VRelatedDocCollection
            (
                this,
                iParent
            );
        }
        /// <summary>
        /// This is a method rather than a property; the explicit ICollection&lt;T&gt;.Count further
        /// down delegates here.
        /// </summary>
        public int Count()
        {
            return this.mCollection.Count;
        }
        /// <summary>
        /// Appending is an Insert at the current count, so it gets the same parent, ID-map and
        /// notification handling as an insert at any position.
        /// </summary>
        public void Add(VRelatedDoc iElementToAdd)
        {
            this.Insert(this.Count(), iElementToAdd);
        }
        /// <summary>
        /// A null argument returns false with no side effects. Otherwise, in edit mode, an
        /// IdRefMapRemover visits the element before it leaves the list. The remover runs and
        /// OnChanged fires even when the element was not in the list; the result is then false.
        /// </summary>
        public bool Remove(VRelatedDoc iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (this.IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }

                bool removed = this.mCollection.Remove(iElementToRemove);

                this.OnChanged();

                return removed;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// In edit mode the remover visits this collection as a whole before the list is emptied.
        /// OnChanged fires even if the list was already empty.
        /// </summary>
        public void Clear()
        {
            if (this.IsInEditMode)
            {
                this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }
            this.mCollection.Clear();
            this.OnChanged();
        }

        /// <summary>
        /// The List&lt;T&gt; struct enumerator is boxed to the interface. As with List&lt;T&gt;,
        /// changing the collection during enumeration invalidates it.
        /// </summary>
        public IEnumerator<VRelatedDoc> GetEnumerator()
        {
            return (IEnumerator<VRelatedDoc>)this.mCollection.GetEnumerator();
        }
        
        /// <summary>
        /// The setter writes the slot directly. Unlike Insert, it sets no physical parent, touches
        /// no ID map and raises no OnChanged. An index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        new public VRelatedDoc this[int iValue]
        {
            get 
            {
                return this.mCollection[iValue];
            }
            set 
            { 
                this.mCollection[iValue] = value; 
            }
        }

        /// <summary>
        /// Returns null when no item matches. FindAll below returns a new list, so changing that
        /// list does not change this collection.
        /// </summary>
        public VRelatedDoc Find(System.Predicate<VRelatedDoc> iPredicate)
        {
            return this.mCollection.Find(iPredicate);
        }

        public List<VRelatedDoc> FindAll(System.Predicate<VRelatedDoc> iPredicate)
        {
            return this.mCollection.FindAll(iPredicate);
        }

        public bool Contains(VRelatedDoc item)
        {
            return mCollection.Contains(item);
        }

        /// <summary>
        /// Pass-throughs to List&lt;T&gt;: they return -1 when nothing matches and throw when
        /// startIndex or count falls outside the list.
        /// </summary>
        public int FindIndex(System.Predicate<VRelatedDoc> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, System.Predicate<VRelatedDoc> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, System.Predicate<VRelatedDoc> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        /// <summary>
        /// The action runs over the backing list itself, so it must not add or remove items of this
        /// collection while running.
        /// </summary>
        public void ForEach(System.Action<VRelatedDoc> item)
        {
            mCollection.ForEach(item);
        }

        /// <summary>
        /// Matching uses the item type's default equality; the overloads limit the search to a
        /// start index and count as List&lt;T&gt;.IndexOf does.
        /// </summary>
        public int IndexOf(VRelatedDoc item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VRelatedDoc item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VRelatedDoc item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// The physical parent is set first, so the item already points at this collection when the
        /// edit-mode ID-map adder and link resolver run. Only then does it join the list and
        /// OnChanged fire. A null item fails at the first call before anything changes. An index
        /// outside 0..Count throws from List.Insert after the parent and ID maps were already
        /// updated.
        /// </summary>
        public void Insert(int index, VRelatedDoc item)
        {
            item.SetPhysicalParent(this);
            if (this.IsInEditMode)
            {
                this.InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);
            OnChanged();
        }

        /// <summary>
        /// The item is looked up by position, which throws for a bad index, and then removed
        /// through Remove for the same ID-map cleanup and notification. If the same element occurs
        /// twice, Remove takes the first occurrence, which need not be the one at index.
        /// </summary>
        public void RemoveAt(int index)
        {
            this.Remove(this.mCollection[index]);
        }

        /// <summary>
        /// Builds a fresh untyped collection holding the same item references. Later additions to
        /// or removals from this collection are not reflected in it.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection lCollection = new VOdxElementCollection();

            foreach(VRelatedDoc lItem in this.mCollection)
            {
                lCollection.Add(lItem);
            }
            
            return lCollection;
        }

        /// <summary>
        /// Asks the physical parent for the path down to this collection. The parent also writes
        /// this collection's selector into index, which is not used here. The fixed segment for
        /// this collection element is then appended.
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string XPath = "";
            string index = "";
            
            XPath += this.GetPhysicalParent().GetInternalXPath(this,ref index, type);

            return XPath + "/RELATED-DOCS";
        }

        /// <summary>
        /// Called by an item that builds its own path. The parent's path is computed first because
        /// that call also writes into index. Index is then overwritten with the caller's own
        /// selector, so the caller receives its position and not this collection's.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string XPath = "";
            XPath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

            // In ShortName mode a VQualified caller is selected by its short name, whatever its
            // position; any other caller or mode falls through to the 1-based positional count.
            if(callerElement is VQualified && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + ((VQualified)callerElement).GetShortName() + "'";
            }
            else
            {
                // Example: the items have tags A, B, A and the caller is the second A. The first A
                // raises i to 2, B is skipped, and the caller matches and stops the loop, giving
                // index "2". If the caller is not in the list, i ends one past the number of items
                // sharing its tag.
                int i = 1;
                
                foreach(VRelatedDoc elm in this.mCollection)
                {
                    VOdxElement ele = (VOdxElement)elm;
                    if(ele.GetXmlTag().Equals(callerElement.GetXmlTag()))
                    {
                        if(ele == callerElement) // ref comperation!
                            break;
                        i ++;
                    }
                }
                index = i.ToString();
            }

            // The appended segment is derived from the caller's tag, not from this collection's.
            // The selector travels back only through the ref parameter and is not part of the
            // returned string.
            return XPath + "/" + GetNameForXPATH(callerElement);
        }
        
        /// <summary>
        /// The segment name is the mapped text of the caller's ODX tag with a trailing "S".
        /// </summary>
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string XPath = "";

            XPath += VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            XPath += "S";

            return XPath;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitRelatedDocCollection(this);
        }
        
        /// <summary>
        /// Used while reading. The element must be a VRelatedDoc and the tag OT_RelatedDoc;
        /// otherwise false is returned and nothing is added. Accepted elements go through Add, so
        /// they keep reading order and get full registration.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VRelatedDoc lElement = iElement as VRelatedDoc;
            
            if (lElement == null)
                return false;

            switch (iEnum)
            {
                case VOdxTagEnum.OT_RelatedDoc:
                    this.Add(lElement);
                    break;
                default:
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Copies in list order starting at arrayIndex, and throws as List&lt;T&gt;.CopyTo does for
        /// a null or too-small array.
        /// </summary>
        public void CopyTo(VRelatedDoc[] array, int arrayIndex)
        {
            this.mCollection.CopyTo(array, arrayIndex);
        }
        int ICollection<VRelatedDoc>.Count 
        { 
            get 
            { 
                return this.Count();
            }
        }
        /// <summary>
        /// The collection always reports itself writable, so generic ICollection&lt;T&gt; callers
        /// may add and remove through it.
        /// </summary>
        public bool IsReadOnly 
        { 
            get 
            { 
                return false;
            }
        }

        /// <summary>
        /// Non-generic enumerator for IEnumerable, with the same boxing as the generic one.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return (IEnumerator)this.mCollection.GetEnumerator();
        }
    }

    /// <summary>
    /// A named request element that ODX links can target. It holds optional admin data, a parameter
    /// list, a list of incoming links, an optional OID attribute and an ID. Setters raise
    /// OnChanged, and an ID change is also reported to the shared referencable helper.
    /// </summary>
    [System.Serializable]
    public class VRequest
        : VQualified
        , IReferencable
    {
        #region MemberVariables

        protected VAdminData mAdminData;
        /// <summary>
        /// Links that point at this request; VRequestLink removes its old link from here when it is
        /// given a new one.
        /// </summary>
        protected VOdxlinkCollection mReferences;
        protected VParamCollection mParamCollection;
        /// <summary>
        /// Presence flag for the OID, kept apart from mOid so that ResetOid can mark the attribute
        /// absent without clearing the string.
        /// </summary>
        protected bool mHasOid;
        protected string mOid;
        protected string mId;

        #endregion

        #region Constructor

        /// <summary>
        /// A new request starts with empty reference and parameter collections, no admin data and
        /// no OID; mId stays null until SetId is called.
        /// </summary>
        public VRequest(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
            this.mReferences = new VOdxlinkCollection(this);
            this.mParamCollection = new VParamCollection(this);
            this.mHasOid = false;
        }


        //Copy constructor
        public VRequest(VRequest iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // Parameters are deep-copied with this request as their new parent.
            this.mParamCollection = new VParamCollection(iRhs.ParamCollection(), this);
            // The ID is copied as is, so the source and the copy carry the same ID string.
            this.mId = iRhs.GetId();
            // The copy starts with no references: links that pointed at the source are not carried
            // over.
            this.mReferences = new VOdxlinkCollection(this);
            this.mHasOid = iRhs.HasOid();
            this.mOid = iRhs.GetOid();
            // Admin data is cloned only when present; otherwise mAdminData stays null.
            if (iRhs.HasAdminData())
            {
                VAdminData lTmpAdminData = iRhs.GetAdminData().Clone(this);
                this.mAdminData = lTmpAdminData;
            }
        }

        public VRequest Clone(VOdxElement iParent)
        {
            return new VRequest(this, iParent);
        }

        #endregion

        #region MemberFunctions

        #region ADMIN-DATA

        public VAdminData GetAdminData()
        {
            return this.mAdminData;
        }
        /// <summary>
        /// In edit mode the old admin data leaves the ID maps before the field changes, and the new
        /// one is registered after OnChanged. Passing null clears the admin data, and only the
        /// removal step runs.
        /// </summary>
        public void SetAdminData(VAdminData iAdminData)
        {
            if (this.mAdminData != null && this.IsInEditMode)
            {
                this.mAdminData.Accept(new IdRefMapRemover(this.GetRootElement()));
            }
            this.mAdminData = iAdminData;
            this.OnChanged();
            if (iAdminData != null && this.IsInEditMode)
            {
                this.InvokeIdRefMapAdderAndLinkResolver(iAdminData);
            }
        }

        /*** ONLY TO BE USED BY ODXTOOLSET, NOT BY API CUSTOMERS ***/
        public bool HasAdminData()
        {
            return (this.mAdminData != null);
        }
        #endregion

        #region REFERENCES
        /// <summary>
        /// Returns the live collection, not a copy.
        /// </summary>
        public VOdxlinkCollection References()
        {
            return this.mReferences;
        }
        #endregion

        #region PARAMS
        /// <summary>
        /// The live parameter collection; parameters are added and removed through it.
        /// </summary>
        public VParamCollection ParamCollection()
        {
            return this.mParamCollection;
        }
        #endregion

        #region OID

        /*****  Attribute 'OID'  *****/
        public string GetOid()
        {
            return this.mOid;
        }
 
        public void SetOid(string iOid)
        {
            // The presence flag follows the argument, so SetOid(null) marks the OID absent.
            this.mHasOid = (iOid != null);
            this.mOid = iOid;
            OnChanged();
        }
        /*** ONLY TO BE USED BY ODXTOOLSET, NOT BY API CUSTOMERS ***/
        public bool HasOid()
        {
            return this.mHasOid;
        }
        /*** ONLY TO BE USED BY ODXTOOLSET, NOT BY API CUSTOMERS ***/
        public void ResetOid()
        {
            // Only the flag is cleared. mOid keeps its string, so GetOid still returns it
            // afterwards, and HasOid is the check for presence.
            this.mHasOid = false;
            OnChanged();
        }
        #endregion

        #region ID
        public string GetId()
        {
            return this.mId;
        }


        public void SetId(string iId)
        {
            // The old ID is captured before the overwrite so that IdHasChanged gets it along with
            // this request, which already carries the new ID. OnChanged fires before the helper is
            // told.
            string lOldId = this.mId;
            this.mId = iId;
            this.OnChanged();
            VReferencableImplemenation.IdHasChanged(this, lOldId);
        }
        #endregion

        #region Visitor
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitRequest(this);
        }
        #endregion

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // The base class gets the tag first. Only OT_AdminData is handled here, and an element
            // of the wrong type under that tag yields false.
            if (base.HandleTag(iTagEnum, iElement) == true)
                return true;

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_AdminData:
                    {
                        VAdminData lElement = iElement as VAdminData;
                        if (lElement == null)
                            return false;

                        this.SetAdminData(lElement);
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }
        #endregion

        #region IReferencable Members

        /// <summary>
        /// For IReferencable the model element is the request itself.
        /// </summary>
        public VOdxElement GetOdxElement()
        {
            return this;
        }

        /// <summary>
        /// The bookkeeping for links that target this request is done by the shared helper;
        /// DeRegister below mirrors it.
        /// </summary>
        public void Register(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
        }

        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }
        #endregion
    }
    /// <summary>
    /// The same list wrapper as the related-doc collection, but for requests: tag OT_Requests, path
    /// segment "/REQUESTS", and only OT_Request children are accepted while reading.
    /// </summary>
    [System.Serializable]
    public class VRequestCollection
        : VOdxElement
        , IOdxElementCollection
        , IList<VRequest>
    {
        private List<VRequest> mCollection;

        public VRequestCollection(VOdxElement iParent)
            : base(iParent)
        {
            this.mCollection = new List<VRequest>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_Requests);
        }

        /// <summary>
        /// Deep copy as in the related-doc collection: each request is cloned through the copy
        /// constructor with this collection as parent, without Insert, ID maps or OnChanged.
        /// </summary>
        public VRequestCollection(VRequestCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            this.mCollection = new List<VRequest>();
            this.SetRootElement(iParent.GetRootElement());
            foreach(var item in iRhs.mCollection)
            {
                this.mCollection.Add(item.Clone(this));
            }
            this.SetRootElement(iParent.GetRootElement());
        }
        
        public VRequestCollection Clone(VOdxElement iParent)
        {
            return new VRequestCollection
            (
                this,
                iParent
            );
        }
        public int Count()
        {
            return this.mCollection.Count;
        }
        public void Add(VRequest iElementToAdd)
        {
            this.Insert(this.Count(), iElementToAdd);
        }
        /// <summary>
        /// As with related docs, in edit mode the remover runs before list removal, and OnChanged
        /// fires even when the request was not in the list.
        /// </summary>
        public bool Remove(VRequest iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (this.IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }

                bool removed = this.mCollection.Remove(iElementToRemove);

                this.OnChanged();

                return removed;
            }
            else
            {
                return false;
            }
        }
        public void Clear()
        {
            if (this.IsInEditMode)
            {
                this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }
            this.mCollection.Clear();
            this.OnChanged();
        }

        public IEnumerator<VRequest> GetEnumerator()
        {
            return (IEnumerator<VRequest>)this.mCollection.GetEnumerator();
        }
        
        /// <summary>
        /// The setter bypasses Insert: no parent link, ID-map entry or OnChanged for the new
        /// request.
        /// </summary>
        new public VRequest this[int iValue]
        {
            get 
            {
                return this.mCollection[iValue];
            }
            set 
            { 
                this.mCollection[iValue] = value; 
            }
        }

        public VRequest Find(System.Predicate<VRequest> iPredicate)
        {
            return this.mCollection.Find(iPredicate);
        }

        public List<VRequest> FindAll(System.Predicate<VRequest> iPredicate)
        {
            return this.mCollection.FindAll(iPredicate);
        }

        public bool Contains(VRequest item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(System.Predicate<VRequest> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, System.Predicate<VRequest> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, System.Predicate<VRequest> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(System.Action<VRequest> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VRequest item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VRequest item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VRequest item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// Parent first, then the edit-mode ID-map adder and link resolver, then the list insert
        /// and OnChanged. This order lets the resolver see the request already attached.
        /// </summary>
        public void Insert(int index, VRequest item)
        {
            item.SetPhysicalParent(this);
            if (this.IsInEditMode)
            {
                this.InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);
            OnChanged();
        }

        public void RemoveAt(int index)
        {
            this.Remove(this.mCollection[index]);
        }

        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection lCollection = new VOdxElementCollection();

            foreach(VRequest lItem in this.mCollection)
            {
                lCollection.Add(lItem);
            }
            
            return lCollection;
        }

        public override string GetXPath(VXPathType type)
        {
            string XPath = "";
            string index = "";
            
            XPath += this.GetPhysicalParent().GetInternalXPath(this,ref index, type);

            return XPath + "/REQUESTS";
        }

        /// <summary>
        /// The parent path is computed before index is set, so the caller receives its own
        /// selector: a short name in ShortName mode, otherwise its 1-based position among requests
        /// with the same XML tag.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string XPath = "";
            XPath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

            if(callerElement is VQualified && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + ((VQualified)callerElement).GetShortName() + "'";
            }
            else
            {
                int i = 1;
                
                foreach(VRequest elm in this.mCollection)
                {
                    VOdxElement ele = (VOdxElement)elm;
                    if(ele.GetXmlTag().Equals(callerElement.GetXmlTag()))
                    {
                        if(ele == callerElement) // ref comperation!
                            break;
                        i ++;
                    }
                }
                index = i.ToString();
            }

            return XPath + "/" + GetNameForXPATH(callerElement);
        }
        
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string XPath = "";

            XPath += VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            XPath += "S";

            return XPath;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitRequestCollection(this);
        }
        
        /// <summary>
        /// A wrong element type or any tag other than OT_Request returns false without adding.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VRequest lElement = iElement as VRequest;
            
            if (lElement == null)
                return false;

            switch (iEnum)
            {
                case VOdxTagEnum.OT_Request:
                    this.Add(lElement);
                    break;
                default:
                    return false;
            }

            return true;
        }
        public void CopyTo(VRequest[] array, int arrayIndex)
        {
            this.mCollection.CopyTo(array, arrayIndex);
        }
        int ICollection<VRequest>.Count 
        { 
            get 
            { 
                return this.Count();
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
            return (IEnumerator)this.mCollection.GetEnumerator();
        }
    }

    /// <summary>
    /// Points at a request through an ILink. The request found is held per thread in a ThreadLocal,
    /// while a model cache shared by all threads is created under a lock the first time an ODX link
    /// is resolved.
    /// </summary>
    [System.Serializable]
    public class VRequestLink
        : VOdxElement
    {
        #region MemberVariables

        /// <summary>
        /// The thread-local holder is not serialized, so it is created anew after deserialization.
        /// </summary>
        [System.NonSerialized]
        protected System.Threading.ThreadLocal<VRequest> mpRequest;
        /// <summary>
        /// After deserialization the holder is empty for every thread, so GetRequest returns null
        /// until SetRequest or HasRequest runs on that thread.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedRequestLink(StreamingContext context)
        {
            this.mpRequest = new System.Threading.ThreadLocal<VRequest>();
        }
        /// <summary>
        /// Shared by all threads and consulted before any new resolution; it stays null while the
        /// link is absent or is not an ODX link.
        /// </summary>
        protected IModelCache<VRequest> mpRequestCache;
        protected ILink mpLink;

        #endregion

        #region Constructor

        /// <summary>
        /// A new link element starts with an empty per-thread holder, no link and no cache.
        /// </summary>
        public VRequestLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            this.mpRequest = new System.Threading.ThreadLocal<VRequest>();
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }


        //Copy constructor
        public VRequestLink(VRequestLink iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The thread-local holder is created anew rather than shared with the source, so a
            // request set or resolved on one of the two links is not seen through the other.
            this.mpRequest = new System.Threading.ThreadLocal<VRequest>();
            // The link is cloned with this element as its owner and installed through
            // InnerSetLink, so no OnChanged fires during construction. The cache is not copied, so
            // the copy resolves its request afresh.
            if (iRhs.HasLink() == true)
            {
                ILink lTmpLink = iRhs.GetLink().CloneLink(this);
                InnerSetLink(lTmpLink);
            }
        }

        public VRequestLink Clone(VOdxElement iParent)
        {
            return new VRequestLink(this, iParent);
        }

        #endregion

        #region MemberFunctions

        #region REQUEST
        /// <summary>
        /// Returns only the calling thread's value and does not resolve anything, so it is null on
        /// a thread where neither SetRequest nor HasRequest has run.
        /// </summary>
        public VRequest GetRequest()
        {
            return this.mpRequest.Value;
        }
        
        
        /// <summary>
        /// OnChanged fires whether or not the link accepted the request.
        /// </summary>
        public bool SetRequest(VRequest iRequest, VOdxlink.VLinkType linkType)
        {
            bool resultCode = InnerSetRequest(iRequest, linkType);
            this.OnChanged();
            return resultCode;
        }

        /// <summary>
        /// The request is stored for the calling thread first. The result reports only whether an
        /// ODX link accepted it through SetReferencable, so false comes back when there is no link
        /// or it is not an ODX link, even though GetRequest now returns the request on this thread.
        /// </summary>
        private bool InnerSetRequest(VRequest iRequest, VOdxlink.VLinkType linkType)
        {
            this.mpRequest.Value = iRequest;
            if (this.HasLink() && this.GetLink().IsOdxlink())
            {
                VOdxlink lOdxlink = this.GetLink() as VOdxlink;
                if (lOdxlink != null)
                {
                    return lOdxlink.SetReferencable(iRequest, linkType);
                }
            }
            return false;
        }

        /*** ONLY TO BE USED BY ODXTOOLSET, NOT BY API CUSTOMERS ***/
        public bool HasRequest()
        {
            // Resolves lazily with double-checked locking. A cache hit returns without taking the
            // lock; otherwise the check is repeated under the lock, so only one thread resolves
            // and creates the cache. Either way the result is stored for the calling thread, and
            // true means a non-null request.
            VRequest result = null;
            if (this.mpRequestCache != null && this.mpRequestCache.TryGetResult(out result))
            {
                this.mpRequest.Value = result;
                return (result != null);
            }
            else
            {
                lock (this)
                {
                    if (this.mpRequestCache != null && this.mpRequestCache.TryGetResult(out result))
                    {
                        this.mpRequest.Value = result;
                        return (result != null);
                    }
                    else
                    {
                        // The cache is created only for an ODX link, and it is created even when
                        // its result is null. With no link or a non-ODX link, no cache is made, so
                        // each call takes the lock and returns false.
                        if (this.HasLink() && this.GetLink().IsOdxlink())
                        {
                            VOdxlink lOdxlink = this.GetLink() as VOdxlink;
                            if (lOdxlink != null)
                            {
                                result = null;
                                // The result stays null when Resolve fails or the referenced
                                // element is not a VRequest.
                                if (lOdxlink.Resolve())
                                {
                                    result = lOdxlink.GetReferencable() as VRequest;
                                }
                            
                            }
                            this.mpRequestCache = 
                                this.GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, result);
                        }
                        this.mpRequest.Value = result;
                        return (result != null);
                    }
                }
            }
        }
        #endregion


        #region LINK

        public ILink GetLink()
        {
            return this.mpLink;
        }

        /// <summary>
        /// SetLink is InnerSetLink plus OnChanged; the copy constructor uses the inner form to stay
        /// silent.
        /// </summary>
        public void SetLink(ILink iLink)
        {
            InnerSetLink(iLink);
            this.OnChanged();
        }

        private void InnerSetLink(ILink iLink)
        {
            // Before the field is replaced, an old ODX link that already has a target is removed
            // from that target's References, so the target no longer lists this link.
            if (this.HasLink() && this.GetLink().IsOdxlink() && this.GetLink().GetAsOdxlink().HasReferencable())
            {
                IReferencable lReferencable = this.GetLink().GetAsOdxlink().GetReferencable();
                lReferencable.References().Remove(this.GetLink().GetAsOdxlink());
            }
            this.mpLink = iLink;
        }

        /*** ONLY TO BE USED BY ODXTOOLSET, NOT BY API CUSTOMERS ***/
        public bool HasLink()
        {
            return (this.mpLink != null);
        }
        #endregion

        #region Visitor
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitRequestLink(this);
        }
        #endregion

        /// <summary>
        /// No child element belongs to this class, so every tag is declined and the caller sees
        /// false.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {
            //no non-attribute in this class

            return false; //no valid element
        }
        #endregion
    }

    /// <summary>
    /// A positionable parameter with an optional coded type, an optional coded value string and a
    /// bit length. While reading, the base class sees each tag first; then four length-type tags
    /// set the coded type, OT_BitLength sets the length and OT_CodedValue sets the value.
    /// </summary>
    [System.Serializable]
    public class VReserved
        : VPositionableParam
    {
        #region MemberVariables

        protected VDiagCodedType mDiagCodedType;
        protected bool mHasCodedValue;
        protected string mCodedValue;
        /// <summary>
        /// There is no presence flag here, so 0 means both "never set" and a length of zero bits.
        /// </summary>
        protected uint mBitLength;

        #endregion

        #region Constructor

        /// <summary>
        /// Starts without a coded type or coded value, with a bit length of 0.
        /// </summary>
        public VReserved(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
            this.mHasCodedValue = false;
        }


        //Copy constructor
        public VReserved(VReserved iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The scalar values are copied. The coded type is cloned through CloneDiagCodedType
            // with this parameter as its parent, and only when present.
            this.mBitLength = iRhs.GetBitLength();
            this.mCodedValue = iRhs.GetCodedValue();
            this.mHasCodedValue = iRhs.HasCodedValue();
            if (iRhs.HasDiagCodedType())
            {
                VDiagCodedType lTmpDiagCodedType = iRhs.GetDiagCodedType().CloneDiagCodedType(this);
                this.mDiagCodedType = lTmpDiagCodedType;
            }
        }

        public VReserved Clone(VOdxElement iParent)
        {
            return new VReserved(this, iParent);
        }
        /// <summary>
        /// Code that holds only a VParam can clone a reserved parameter this way and get a
        /// VReserved back.
        /// </summary>
        public override VParam CloneParam(VOdxElement iParent)
        {
            return this.Clone(iParent);
        }

        #endregion

        #region MemberFunctions

        #region DIAG-CODED-TYPE

        public VDiagCodedType GetDiagCodedType()
        {
            return this.mDiagCodedType;
        }
        /// <summary>
        /// Same order as for request admin data: the old coded type leaves the ID maps, the field
        /// changes, OnChanged fires, and then a non-null new one is registered in edit mode.
        /// </summary>
        public void SetDiagCodedType(VDiagCodedType iDiagCodedType)
        {
            if (this.mDiagCodedType != null && this.IsInEditMode)
            {
                this.mDiagCodedType.Accept(new IdRefMapRemover(this.GetRootElement()));
            }
            this.mDiagCodedType = iDiagCodedType;
            this.OnChanged();
            if (iDiagCodedType != null && this.IsInEditMode)
            {
                this.InvokeIdRefMapAdderAndLinkResolver(iDiagCodedType);
            }
        }

        /*** ONLY TO BE USED BY ODXTOOLSET, NOT BY API CUSTOMERS ***/
        public bool HasDiagCodedType()
        {
            return (this.mDiagCodedType != null);
        }
        #endregion

        #region Coded-Value

        /*****  Attribute 'Coded-Value'  *****/
        public string GetCodedValue()
        {
            return this.mCodedValue;
        }
 
        public void SetCodedValue(string iCodedValue)
        {
            // A null argument marks the coded value absent.
            this.mHasCodedValue = (iCodedValue != null);
            this.mCodedValue = iCodedValue;
            OnChanged();
        }
        /*** ONLY TO BE USED BY ODXTOOLSET, NOT BY API CUSTOMERS ***/
        public bool HasCodedValue()
        {
            return this.mHasCodedValue;
        }
        /*** ONLY TO BE USED BY ODXTOOLSET, NOT BY API CUSTOMERS ***/
        public void ResetCodedValue()
        {
            // Like ResetOid, this clears only the flag; GetCodedValue still returns the old
            // string.
            this.mHasCodedValue = false;
            OnChanged();
        }
        #endregion

        #region Bit-Length

        /*****  Attribute 'Bit-Length'  *****/
        public uint GetBitLength()
        {
            return this.mBitLength;
        }

        public void SetBitLength(uint iBitLength)
        {
            this.mBitLength = iBitLength;
            OnChanged();
        }
        #endregion

        #region Visitor
        /// <summary>
        /// There are two overloads, so both parameter visitors and general element visitors reach
        /// VisitReserved.
        /// </summary>
        public override void Accept(VParamVisitor visitor)
        {
            visitor.VisitReserved(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitReserved(this);
        }
        #endregion

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement) == true)
                return true;

            switch (iTagEnum)
            {
                // All four length-info kinds share the single coded-type slot, so a later one
                // replaces an earlier one through SetDiagCodedType.
                case VOdxTagEnum.OT_LeadingLengthInfoType:
                case VOdxTagEnum.OT_MinMaxLengthType:
                case VOdxTagEnum.OT_ParamLengthInfoType:
                case VOdxTagEnum.OT_StandardLengthType:
                    {
                        VDiagCodedType lElement = iElement as VDiagCodedType;
                        if (lElement == null)
                            return false;

                        this.SetDiagCodedType(lElement);
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }
        public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
        {
            if (base.HandleUInt(iTagEnum, iValue) == true)
                return true;

            switch (iTagEnum)
            {
                // Only the bit length is read as an unsigned number here; other tags return false
                // after the base class declines them.
                case VOdxTagEnum.OT_BitLength:
                    this.SetBitLength(iValue);
                    break;
                default:
                    return false;
            }
            return true;
        }
        public override bool HandleString(VOdxTagEnum iTagEnum, System.String iValue)
        {
            if (base.HandleString(iTagEnum, iValue) == true)
                return true;

            switch (iTagEnum)
            {
                // Only the coded value is read as a string here; other tags return false after the
                // base class declines them.
                case VOdxTagEnum.OT_CodedValue:
                    this.SetCodedValue(iValue);
                    break;
                default:
                    return false;
            }
            return true;
        }
        #endregion
    }
    /// <summary>
    /// The same list wrapper for responses: tag OT_Responses and path segment "/RESPONSES"; while
    /// reading it accepts positive, negative and global negative responses.
    /// </summary>
    [System.Serializable]
    public class VResponseCollection
        : VOdxElement
        , IOdxElementCollection
        , IList<VResponse>
    {
        private List<VResponse> mCollection;

        public VResponseCollection(VOdxElement iParent)
            : base(iParent)
        {
            this.mCollection = new List<VResponse>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_Responses);
        }

        public VResponseCollection(VResponseCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            this.mCollection = new List<VResponse>();
            this.SetRootElement(iParent.GetRootElement());
            foreach(var item in iRhs.mCollection)
            {
                // Each response is copied through CloneResponse with this collection as its
                // parent, straight into the list and without notifications.
                this.mCollection.Add(item.CloneResponse(this));
            }
            this.SetRootElement(iParent.GetRootElement());
        }
        
        public VResponseCollection Clone(VOdxElement iParent)
        {
            return new VResponseCollection
            (
                this,
                iParent
            );
        }
        public int Count()
        {
            return this.mCollection.Count;
        }
        public void Add(VResponse iElementToAdd)
        {
            this.Insert(this.Count(), iElementToAdd);
        }
        /// <summary>
        /// Same removal rules as the other collections: edit-mode remover first, then list removal,
        /// then OnChanged even when nothing was removed.
        /// </summary>
        public bool Remove(VResponse iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (this.IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }

                bool removed = this.mCollection.Remove(iElementToRemove);

                this.OnChanged();

                return removed;
            }
            else
            {
                return false;
            }
        }
        public void Clear()
        {
            if (this.IsInEditMode)
            {
                this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }
            this.mCollection.Clear();
            this.OnChanged();
        }

        public IEnumerator<VResponse> GetEnumerator()
        {
            return (IEnumerator<VResponse>)this.mCollection.GetEnumerator();
        }
        
        new public VResponse this[int iValue]
        {
            get 
            {
                return this.mCollection[iValue];
            }
            set 
            { 
                this.mCollection[iValue] = value; 
            }
        }

        public VResponse Find(System.Predicate<VResponse> iPredicate)
        {
            return this.mCollection.Find(iPredicate);
        }

        public List<VResponse> FindAll(System.Predicate<VResponse> iPredicate)
        {
            return this.mCollection.FindAll(iPredicate);
        }

        public bool Contains(VResponse item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(System.Predicate<VResponse> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, System.Predicate<VResponse> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, System.Predicate<VResponse> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(System.Action<VResponse> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VResponse item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VResponse item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VResponse item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// Parent, then ID maps in edit mode, then the list insert and OnChanged, as in the other
        /// collections.
        /// </summary>
        public void Insert(int index, VResponse item)
        {
            item.SetPhysicalParent(this);
            if (this.IsInEditMode)
            {
                this.InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);
            OnChanged();
        }

        public void RemoveAt(int index)
        {
            this.Remove(this.mCollection[index]);
        }

        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection lCollection = new VOdxElementCollection();

            foreach(VResponse lItem in this.mCollection)
            {
                lCollection.Add(lItem);
            }
            
            return lCollection;
        }

        public override string GetXPath(VXPathType type)
        {
            string XPath = "";
            string index = "";
            
            XPath += this.GetPhysicalParent().GetInternalXPath(this,ref index, type);

            return XPath + "/RESPONSES";
        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string XPath = "";
            XPath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

            if(callerElement is VQualified && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + ((VQualified)callerElement).GetShortName() + "'";
            }
            else
            {
                // The count covers only siblings with the caller's XML tag, so responses whose
                // kinds have different tags are numbered separately.
                int i = 1;
                
                foreach(VResponse elm in this.mCollection)
                {
                    VOdxElement ele = (VOdxElement)elm;
                    if(ele.GetXmlTag().Equals(callerElement.GetXmlTag()))
                    {
                        if(ele == callerElement) // ref comperation!
                            break;
                        i ++;
                    }
                }
                index = i.ToString();
            }

            return XPath + "/" + GetNameForXPATH(callerElement);
        }
        
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string XPath = "";

            XPath += VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            XPath += "S";

            return XPath;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitResponseCollection(this);
        }
        
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VResponse lElement = iElement as VResponse;
            
            if (lElement == null)
                return false;

            switch (iEnum)
            {
                // The three response kinds share one list in reading order; any other tag, or an
                // element that is not a VResponse, is declined.
                case VOdxTagEnum.OT_GlobalNegResponse:
                case VOdxTagEnum.OT_NegResponse:
                case VOdxTagEnum.OT_PosResponse:
                    this.Add(lElement);
                    break;
                default:
                    return false;
            }

            return true;
        }
        public void CopyTo(VResponse[] array, int arrayIndex)
        {
            this.mCollection.CopyTo(array, arrayIndex);
        }
        int ICollection<VResponse>.Count 
        { 
            get 
            { 
                return this.Count();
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
            return (IEnumerator)this.mCollection.GetEnumerator();
        }
    }

    /// <summary>
    /// Base for visitors over the three response kinds; a subclass implements one Visit method for
    /// each kind.
    /// </summary>
    public abstract class VResponseVisitor
    {
        abstract public void VisitPosResponse(VPosResponse visited);
        abstract public void VisitNegResponse(VNegResponse visited);

        abstract public void VisitGlobalNegResponse(VGlobalNegResponse visited);

        /// <summary>
        /// Passes the response to its own Accept, so the response's concrete kind selects the Visit
        /// method. A null response fails at that call.
        /// </summary>
        public void DispatchResponse(VResponse iResponse)
        {
            iResponse.Accept(this);
        }
    }
}
