/*
 * Holds the ECU-MEM-CONNECTORS children of a parent as an ordered list of VEcuMemConnector, and
 * ties edits on that list to the root's ID bookkeeping. Insert is the single entry point for
 * adding: Add calls it with Count(), and HandleTag calls Add during parsing. Removal funnels
 * through Remove, which RemoveAt also uses, while Clear removes everything at once. All of these
 * register or unregister only when IsInEditMode is true and then call OnChanged. The indexer
 * setter, search helpers and enumerators touch the list alone. For XPath, a child asks this
 * collection for its step name and index, and the collection first asks its physical parent for
 * the path to itself.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the <c>&lt;ECU-MEM-CONNECTORS&gt;</c> element.
    /// </summary>
    [Serializable]
    public class VEcuMemConnectorCollection : VOdxElement, IOdxElementCollection, IList<VEcuMemConnector>
    {
        #region Construction

        /// <summary>
        /// Instantiates a new instance of the <see cref="VEcuMemConnectorCollection"/> class.
        /// </summary>
        /// <param name="iParent">The parent element.</param>
        public VEcuMemConnectorCollection(VOdxElement iParent)
            : base(iParent)
        {
            // The root comes from the parent, so removers built later with GetRootElement() act on
            // the parent's tree.
            this.mCollection = new List<VEcuMemConnector>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_EcuMemConnectors);
        }

        /// <summary>
        /// Instantiates a new copy of the <paramref name="iRhs"/>.
        /// </summary>
        /// <param name="iRhs">The collection to copy.</param>
        /// <param name="iParent">The new parent to assign to this instance.</param>
        public VEcuMemConnectorCollection(VEcuMemConnectorCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // Each connector in the source is deep-copied with this collection as its new parent.
            // The copies go into the list without Insert, so nothing is registered and OnChanged
            // is not raised during copying.
            this.mCollection = new List<VEcuMemConnector>();
            this.SetRootElement(iParent.GetRootElement());
            foreach (VEcuMemConnector lEcuMemConnector in iRhs.mCollection)
            {
                this.mCollection.Add(lEcuMemConnector.Clone(this));
            }
            // The root is assigned again once the children exist, so the parent's root is the
            // value the copy ends with.
            this.SetRootElement(iParent.GetRootElement());
        }

        #endregion
        #region Public Methods

        /// <summary>Instantiates a new copy of this <see cref="VEcuMemConnectorCollection"/>.</summary>
        /// <param name="iParent">The new parent to assign to the copy.</param>
        /// <returns>Deep copy of this instance.</returns>
        public VEcuMemConnectorCollection Clone(VOdxElement iParent)
        {
            return new VEcuMemConnectorCollection(this, iParent);
        }

        /// <inheritdoc />
        public int Count()
        {
            return this.mCollection.Count;
        }

        /// <inheritdoc />
        public void Add(VEcuMemConnector iElementToAdd)
        {
            // Using Insert at the end means an appended connector is parented, registered in edit
            // mode and announced exactly like an inserted one.
            this.Insert(this.Count(), iElementToAdd);
        }

        /// <inheritdoc />
        public bool Remove(VEcuMemConnector iElementToRemove)
        {
            // Null is rejected with false, and no change notification is raised.
            if (iElementToRemove != null)
            {
                if (this.IsInEditMode == true)
                {
                    // In edit mode the connector's IDs leave the root's map first; this step runs
                    // even when the connector turns out not to be in the list.
                    iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
                }
                bool lRetVal = this.mCollection.Remove(iElementToRemove);
                // The notification is raised regardless of whether List.Remove found the
                // connector.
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
               // The collection visits itself through VisitEcuMemConnectorCollection while its
               // children are still in the list, and only then is the list emptied.
               this.Accept(new IdRefMapRemover(this.GetRootElement()));
            }
            this.mCollection.Clear();
            this.OnChanged();
        }

        /// <inheritdoc />
        public IEnumerator<VEcuMemConnector> GetEnumerator()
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
        public VEcuMemConnector this[int iValue]
        {
            get
            {
                return this.mCollection[iValue];
            }
            set
            {
                // Only the slot changes: the new connector keeps whatever physical parent it had,
                // and the replaced one stays registered.
                this.mCollection[iValue] = value;
            }
        }

        /// <inheritdoc />
        public VEcuMemConnector Find(Predicate<VEcuMemConnector> iPredicate)
        {
            return this.mCollection.Find(iPredicate);
        }

        /// <inheritdoc />
        public List<VEcuMemConnector> FindAll(Predicate<VEcuMemConnector> iPredicate)
        {
            return this.mCollection.FindAll(iPredicate);
        }


        /// <inheritdoc />
        public bool Contains(VEcuMemConnector item)
        {
            return this.mCollection.Contains(item);
        }

        /// <inheritdoc />
        public int FindIndex(Predicate<VEcuMemConnector> predicate)
        {
            return this.mCollection.FindIndex(predicate);
        }

        /// <inheritdoc />
        public int FindIndex(int startIndex, Predicate<VEcuMemConnector> predicate)
        {
            return this.mCollection.FindIndex(startIndex, predicate);
        }


        /// <inheritdoc />
        public int FindIndex(int startIndex, int count, Predicate<VEcuMemConnector> predicate)
        {
            return this.mCollection.FindIndex(startIndex, count, predicate);
        }


        /// <inheritdoc />
        public void ForEach(Action<VEcuMemConnector> item)
        {
            this.mCollection.ForEach(item);
        }


        /// <inheritdoc />
        public int IndexOf(VEcuMemConnector item)
        {
            return this.mCollection.IndexOf(item);
        }


        /// <inheritdoc />
        public int IndexOf(VEcuMemConnector item, int index)
        {
            return this.mCollection.IndexOf(item, index);
        }

        /// <inheritdoc />
        public int IndexOf(VEcuMemConnector item, int index, int count)
        {
            return this.mCollection.IndexOf(item, index, count);
        }

        /// <inheritdoc />
        public void Insert(int index, VEcuMemConnector item)
        {
            // The physical parent is set before registration, so the connector already hangs under
            // this collection when the adder and link resolver run. A null item throws here with
            // nothing changed. A bad index throws from List.Insert after parenting and
            // registration are done.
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
            // Indexing happens first, so an invalid index throws with the list untouched. Remove
            // then removes the first occurrence of that connector, which can differ from index
            // when the same connector is listed twice.
            this.Remove(this.mCollection[index]);
        }

        /// <inheritdoc />
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // The result is a new VOdxElementCollection with the connectors added in list order.
            VOdxElementCollection lResultColl = new VOdxElementCollection();
            foreach (VEcuMemConnector lCollElement in this.mCollection)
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
            // Only the parent's path plus the fixed ECU-MEM-CONNECTORS step is returned; this
            // collection's own position is not part of it.
            lRetStr += this.GetPhysicalParent().GetInternalXPath(this, ref lIndex, type);
            return lRetStr + "/ECU-MEM-CONNECTORS";
        }

        /// <inheritdoc />
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string lRetStr = "";
            // The prefix is always the parent's path to this collection; index is then replaced by
            // the predicate for the calling child.
            lRetStr += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);
            if (callerElement is VQualified && type == VXPathType.ShortName)
            {
                // With short-name paths, any VQualified caller is addressed by its SHORT-NAME,
                // whatever its position.
                index = "SHORT-NAME='" + ((VQualified)callerElement).GetShortName() + "'";
            }
            else
            {
                // Positions start at 1 and skip children with a different XML tag. For example,
                // with connectors P, Q and R sharing a tag, Q yields 2. A caller that is not found
                // yields the count of same-tag children plus one.
                int lCount = 1;
                foreach (VEcuMemConnector lEcuMemConnector in this.mCollection)
                {
                    VOdxElement lOdxElement = lEcuMemConnector;
                    if (lOdxElement.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (ReferenceEquals(lOdxElement, callerElement))
                            break;
                        lCount++;
                    }
                }
                index = lCount.ToString();
            }
            // The child's step name is appended here, while its predicate goes back to the caller
            // through index.
            return lRetStr + "/" + this.GetNameForXPATH(callerElement);
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // The child's own tag is mapped to text and given an S suffix to form the step name.
            string lRetStr = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            lRetStr += "S";
            return lRetStr;
        }

        /// <inheritdoc />
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuMemConnectorCollection(this);
        }

        /// <inheritdoc />
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            // The type check comes before the tag check, so a non-connector is refused even for
            // OT_EcuMemConnector. Accepted connectors take the normal Add path, including
            // edit-mode registration.
            VEcuMemConnector lEcuMemConnector = iElement as VEcuMemConnector;
            if (lEcuMemConnector == null)
            {
                return false;
            }

            switch (iEnum)
            {
                case VOdxTagEnum.OT_EcuMemConnector:
                    this.Add(lEcuMemConnector);
                    return true;
                default:
                    return false;
            }
        }

        /// <inheritdoc />
        public void CopyTo(VEcuMemConnector[] array, int arrayIndex)
        {
            // Copies the list in order into array from arrayIndex on, and throws if the array
            // lacks room.
            this.mCollection.CopyTo(array, arrayIndex);
        }
        
        /// <inheritdoc />
        int ICollection<VEcuMemConnector>.Count
        {
            // Lets the ICollection property and the Count() method share one value.
            get { return this.Count(); }
        }
        
        /// <inheritdoc />
        public bool IsReadOnly
        {
            // Always false, so generic callers may add, insert and remove.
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
        /// Assigned in both constructors and never replaced afterwards. Its order fixes indexes,
        /// search results and XPath positions.
        /// </summary>
        private List<VEcuMemConnector> mCollection;

        #endregion 
    }
}
