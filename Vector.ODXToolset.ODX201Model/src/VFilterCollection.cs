/*
 * Holds the VFilter items of one ODX element in order, as an IList<VFilter> that is also a tree
 * node tagged OT_Filters. Every addition runs through Insert. Insert makes the filter a child of
 * this collection, registers its ids and links in edit mode, stores it and raises OnChanged.
 * Remove and Clear clear id maps in edit mode first. HandleTag accepts parsed OT_AddrdefFilter and
 * OT_SizedefFilter elements, and the XPath pair lets each filter find its path and index below
 * this collection's FILTERS segment.
 */
using System.Collections;
using System.Collections.Generic;


namespace Vector.ODXToolset.ODX201Model
{
	[System.Serializable()]
	public class VFilterCollection : VOdxElement,IOdxElementCollection, IList<VFilter>
	{
		/// <summary>
		/// Backing list. The order here decides each filter's positional XPath index.
		/// </summary>
		private List<VFilter> mCollection;
	
		public VFilterCollection(VOdxElement iParent) : 
			base(iParent)
		{
			mCollection = new List<VFilter>();
			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_Filters);
		}
	
		/// <summary>
		/// Copy under a new parent. Each filter is rebuilt through CloneFilter with this collection
		/// as parent and put straight into the list, bypassing Insert, so copying registers no ids
		/// and raises no OnChanged.
		/// </summary>
		public VFilterCollection(VFilterCollection iRhs,VOdxElement iParent) : 
			base(iRhs,iParent)
		{
			mCollection = new List<VFilter>();
			SetRootElement(iParent.GetRootElement());
			foreach (VFilter it in iRhs.mCollection)
			{
				mCollection.Add(it.CloneFilter(this));
			}
			SetRootElement(iParent.GetRootElement());
		}
	
		public VFilterCollection Clone(VOdxElement iParent)
		{
			return new VFilterCollection(this,iParent);
		}
	
		public int Count()
		{
			return mCollection.Count;
		}
	
		/// <summary>
		/// Appends at the current end through Insert, so additions get the same parenting,
		/// registration and notification.
		/// </summary>
		public void Add(VFilter iElementToAdd)
		{
			Insert(Count(),iElementToAdd);
		}
	
		/// <summary>
		/// There is no membership check. In edit mode the remover runs even for a filter that is
		/// not listed, and OnChanged fires whether or not the list changed.
		/// </summary>
		public bool Remove(VFilter iElementToRemove)
		{
			if (iElementToRemove != null)
			{
				if (IsInEditMode) {
					iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
				}
				bool removed = (mCollection.Remove(iElementToRemove));
				OnChanged();
				return removed;
			}
			return false;
		}
	
		/// <summary>
		/// In edit mode the remover walks this collection while the filters are still in it; then
		/// the list is emptied and OnChanged raised.
		/// </summary>
		public void Clear()
		{
			// It is necessary to remove all IdRef-Maps!
			if (IsInEditMode)
			{
				Accept(new IdRefMapRemover(GetRootElement()));
			}
			mCollection.Clear() ;
			OnChanged();
		}
	
		public IEnumerator<VFilter> GetEnumerator() 
		{
			return (IEnumerator<VFilter>) mCollection.GetEnumerator();
		}
	
		/// <summary>
		/// The setter writes the slot directly, skipping the parenting, id registration and
		/// OnChanged of Insert.
		/// </summary>
		public VFilter this [int iValue]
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
		/// Returns null when no filter matches.
		/// </summary>
		public VFilter Find (System.Predicate<VFilter> iPredicate)
		{
			return mCollection.Find(iPredicate);
		}
	
		public List<VFilter> FindAll (System.Predicate<VFilter> iPredicate)
		{
			return mCollection.FindAll(iPredicate);
		}

        #region IList<VFilter> Members

        public bool Contains(VFilter item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(System.Predicate<VFilter> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, System.Predicate<VFilter> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, System.Predicate<VFilter> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(System.Action<VFilter> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VFilter item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VFilter item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VFilter item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// item must not be null, because it is reparented before anything else. index must lie
        /// from 0 to Count.
        /// </summary>
        public void Insert(int index, VFilter item)
        {
            item.SetPhysicalParent(this);
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);
            OnChanged();
        }

        /// <summary>
        /// Goes through Remove so edit-mode id cleanup happens. An out-of-range index throws before
        /// any change.
        /// </summary>
        public void RemoveAt(int index)
        {
            this.Remove(mCollection[index]);
        }

        #endregion

        /// <summary>
        /// New untyped collection with the same filters in the same order.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection vel = new VOdxElementCollection();
            foreach (VFilter element in mCollection)
            {
                vel.Add(element);
            }
            return vel;
        }

        #region XPath Functions
  
        /// <summary>
        /// The parent's path to this collection followed by /FILTERS; the index the parent reports
        /// is ignored.
        /// </summary>
        public override string GetXPath(VXPathType type)
            {
                string result = "";
                string index = "";
                result += GetPhysicalParent().GetInternalXPath(this, ref index ,type );
                result += "/FILTERS";
                return result;
            }
  
        /// <summary>
        /// Builds a child's segment and index: a SHORT-NAME predicate for a VQualified child in
        /// ShortName mode, otherwise its 1-based rank among filters with the same XML tag.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
            {
                string result = "";
                result += GetPhysicalParent().GetInternalXPath(this, ref index, type);
                VQualified callerElementAsVQualified = callerElement as VQualified;
                if ((callerElementAsVQualified != null) && (type == VXPathType.ShortName))
                {
                    index = "SHORT-NAME='" + callerElementAsVQualified.GetShortName()+"'";
                }
                else
                {
                    // Example: filters P, Q, R, S, where P, R and S share a tag and Q's differs.
                    // For caller S, P and R are counted before S is met, so index is 3.
                    int i = 1;
                    foreach (VOdxElement element in mCollection)
                    {
                        if (element.GetXmlTag() == callerElement.GetXmlTag())
                        {
                            if (element == callerElement)
                            {
                                break;
                            }
                            ++i;
                        }
                    }
                    index = i.ToString();
                }
                result += "/" + GetNameForXPATH(callerElement);
                return result;
            }
  
        /// <summary>
        /// Fixed name, the same for every filter kind.
        /// </summary>
        private string GetNameForXPATH(VOdxElement callerElement)
            {
                return "FILTERS";
            }
  
        #endregion

        #region Virtual Methods

  

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitFilterCollection(this);
        }

        /// <summary>
        /// Anything that is not a VFilter is refused first. Both filter tags then go through Add.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VFilter tmpFilter = iElement as VFilter;
            if (tmpFilter == null)
            {
                return false;
            }
            switch (iEnum)
            {
                case VOdxTagEnum.OT_AddrdefFilter:
                case VOdxTagEnum.OT_SizedefFilter:
                    {
                        Add(tmpFilter);
                        return true;
                    }
                default:
                    return false;
            }
        }

        #endregion

        #region ICollection<VFilter> Members

        public void CopyTo(VFilter[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Explicit implementation that maps the interface's Count property onto the Count method.
        /// </summary>
        int ICollection<VFilter>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        #endregion

        #region IEnumerable Member

        IEnumerator IEnumerable.GetEnumerator()
        {
            return (IEnumerator)mCollection.GetEnumerator();
        }

        #endregion
	}
}
