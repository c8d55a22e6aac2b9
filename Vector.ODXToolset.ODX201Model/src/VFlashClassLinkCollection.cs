/*
 * Holds the flash class reference children of a parent element as an ordered list with IList
 * access. Insert is the single point where items are added, and Add appends through it. Each
 * inserted item gets this collection as its physical parent. In edit mode, the item is also
 * registered in the root's ID/reference map and its links are resolved. Remove and Clear run
 * IdRefMapRemover before items leave the list. Every change ends with OnChanged. The XPath methods
 * build each path from the parent's path plus this collection's step.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model{
	[Serializable]
	public class VFlashClassLinkCollection : VOdxElement
		  , IOdxElementCollection
		  , IList<VFlashClassLink>
	{
		/// <summary>
		/// The list order gives the positional XPath numbering of the entries.
		/// </summary>
		private List<VFlashClassLink> mCollection;

		public VFlashClassLinkCollection(VOdxElement iParent) : base(iParent)
		{
			mCollection = new List<VFlashClassLink>();
			SetRootElement(iParent.GetRootElement());

			SetOdxTag(VOdxTagEnum.OT_FlashClassRefs);
		}

		/// <summary>
		/// Each link is cloned under this new collection, so each copy holds its own cloned ILink
		/// and none are shared with iRhs.
		/// </summary>
		public VFlashClassLinkCollection(VFlashClassLinkCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			mCollection = new List<VFlashClassLink>();
			SetRootElement(iParent.GetRootElement());

			foreach (VFlashClassLink elem in iRhs.mCollection)
			{
				mCollection.Add(elem.Clone(this));
			}
			SetRootElement(iParent.GetRootElement());

		}

		#region IList<T> Members
		public VFlashClassLinkCollection Clone(VOdxElement iParent)
		{
            return new VFlashClassLinkCollection(this, iParent);
		}

		public int Count()
		{
			return mCollection.Count;
		}

		/// <summary>
		/// Adds at the end through Insert, so parent setup and edit-mode registration still apply.
		/// </summary>
		public void Add(VFlashClassLink iElementToAdd)
		{
			Insert(Count(), iElementToAdd);
		}
		
		/// <summary>
		/// A null argument returns false with no change event. For any other argument, OnChanged
		/// fires whether or not the link was found. In edit mode, the link's map entries are
		/// removed first.
		/// </summary>
		public bool Remove(VFlashClassLink iElementToRemove)
		{
		    if (iElementToRemove != null)
		    {
		        if (IsInEditMode)
		        {
					iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
		        }

		        bool lRetVal = mCollection.Remove(iElementToRemove);
		        OnChanged();
		        return lRetVal;
		    }
		    return false;
		}
		
		public void Clear()
		{
            // The remover visits the collection itself, taking all of its links out of the root
            // map in one pass before the list is cleared.
            if (IsInEditMode)
            {
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
			OnChanged();
		}
		#endregion

		#region IEnumerable<VFlashClassLink> Members

		public IEnumerator<VFlashClassLink> GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}

		#endregion

		#region IList<VFlashClassLink> Members

		public VFlashClassLink this[int iValue]
		{
			get
			{
				return mCollection[iValue];
			}
			// Assigns directly and skips the parent, map and change handling that Insert performs.
			set
			{
				mCollection[iValue] = value;
			}
		}

		public VFlashClassLink Find(Predicate<VFlashClassLink> iPredicate)
		{
			return mCollection.Find(iPredicate);
		}

		public List<VFlashClassLink> FindAll(Predicate<VFlashClassLink> iPredicate)
		{
			return mCollection.FindAll(iPredicate);
		}
		#endregion

		#region ICollection<VFlashClassLink> Members

		public bool Contains(VFlashClassLink item)
		{
			return mCollection.Contains(item);
		}

		int ICollection<VFlashClassLink>.Count
        {
			get { return Count(); }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}
		#endregion

		#region List Methods

		public int FindIndex(Predicate<VFlashClassLink> predicate)
		{
			return mCollection.FindIndex(predicate);
		}

		public int FindIndex(int startIndex, Predicate<VFlashClassLink> predicate)
		{
			return mCollection.FindIndex(startIndex, predicate);
		}

		public int FindIndex(int startIndex, int count, Predicate<VFlashClassLink> predicate)
		{
			return mCollection.FindIndex(startIndex, count, predicate);
		}

		public void ForEach(Action<VFlashClassLink> item)
		{
			mCollection.ForEach(item);
		}

		public int IndexOf(VFlashClassLink item)
		{
			return mCollection.IndexOf(item);
		}

		public int IndexOf(VFlashClassLink item, int index)
		{
			return mCollection.IndexOf(item, index);
		}

		public int IndexOf(VFlashClassLink item, int index, int count)
		{
			return mCollection.IndexOf(item, index, count);
		}

		/// <summary>
		/// The physical parent must be set before InvokeIdRefMapAdderAndLinkResolver runs, so that
		/// resolution sees the link in its final place.
		/// </summary>
		public void Insert(int index, VFlashClassLink item)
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
		/// Removal by index reuses Remove. An out-of-range index throws before anything changes.
		/// </summary>
		public void RemoveAt(int index)
		{
			Remove(mCollection[index]);
		}
		
		public void CopyTo(VFlashClassLink[] array, int arrayIndex)
		{
			mCollection.CopyTo(array, arrayIndex);
		}


		System.Collections.IEnumerator IEnumerable.GetEnumerator ()
		{
			return mCollection.GetEnumerator();
		}

		#endregion



		#region IOdxElementCollection Members

		/// <summary>
		/// The returned collection is new, but its entries are the same link objects.
		/// </summary>
		public VOdxElementCollection GetAsOdxElementCollection()
		{
			VOdxElementCollection lCollection = new VOdxElementCollection();

			foreach (VFlashClassLink element in mCollection)
			{
				lCollection.Add(element);
			}

			return lCollection;
		}

		#endregion

		#region Handling for XPATH

		/// <summary>
		/// This collection's own step is its tag text, and the index returned by the parent is
		/// discarded.
		/// </summary>
		public override string GetXPath(VXPathType type)
		{
			string result = "";
			string lTheIndex = "" ;
			result += GetPhysicalParent().GetInternalXPath(this, ref lTheIndex, type);
			return (result + "/" + VOdxTagEnumMapper.EnumToChar(GetOdxTag()));
		}

		/// <summary>
		/// The parent's path is fetched first. Then index is replaced with the caller's position: a
		/// SHORT-NAME test for qualified callers in ShortName mode, otherwise a 1-based count of
		/// same-tag entries up to the caller. Example: for links L1, L2 with equal tags and caller
		/// L2, L1 adds one, so index is "2". For an empty list, index stays "1".
		/// </summary>
		public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
		{
			string result = "";

			result += GetPhysicalParent().GetInternalXPath(this, ref index, type);

			VQualified lQualified = callerElement as VQualified;

			if ((null != lQualified) && (VXPathType.ShortName == type))
			{
				index = "SHORT-NAME='" + lQualified.GetShortName() + "'";
			}
			else
			{
				int lIndex = 1;

				foreach (VFlashClassLink lOdxElement in mCollection)
				{
					if (lOdxElement.GetXmlTag() == callerElement.GetXmlTag())
					{
						if (lOdxElement == callerElement)
						{
							break;
						}
						lIndex += 1;
					}
				}
				index = lIndex.ToString();
			}

			return (result + "/" + GetNameForXPATH(callerElement));
		}

		/// <summary>
		/// Appends "S" to the caller's tag text to form the step name.
		/// </summary>
		private string GetNameForXPATH(VOdxElement callerElement)
		{
			string xpath;		
			xpath = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
			xpath+= "S";
			return xpath;
		}

		#endregion // Handling for XPATH
		#region implementation of the visitor pattern

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitFlashClassLinkCollection(this);
		}

        /// <summary>
        /// Adds the element only when it is a flash class link arriving under the single reference
        /// tag. Anything else returns false and stays unclaimed.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
			VFlashClassLink lFlashClassLink = iElement as VFlashClassLink;
            if (null == lFlashClassLink)
            {
                return false;
            }

			switch (iEnum)
			{
				case VOdxTagEnum.OT_FlashClassRef:
				{
					Add(lFlashClassLink);
					return true;
				}
				default:
				{
					return false;
				}
			}
        }
		#endregion //implementation of the visitor pattern

	} // class VFlashClassLinkCollection

} //namespace Vector.ODXToolset.ODX201Model
