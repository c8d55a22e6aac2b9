/*
 * Holds the flash class children of a parent element as an ordered list and exposes them through
 * IList. Insert is the single entry point for adding, and Add appends through it. In edit mode,
 * Insert registers each new item in the root's ID/reference map and resolves its links. Remove and
 * Clear run an IdRefMapRemover visitor before dropping items. Every mutation ends with OnChanged.
 * The XPath methods build an element's path by asking the physical parent for its own path first
 * and then adding this collection's part.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model{
	[Serializable]
	public class VFlashClassCollection : VOdxElement
		  , IOdxElementCollection
		  , IList<VFlashClass>
	{
		/// <summary>
		/// The insertion order here decides the positional XPath index of each child.
		/// </summary>
		private List<VFlashClass> mCollection;

		public VFlashClassCollection(VOdxElement iParent) : base(iParent)
		{
			mCollection = new List<VFlashClass>();
			SetRootElement(iParent.GetRootElement());

			SetOdxTag(VOdxTagEnum.OT_FlashClasss);
		}

		/// <summary>
		/// Deep copy: each child is cloned with this new collection as its parent, so the copies
		/// never share elements with iRhs.
		/// </summary>
		public VFlashClassCollection(VFlashClassCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			mCollection = new List<VFlashClass>();
			SetRootElement(iParent.GetRootElement());

			foreach (VFlashClass elem in iRhs.mCollection)
			{
				mCollection.Add(elem.Clone(this));
			}
			SetRootElement(iParent.GetRootElement());

		}

		#region IList<T> Members
		public VFlashClassCollection Clone(VOdxElement iParent)
		{
            return new VFlashClassCollection(this, iParent);
		}

		public int Count()
		{
			return mCollection.Count;
		}

		/// <summary>
		/// Appends by inserting at index Count(), so appended items get the same parent and
		/// edit-mode handling as inserted ones.
		/// </summary>
		public void Add(VFlashClass iElementToAdd)
		{
			Insert(Count(), iElementToAdd);
		}
		
		/// <summary>
		/// In edit mode, the element's IDs and references are taken out of the root's map before it
		/// leaves the list. OnChanged fires even when the element was not in the list. A null
		/// argument returns false and fires nothing.
		/// </summary>
		public bool Remove(VFlashClass iElementToRemove)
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
            // The visitor is run on the whole collection, not element by element, so every child
            // is taken out of the ID map before the list is emptied.
            if (IsInEditMode)
            {
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
			OnChanged();
		}
		#endregion

		#region IEnumerable<VFlashClass> Members

		public IEnumerator<VFlashClass> GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}

		#endregion

		#region IList<VFlashClass> Members

		public VFlashClass this[int iValue]
		{
			get
			{
				return mCollection[iValue];
			}
			// Writes straight into the list, with no SetPhysicalParent, no edit-mode map update
			// and no OnChanged, unlike Insert.
			set
			{
				mCollection[iValue] = value;
			}
		}

		public VFlashClass Find(Predicate<VFlashClass> iPredicate)
		{
			return mCollection.Find(iPredicate);
		}

		public List<VFlashClass> FindAll(Predicate<VFlashClass> iPredicate)
		{
			return mCollection.FindAll(iPredicate);
		}
		#endregion

		#region ICollection<VFlashClass> Members

		public bool Contains(VFlashClass item)
		{
			return mCollection.Contains(item);
		}

		int ICollection<VFlashClass>.Count
        {
			get { return Count(); }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}
		#endregion

		#region List Methods

		public int FindIndex(Predicate<VFlashClass> predicate)
		{
			return mCollection.FindIndex(predicate);
		}

		public int FindIndex(int startIndex, Predicate<VFlashClass> predicate)
		{
			return mCollection.FindIndex(startIndex, predicate);
		}

		public int FindIndex(int startIndex, int count, Predicate<VFlashClass> predicate)
		{
			return mCollection.FindIndex(startIndex, count, predicate);
		}

		public void ForEach(Action<VFlashClass> item)
		{
			mCollection.ForEach(item);
		}

		public int IndexOf(VFlashClass item)
		{
			return mCollection.IndexOf(item);
		}

		public int IndexOf(VFlashClass item, int index)
		{
			return mCollection.IndexOf(item, index);
		}

		public int IndexOf(VFlashClass item, int index, int count)
		{
			return mCollection.IndexOf(item, index, count);
		}

		/// <summary>
		/// The parent is set before link resolution, so the resolver sees the item already placed
		/// under this collection.
		/// </summary>
		public void Insert(int index, VFlashClass item)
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
		/// Goes through Remove, so map cleanup and OnChanged also happen here. An index outside the
		/// list throws from the list indexer.
		/// </summary>
		public void RemoveAt(int index)
		{
			Remove(mCollection[index]);
		}
		
		public void CopyTo(VFlashClass[] array, int arrayIndex)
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
		/// Builds a new untyped collection holding the same element objects, not copies.
		/// </summary>
		public VOdxElementCollection GetAsOdxElementCollection()
		{
			VOdxElementCollection lCollection = new VOdxElementCollection();

			foreach (VFlashClass element in mCollection)
			{
				lCollection.Add(element);
			}

			return lCollection;
		}

		#endregion

		#region Handling for XPATH

		/// <summary>
		/// The index that the parent writes is thrown away, because this path addresses the
		/// collection itself, not one entry.
		/// </summary>
		public override string GetXPath(VXPathType type)
		{
			string result = "";
			string lTheIndex = "" ;
			result += GetPhysicalParent().GetInternalXPath(this, ref lTheIndex, type);
			return (result + "/FLASH-CLASSS");
		}

		/// <summary>
		/// The parent's path comes first. Then index is overwritten with the caller's selector: a
		/// SHORT-NAME predicate for qualified elements in ShortName mode, otherwise a 1-based
		/// position counted among entries with the same XML tag. Example: entries A, B, C share one
		/// tag and the caller is C, so A and B each add one and index becomes "3". If the caller is
		/// not in the list, the result is 1 plus the number of entries with that tag.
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

				foreach (VFlashClass lOdxElement in mCollection)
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
		/// The step name is the caller's tag text with "S" appended.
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
			visitor.VisitFlashClassCollection(this);
		}

        /// <summary>
        /// Claims only flash class elements under the flash class tag. Any other element type or
        /// tag returns false, so the caller can try another handler.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
			VFlashClass lFlashClass = iElement as VFlashClass;
            if (null == lFlashClass)
            {
                return false;
            }

			switch (iEnum)
			{
				case VOdxTagEnum.OT_FlashClass:
				{
					Add(lFlashClass);
					return true;
				}
				default:
				{
					return false;
				}
			}
        }
		#endregion //implementation of the visitor pattern

	} // class VFlashClassCollection

} //namespace Vector.ODXToolset.ODX201Model
