/*
 * Holds the flash children of a parent element as an ordered list behind IList. Additions go
 * through Insert; in edit mode it registers the item in the root's ID/reference map and resolves
 * its links. Removals in edit mode first run an IdRefMapRemover visitor. Each mutation finishes
 * with OnChanged. GetXPath and GetInternalXPath compose a path from the parent's path plus this
 * collection's part, with a positional or SHORT-NAME index for the child.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model{
	[Serializable]
	public class VFlashCollection : VOdxElement
		  , IOdxElementCollection
		  , IList<VFlash>
	{
		/// <summary>
		/// The order of this list defines the positional index used in XPath.
		/// </summary>
		private List<VFlash> mCollection;

		public VFlashCollection(VOdxElement iParent) : base(iParent)
		{
			mCollection = new List<VFlash>();
			SetRootElement(iParent.GetRootElement());

			SetOdxTag(VOdxTagEnum.OT_FlashCollection);
		}

		/// <summary>
		/// Children are cloned with this collection as their parent, giving a deep copy that is
		/// separate from iRhs.
		/// </summary>
		public VFlashCollection(VFlashCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			mCollection = new List<VFlash>();
			SetRootElement(iParent.GetRootElement());

			foreach (VFlash elem in iRhs.mCollection)
			{
				mCollection.Add(elem.Clone(this));
			}
			SetRootElement(iParent.GetRootElement());

		}

		#region IList<T> Members
		public VFlashCollection Clone(VOdxElement iParent)
		{
            return new VFlashCollection(this, iParent);
		}

		public int Count()
		{
			return mCollection.Count;
		}

		/// <summary>
		/// Appends through Insert at position Count(), so edit-mode registration applies to
		/// appended items as well.
		/// </summary>
		public void Add(VFlash iElementToAdd)
		{
			Insert(Count(), iElementToAdd);
		}
		
		/// <summary>
		/// A null argument returns false without an event. Otherwise OnChanged fires even when
		/// nothing was removed, and in edit mode the element's IDs leave the root map first.
		/// </summary>
		public bool Remove(VFlash iElementToRemove)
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
            // The remover visits the collection as a whole, clearing every child's map entries
            // before the list is emptied.
            if (IsInEditMode)
            {
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
			OnChanged();
		}
		#endregion

		#region IEnumerable<VFlash> Members

		public IEnumerator<VFlash> GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}

		#endregion

		#region IList<VFlash> Members

		public VFlash this[int iValue]
		{
			get
			{
				return mCollection[iValue];
			}
			// Direct list assignment, without the map registration or OnChanged that Insert
			// performs.
			set
			{
				mCollection[iValue] = value;
			}
		}

		public VFlash Find(Predicate<VFlash> iPredicate)
		{
			return mCollection.Find(iPredicate);
		}

		public List<VFlash> FindAll(Predicate<VFlash> iPredicate)
		{
			return mCollection.FindAll(iPredicate);
		}
		#endregion

		#region ICollection<VFlash> Members

		public bool Contains(VFlash item)
		{
			return mCollection.Contains(item);
		}

		int ICollection<VFlash>.Count
        {
			get { return Count(); }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}
		#endregion

		#region List Methods

		public int FindIndex(Predicate<VFlash> predicate)
		{
			return mCollection.FindIndex(predicate);
		}

		public int FindIndex(int startIndex, Predicate<VFlash> predicate)
		{
			return mCollection.FindIndex(startIndex, predicate);
		}

		public int FindIndex(int startIndex, int count, Predicate<VFlash> predicate)
		{
			return mCollection.FindIndex(startIndex, count, predicate);
		}

		public void ForEach(Action<VFlash> item)
		{
			mCollection.ForEach(item);
		}

		public int IndexOf(VFlash item)
		{
			return mCollection.IndexOf(item);
		}

		public int IndexOf(VFlash item, int index)
		{
			return mCollection.IndexOf(item, index);
		}

		public int IndexOf(VFlash item, int index, int count)
		{
			return mCollection.IndexOf(item, index, count);
		}

		/// <summary>
		/// The item's physical parent is left as it is here. Only the edit-mode map registration
		/// and the change event are done.
		/// </summary>
		public void Insert(int index, VFlash item)
		{
			if (IsInEditMode)
			{
				InvokeIdRefMapAdderAndLinkResolver(item);
			}
			mCollection.Insert(index, item);
			OnChanged();
		}

		/// <summary>
		/// Delegates to Remove, so cleanup and OnChanged run. A bad index throws from the list
		/// before that.
		/// </summary>
		public void RemoveAt(int index)
		{
			Remove(mCollection[index]);
		}
		
		public void CopyTo(VFlash[] array, int arrayIndex)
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
		/// Returns a new collection that holds the same flash objects.
		/// </summary>
		public VOdxElementCollection GetAsOdxElementCollection()
		{
			VOdxElementCollection lCollection = new VOdxElementCollection();

			foreach (VFlash element in mCollection)
			{
				lCollection.Add(element);
			}

			return lCollection;
		}

		#endregion

		#region Handling for XPATH

		/// <summary>
		/// The parent's index output is ignored, because the path names the collection element
		/// itself.
		/// </summary>
		public override string GetXPath(VXPathType type)
		{
			string result = "";
			string lTheIndex = "" ;
			result += GetPhysicalParent().GetInternalXPath(this, ref lTheIndex, type);
			return (result + "/FLASHS");
		}

		/// <summary>
		/// The parent's path is built first. Then index is set for the caller: a SHORT-NAME
		/// predicate when the caller is qualified and type is ShortName, otherwise its 1-based
		/// position among entries sharing its XML tag. Example: for entries F1, F2, F3, F4 with
		/// equal tags and caller F2, the loop stops at F2 after counting F1, giving "2".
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

				foreach (VFlash lOdxElement in mCollection)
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
		/// The step is the caller's tag text followed by "S".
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
			visitor.VisitFlashCollection(this);
		}

        /// <summary>
        /// Only a flash element under the flash tag is added. Every other tag or element type
        /// returns false.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
			VFlash lFlash = iElement as VFlash;
            if (null == lFlash)
            {
                return false;
            }

			switch (iEnum)
			{
				case VOdxTagEnum.OT_Flash:
				{
					Add(lFlash);
					return true;
				}
				default:
				{
					return false;
				}
			}
        }
		#endregion //implementation of the visitor pattern

	} // class VFlashCollection

} //namespace Vector.ODXToolset.ODX201Model
