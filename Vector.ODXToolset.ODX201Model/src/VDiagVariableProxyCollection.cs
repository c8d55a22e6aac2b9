using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// The container class for IDiagVariableProxy
    /// </summary>
    [Serializable]
    public class VDiagVariableProxyCollection : VOdxElement, IOdxElementCollection, IList<IDiagVariableProxy>
    {
        private List<IDiagVariableProxy> mCollection;

        #region construct and copy

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iParent">pointer to physical parent element</param>
        public VDiagVariableProxyCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<IDiagVariableProxy>();
            this.SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_DiagVariableProxys);
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="iRhs">the element to be copied</param>
        /// <param name="iParent">the parent of the copy</param>
        public VDiagVariableProxyCollection(VDiagVariableProxyCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<IDiagVariableProxy>();
            this.SetRootElement(iParent.GetRootElement());
            foreach (IDiagVariableProxy elem in iRhs.mCollection)
            {
                // Members are cloned with this collection as parent, as Insert would give them.
                IDiagVariableProxy member = elem.CloneDiagVariableProxy(this);
                mCollection.Add(member);
            }

            this.SetRootElement(iParent.GetRootElement());
        }

        /// <summary>
        /// Clone the element
        /// </summary>
        /// <param name="iParent">the parent of the copy</param>
        /// <returns></returns>
        public VDiagVariableProxyCollection Clone(VOdxElement iParent)
        {
            return new VDiagVariableProxyCollection(this, iParent);
        }

        #endregion

        #region interface

        /// <summary>
        /// Get the count
        /// </summary>
        /// <returns></returns>
        public new int Count()
        {
            return mCollection.Count;
        }

        /// <summary>
        /// Method to Add IDiagVariableProxy
        /// </summary>
        /// <param name="iElementToAdd">the element to add</param>
        public new void Add(IDiagVariableProxy iElementToAdd)
        {
            this.Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// Removes the given element
        /// </summary>
        /// <param name="iElementToRemove">the element to remove</param>
        /// <returns>true, if succeeded</returns>
        public bool Remove(IDiagVariableProxy iElementToRemove)
        {
            if (iElementToRemove != null)
            { 
                // A proxy is either a variable or a link; the concrete element is taken so that
                // the visitors and parent setting can work on it.
                VOdxElement elem = (!iElementToRemove.IsDiagVariable()) ? iElementToRemove.GetAsDiagVariableRef() : iElementToRemove.GetAsDiagVariable();
                if (elem != null && mCollection.Contains(iElementToRemove))
                {
                    // The parent is set to this collection before unregistration, so the visitor
                    // resolves the root through this collection.
                    elem.SetPhysicalParent(this);
                    if (IsInEditMode)
                    {
                        elem.Accept(new IdRefMapRemover(this.GetRootElement()));
                    }

                    bool ret = mCollection.Remove(iElementToRemove);
                    OnChanged();
                    return ret;
                }
            }
            // A null argument, a proxy that gives no element, or a proxy that is not a member
            // returns false without notification.
            return false;
        }

        /// <summary>
        /// Removes all the elements from this collection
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
        /// Get an enumerator
        /// </summary>
        /// <returns>the enumerator</returns>
        public new IEnumerator<IDiagVariableProxy> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        /// <summary>
        /// Method to access one instance inside the collection.
        /// Returns the instance number iValue, iValue must be positive and smaller than Count()
        /// The instance may be changed using instance[iValue]=iNewelement;
        /// </summary>
        /// <param name="iValue">the index of the element to access</param>
        /// <returns>The instance number iValue, iValue must be positive and smaller than Count()</returns>
        public IDiagVariableProxy this[int iValue]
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

        /// <summary>
        /// Gets the first occurrence of an element that matches the predicate.
        /// </summary>
        /// <param name="iPredicate">the predicate</param>
        /// <returns>the resulting element</returns>
        public IDiagVariableProxy Find(Predicate<IDiagVariableProxy> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        /// <summary>
        /// Gets all occurrences of an element that matches the predicate.
        /// </summary>
        /// <param name="iPredicate">the predicate</param>
        /// <returns>the resulting element list</returns>
        public List<IDiagVariableProxy> FindAll(Predicate<IDiagVariableProxy> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        #endregion

        #region ilist implementation

        /// <summary>
        /// Is the given IDiagVariableProxy in this collection?
        /// </summary>
        /// <param name="item">the element to search</param>
        /// <returns>true, if found</returns>
        public bool Contains(IDiagVariableProxy item)
        {
            return mCollection.Contains(item);
        }

        /// <summary>
        /// Gets the index of the first occurrence of an element that matches the given predicate.
        /// </summary>
        /// <param name="predicate">the predicate</param>
        /// <returns>the index, if found or -1 if not found</returns>
        public int FindIndex(Predicate<IDiagVariableProxy> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        /// <summary>
        /// Gets the index of the first occurrence of an element that matches the given predicate.
        /// </summary>
        /// <param name="startIndex">start the search at the given index</param>
        /// <param name="predicate">the predicate</param>
        /// <returns>the index, if found or -1 if not found</returns>
        public int FindIndex(int startIndex, Predicate<IDiagVariableProxy> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        /// <summary>
        /// Gets the index of the first occurrence of an element that matches the given predicate.
        /// </summary>
        /// <param name="startIndex">start the search at the given index</param>
        /// <param name="count">no of elements to be counted</param>
        /// <param name="predicate">the predicate</param>
        /// <returns>the index, if found or -1 if not found</returns>
        public int FindIndex(int startIndex, int count, Predicate<IDiagVariableProxy> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        /// <summary>
        /// Performs an action for each element within this collection
        /// </summary>
        /// <param name="item">the action to do. This methods need to match to the prototype <c>void ActionMethod( IDiagVariableProxy elem )</c></param>
        public void ForEach(Action<IDiagVariableProxy> item)
        {
            mCollection.ForEach(item);
        }

        /// <summary>
        /// Gets the index of the first occurrence of the given element
        /// </summary>
        /// <param name="item">the element to search for</param>
        /// <returns>the index, if found or -1 if not found</returns>
        public int IndexOf(IDiagVariableProxy item)
        {
            return mCollection.IndexOf(item);
        }

        /// <summary>
        /// Gets the index of the first occurrence of the given element starting from the given index.
        /// </summary>
        /// <param name="item">the element to search for</param>
        /// <param name="index">the index to start the search from</param>
        /// <returns>the index, if found or -1 if not found</returns>
        public int IndexOf(IDiagVariableProxy item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        /// <summary>
        /// Gets the index of the first occurrence of the given element starting from the given index.
        /// </summary>
        /// <param name="item">the element to search for</param>
        /// <param name="index">the index to start the search from</param>
        /// <param name="count">no of elements to be counted</param>
        /// <returns>the index, if found or -1 if not found</returns>
        public int IndexOf(IDiagVariableProxy item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// Inserts a element into the list at the given index.
        /// </summary>
        /// <param name="index">the index to insert the element</param>
        /// <param name="item">the element to insert</param>
        public void Insert(int index, IDiagVariableProxy item)
        {
            // A link proxy gives itself through GetAsDiagVariableRef and a variable gives itself
            // through GetAsDiagVariable; either way the element is a VOdxElement.
            VOdxElement elem = (!item.IsDiagVariable()) ? item.GetAsDiagVariableRef() : item.GetAsDiagVariable();
            // If the proxy gives no element, the insert is skipped silently and the count stays
            // the same.
            if (elem != null)
            {
                elem.SetPhysicalParent(this);
                if (IsInEditMode)
                {
                    InvokeIdRefMapAdderAndLinkResolver(elem);
                }

                mCollection.Insert(index, item);
                OnChanged();
            }
        }

        /// <summary>
        /// Remove element from the at the given index.
        /// </summary>
        /// <param name="index">the index to remove the element</param>
        public void RemoveAt(int index)
        {
            this.Remove(mCollection[index]);
        }

        /// <summary>
        /// Returns this collection as <see cref="VOdxElementCollection"/> which simplifies access to a selection collection.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection res = new VOdxElementCollection();
            // Every member is cast to VOdxElement; a proxy that is not one makes this throw.
            foreach (VOdxElement link in mCollection)
            {
                res.Add(link);
            }
            return res;
        }

        /// <summary>
        /// Copies the elements of this collection into the given array.
        /// </summary>
        /// <param name="array">the target array</param>
        /// <param name="arrayIndex">the index in the target array to start at</param>
        public void CopyTo(IDiagVariableProxy[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// The number of elements in this collection
        /// </summary>
        int ICollection<IDiagVariableProxy>.Count
        {
            get
            {
                return Count();
            }
        }

        /// <summary>
        /// This collection is never read only
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get a non generic enumerator
        /// </summary>
        /// <returns>the enumerator</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion

        #region get xpath

        /// <summary>
        /// <see cref="VOdxElement.GetXPath"/>
        /// </summary>
        /// <param name="type"><see cref="VXPathType"/></param>
        /// <returns><see cref="VOdxElement.GetXPath"/></returns>
        public override string GetXPath(VXPathType type)
        {
            string ret = "";
            string index = "";
            ret += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);
            // The container is addressed by its fixed tag without an index.
            ret += "/DIAG-VARIABLES";    // no index is provided in case of a container
            return ret;
        }

        /// <summary>
        /// Inherited from <see cref="VOdxElement"/>
        /// </summary>
        /// <param name="callerElement"><see cref="VOdxElement.GetInternalXPath"/></param>
        /// <param name="index"><see cref="VOdxElement.GetInternalXPath"/></param>
        /// <param name="type"><see cref="VOdxElement.GetInternalXPath"/></param>
        /// <returns><see cref="VOdxElement.GetInternalXPath"/></returns>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string ret = "";
            ret += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified qaluified = callerElement as VQualified;
            if (qaluified != null && type == VXPathType.ShortName)
            {
                // if the child has a short name, the short name is prefered to find the element
                index = "SHORT-NAME='" + qaluified.GetShortName() + "'";
            }
            else
            {
                // search the position number of the element
                int elemPosition = 1;
                // Members are cast to VOdxElement here, so only proxies that are elements can be
                // given positions.
                foreach (VOdxElement elem in mCollection)
                {
                    // if there are more elements with the same tag, count the number of elements passed so far
                    if (elem.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        // if the element is found, stop search
                        if (elem == callerElement)
                        {
                            break;
                        }
                        else
                        {
                            // goto next element
                            elemPosition++;
                        }
                    }
                }
                index = elemPosition.ToString();
            }
            return ret + "/" + this.GetNameForXPATH(callerElement);
        }

        /// <summary>
        /// Get name for XPATH
        /// </summary>
        /// <param name="callerElement">the element</param>
        /// <returns>name</returns>
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // Every child gets the container's name in the path, whatever its own tag.
            return "DIAG-VARIABLES";
        }

        #endregion

        #region double dispatch

        /// <summary>
        /// <see cref="VOdxElement.Accept"/>
        /// </summary>
        /// <param name="visitor"><see cref="VOdxElement.Accept"/></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDiagVariableProxyCollection(this);
        }

        #endregion

        #region deserialisation

        /// <summary>
        /// Inherited from VOdxElement
        /// </summary>
        /// <param name="iEnum">The tag</param>
        /// <param name="iElement">The child</param>
        /// <returns>true, if the tagged child could be added</returns>
		public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            IDiagVariableProxy ChildToAdd = iElement as IDiagVariableProxy;
            if (ChildToAdd == null)
            {
                return false;
            }

            switch (iEnum)
            {
                // Both direct variables and variable links go in the same list; their order in the
                // list follows the order of the file.
                case VOdxTagEnum.OT_DiagVariable:
                case VOdxTagEnum.OT_DiagVariableRef:
                    this.Add(ChildToAdd);
                    return true;
                default:
                    return false;
            }
        }

        #endregion
    }    
}
