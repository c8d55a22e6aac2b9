/*
 * Holds the ECU-MEMS children of a parent element as an ordered list of VEcuMem, and keeps that
 * list in step with the model's ID bookkeeping. Add, Insert, Remove, RemoveAt and Clear are the
 * editing paths. Each of them registers or drops a child through
 * InvokeIdRefMapAdderAndLinkResolver or IdRefMapRemover only while IsInEditMode is true, and then
 * raises OnChanged. The indexer setter and the read and search methods go straight to the private
 * list. Parsing feeds children in through HandleTag, which routes to Add. Path building runs
 * upward: a child asks this collection for its step and index, and this collection first asks its
 * own physical parent.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the <c>&lt;ECU-MEMS&gt;</c> element.
    /// </summary>
    [Serializable]
    public class VEcuMemCollection : VOdxElement, IOdxElementCollection, IList<VEcuMem>
    {
        #region Construction

        /// <summary>
        /// Instantiates a new instance of the <see cref="VEcuMemCollection"/> class.
        /// </summary>
        /// <param name="iParent">The parent element.</param>
        public VEcuMemCollection(VOdxElement iParent)
            : base(iParent)
        {
            // The list starts empty, and the root is taken from the parent so that the
            // IdRefMapRemover built in Remove and Clear works on the same root as the parent.
            this.mCollection = new List<VEcuMem>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_EcuMems);
        }

        /// <summary>
        /// Instantiates a new copy of the <paramref name="iRhs"/>.
        /// </summary>
        /// <param name="iRhs">The collection to copy.</param>
        /// <param name="iParent">The new parent to assign to this instance.</param>
        public VEcuMemCollection(VEcuMemCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // Each source child is cloned with this new collection as its parent, giving a deep
            // copy. The clones are added to the list directly, so no edit-mode registration and no
            // OnChanged happen here.
            this.mCollection = new List<VEcuMem>();
            this.SetRootElement(iParent.GetRootElement());
            foreach (VEcuMem lEcuMem in iRhs.mCollection)
            {
                this.mCollection.Add(lEcuMem.Clone(this));
            }
            // Setting the root a second time, after the loop, leaves the parent's root as the
            // copy's final value.
            this.SetRootElement(iParent.GetRootElement());
        }

        #endregion
        #region Public Methods

        /// <summary>Instantiates a new copy of this <see cref="VEcuMemCollection"/>.</summary>
        /// <param name="iParent">The new parent to assign to the copy.</param>
        /// <returns>Deep copy of this instance.</returns>
        public VEcuMemCollection Clone(VOdxElement iParent)
        {
            return new VEcuMemCollection(this, iParent);
        }

        /// <inheritdoc />
        public int Count()
        {
            return this.mCollection.Count;
        }

        /// <inheritdoc />
        public void Add(VEcuMem iElementToAdd)
        {
            // Appending is an insert at index Count(), so a new child gets the same parent
            // assignment, edit-mode registration and change notification as with Insert.
            this.Insert(this.Count(), iElementToAdd);
        }

        /// <inheritdoc />
        public bool Remove(VEcuMem iElementToRemove)
        {
            // A null element is ignored and returns false without raising OnChanged.
            if (iElementToRemove != null)
            {
                if (this.IsInEditMode == true)
                {
                    // ID entries are dropped before the list lookup, so in edit mode this also
                    // runs for an element that is not in the list.
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }
                bool lRetVal = this.mCollection.Remove(iElementToRemove);
                // OnChanged fires whether or not the element was found; the return value reports
                // only whether the list held it.
                this.OnChanged();
                return lRetVal;
            }
            return false;
        }

        /// <inheritdoc />
        public void Clear()
        {
            if (this.IsInEditMode == true)
            {
               // The remover is applied through Accept to the collection itself, before the list
               // is emptied, so the children are still reachable from it.
               this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }
            this.mCollection.Clear();
            this.OnChanged();
        }

        /// <inheritdoc />
        public IEnumerator<VEcuMem> GetEnumerator()
        {
            return this.mCollection.GetEnumerator();
        }

        /// <summary>
        /// Gets or sets an element at a specific index.  
        /// </summary> 
        /// <remarks> 
        /// The setter does only change the internal collection. 
        /// References to the set element are not registered and <c>IsInEditMode</c> is not handled. 
        /// </remarks>
        /// <exception cref="ArgumentOutOfRangeException">If <paramref name="iValue"/> is out of range.</exception> 
        public VEcuMem this[int iValue]
        {
            get
            {
                return this.mCollection[iValue];
            }
            set
            {
                // The slot is replaced directly: the new element's physical parent is not set to
                // this collection, and the old element is not deregistered.
                this.mCollection[iValue] = value;
            }
        }

        /// <inheritdoc />
        public VEcuMem Find(Predicate<VEcuMem> iPredicate)
        {
            return this.mCollection.Find(iPredicate);
        }

        /// <inheritdoc />
        public List<VEcuMem> FindAll(Predicate<VEcuMem> iPredicate)
        {
            return this.mCollection.FindAll(iPredicate);
        }


        /// <inheritdoc />
        public bool Contains(VEcuMem item)
        {
            return this.mCollection.Contains(item);
        }

        /// <inheritdoc />
        public int FindIndex(Predicate<VEcuMem> predicate)
        {
            return this.mCollection.FindIndex(predicate);
        }

        /// <inheritdoc />
        public int FindIndex(int startIndex, Predicate<VEcuMem> predicate)
        {
            return this.mCollection.FindIndex(startIndex, predicate);
        }


        /// <inheritdoc />
        public int FindIndex(int startIndex, int count, Predicate<VEcuMem> predicate)
        {
            return this.mCollection.FindIndex(startIndex, count, predicate);
        }


        /// <inheritdoc />
        public void ForEach(Action<VEcuMem> item)
        {
            this.mCollection.ForEach(item);
        }


        /// <inheritdoc />
        public int IndexOf(VEcuMem item)
        {
            return this.mCollection.IndexOf(item);
        }


        /// <inheritdoc />
        public int IndexOf(VEcuMem item, int index)
        {
            return this.mCollection.IndexOf(item, index);
        }

        /// <inheritdoc />
        public int IndexOf(VEcuMem item, int index, int count)
        {
            return this.mCollection.IndexOf(item, index, count);
        }

        /// <inheritdoc />
        public void Insert(int index, VEcuMem item)
        {
            // A null item fails here, before any change is made. For an index outside 0..Count(),
            // List.Insert throws only after the parent has been set and edit-mode registration has
            // run.
            item.SetPhysicalParent(this);
            if (this.IsInEditMode == true)
            {
                this.InvokeIdRefMapAdderAndLinkResolver(item);
            }

            this.mCollection.Insert(index, item);
            this.OnChanged();
        }

        /// <inheritdoc />
        public void RemoveAt(int index)
        {
            // An index out of range throws before anything changes. Removal goes through Remove,
            // so edit-mode cleanup applies. If the same element appears twice, the first
            // occurrence is removed, which is not necessarily the one at index.
            this.Remove(this.mCollection[index]);
        }

        /// <inheritdoc />
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // Builds a new VOdxElementCollection filled with each child in list order.
            VOdxElementCollection lResultColl = new VOdxElementCollection();
            foreach (VEcuMem lCollElement in this.mCollection)
            {
                lResultColl.Add(lCollElement);
            }
            return lResultColl;
        }

        #endregion
        #region Inherited Methods
       
        /// <inheritdoc />
        public override string GetXPath(VXPathType type)
        {
            string lRetStr = "";
            string lIndex = "";
            // The parent builds the path up to this collection, and the fixed ECU-MEMS step is
            // then appended.
            lRetStr += this.GetPhysicalParent().GetInternalXPath(this, ref lIndex, type);
            return lRetStr + "/ECU-MEMS";
        }

        /// <inheritdoc />
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string lRetStr = "";
            // Called by a child: the parent extends the path to this collection first, and index
            // is then overwritten with the child's predicate.
            lRetStr += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);
            if (callerElement is VQualified && type == VXPathType.ShortName)
            {
                // For short-name paths, a VQualified child is identified by its name instead of by
                // its position.
                index = "SHORT-NAME='" + ((VQualified)callerElement).GetShortName() + "'";
            }
            else
            {
                // The position is 1-based and counts only children with the same XML tag. For
                // example, with children A, B and C sharing a tag, C gives 3. A caller that is not
                // in the list gets one more than the number of matching children.
                int lCount = 1;
                foreach (VEcuMem lEcuMem in this.mCollection)
                {
                    VOdxElement lOdxElement = lEcuMem;
                    if (lOdxElement.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (ReferenceEquals(lOdxElement, callerElement))
                            break;
                        lCount++;
                    }
                }
                index = lCount.ToString();
            }
            // The step name comes from GetNameForXPATH, and the predicate is handed back through
            // index.
            return lRetStr + "/" + this.GetNameForXPATH(callerElement);
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // The step name is the child's mapped tag text with an S appended.
            string lRetStr = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            lRetStr += "S";
            return lRetStr;
        }

        /// <inheritdoc />
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuMemCollection(this);
        }

        /// <inheritdoc />
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            // Elements that are not VEcuMem are rejected before the tag is checked, and only
            // OT_EcuMem is accepted. Accepted elements go through Add, so parsing in edit mode
            // also registers them.
            VEcuMem lEcuMem = iElement as VEcuMem;
            if (lEcuMem == null)
            {
                return false;
            }

            switch (iEnum)
            {
                case VOdxTagEnum.OT_EcuMem:
                    this.Add(lEcuMem);
                    return true;
                default:
                    return false;
            }
        }

        /// <inheritdoc />
        public void CopyTo(VEcuMem[] array, int arrayIndex)
        {
            // Copies the child references in list order, starting at arrayIndex; List.CopyTo
            // throws if the array is too small.
            this.mCollection.CopyTo(array, arrayIndex);
        }
        
        /// <inheritdoc />
        int ICollection<VEcuMem>.Count
        {
            // The interface property forwards to the Count() method.
            get { return this.Count(); }
        }
        
        /// <inheritdoc />
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <inheritdoc />
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.mCollection.GetEnumerator();
        }

        #endregion
        #region Private Data
        
        /// <summary>
        /// Set in both constructors and not reassigned afterwards. Its order defines indexes,
        /// search results and path positions.
        /// </summary>
        private List<VEcuMem> mCollection;

        #endregion 
    }
}
