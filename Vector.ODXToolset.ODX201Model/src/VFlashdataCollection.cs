/*
 * Keeps the flash data children of a parent element in an ordered list behind IList. Both the
 * extern and the intern flash data tags add to this one list. Insert sets each item's parent and,
 * in edit mode, registers it in the root's ID/reference map and resolves its links. Remove and
 * Clear first run IdRefMapRemover in edit mode. Each change ends with OnChanged. XPath steps are
 * built on the parent's path, and this collection always uses one fixed step name.
 */
using System;
using System.Collections;
using System.Collections.Generic;




namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
	public class VFlashdataCollection : VOdxElement
		  , IOdxElementCollection
		  , IList<VFlashdata>
	{
		/// <summary>
		/// Extern and intern entries share this list, so their order here drives the XPath index.
		/// </summary>
		private List<VFlashdata> mCollection;

		public VFlashdataCollection(VOdxElement iParent) : base(iParent)
		{
			mCollection = new List<VFlashdata>();
			SetRootElement(iParent.GetRootElement());

			SetOdxTag(VOdxTagEnum.OT_Flashdatas);
		}

		/// <summary>
		/// Children are copied with CloneFlashdata under this collection, so the copy owns separate
		/// elements.
		/// </summary>
		public VFlashdataCollection(VFlashdataCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			mCollection = new List<VFlashdata>();
			SetRootElement(iParent.GetRootElement());

			foreach (VFlashdata elem in iRhs.mCollection)
			{
				mCollection.Add(elem.CloneFlashdata(this));
			}
			SetRootElement(iParent.GetRootElement());

		}

		#region IList<T> Members
		public VFlashdataCollection Clone(VOdxElement iParent)
		{
			return new VFlashdataCollection(this, iParent);
		}

		public int Count()
		{
			return mCollection.Count;
		}

		/// <summary>
		/// Appending goes through Insert, keeping parent setup and edit-mode registration in one
		/// place.
		/// </summary>
		public void Add(VFlashdata iElementToAdd)
		{
			Insert(Count(), iElementToAdd);
		}
		
		/// <summary>
		/// Null returns false silently. For any other element, OnChanged fires whether or not it
		/// was found, and in edit mode its map entries are removed beforehand.
		/// </summary>
		public bool Remove(VFlashdata iElementToRemove)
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
            // The remover runs over the collection itself, so every child's IDs are removed from
            // the root map before the list is emptied.
            if (IsInEditMode)
            {
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
			OnChanged();
		}
		#endregion

		#region IEnumerable<VFlashdata> Members

		public IEnumerator<VFlashdata> GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}

		#endregion

		#region IList<VFlashdata> Members

		public VFlashdata this[int iValue]
		{
			get
			{
				return mCollection[iValue];
			}
			// Assigning by index bypasses the parent, map and change handling that Insert applies.
			set
			{
				mCollection[iValue] = value;
			}
		}

		public VFlashdata Find(Predicate<VFlashdata> iPredicate)
		{
			return mCollection.Find(iPredicate);
		}

		public List<VFlashdata> FindAll(Predicate<VFlashdata> iPredicate)
		{
			return mCollection.FindAll(iPredicate);
		}
		#endregion

		#region ICollection<VFlashdata> Members

		public bool Contains(VFlashdata item)
		{
			return mCollection.Contains(item);
		}

		int ICollection<VFlashdata>.Count
        {
			get { return Count(); }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}
		#endregion

		#region List Methods

		public int FindIndex(Predicate<VFlashdata> predicate)
		{
			return mCollection.FindIndex(predicate);
		}

		public int FindIndex(int startIndex, Predicate<VFlashdata> predicate)
		{
			return mCollection.FindIndex(startIndex, predicate);
		}

		public int FindIndex(int startIndex, int count, Predicate<VFlashdata> predicate)
		{
			return mCollection.FindIndex(startIndex, count, predicate);
		}

		public void ForEach(Action<VFlashdata> item)
		{
			mCollection.ForEach(item);
		}

		public int IndexOf(VFlashdata item)
		{
			return mCollection.IndexOf(item);
		}

		public int IndexOf(VFlashdata item, int index)
		{
			return mCollection.IndexOf(item, index);
		}

		public int IndexOf(VFlashdata item, int index, int count)
		{
			return mCollection.IndexOf(item, index, count);
		}

		/// <summary>
		/// The physical parent is set before resolving, so link resolution sees the item under this
		/// collection.
		/// </summary>
		public void Insert(int index, VFlashdata item)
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
		/// Uses Remove for map cleanup and the change event. An out-of-range index throws first.
		/// </summary>
		public void RemoveAt(int index)
		{
			Remove(mCollection[index]);
		}
		
		public void CopyTo(VFlashdata[] array, int arrayIndex)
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
		/// The returned collection is new, but it holds the same flash data objects.
		/// </summary>
		public VOdxElementCollection GetAsOdxElementCollection()
		{
			VOdxElementCollection lCollection = new VOdxElementCollection();

			foreach (VFlashdata element in mCollection)
			{
				lCollection.Add(element);
			}

			return lCollection;
		}

		#endregion

		#region Handling for XPATH

		/// <summary>
		/// The index from the parent is dropped, because the path points at the collection element.
		/// </summary>
		public override string GetXPath(VXPathType type)
		{
			string result = "";
			string lTheIndex = "" ;
			result += GetPhysicalParent().GetInternalXPath(this, ref lTheIndex, type);
			return (result + "/FLASHDATAS");
		}

		/// <summary>
		/// The parent path comes first. The caller's index is a SHORT-NAME predicate for qualified
		/// callers in ShortName mode, otherwise a 1-based count of entries whose XML tag equals the
		/// caller's. Example: for an extern entry E1, an intern entry I1 and an extern entry E2,
		/// with caller E2 and different tags for extern and intern, only E1 matches before it, so
		/// index is "2".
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

				foreach (VFlashdata lOdxElement in mCollection)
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
		/// The step name is fixed whatever the caller's tag, so extern and intern entries sit under
		/// the same step.
		/// </summary>
		private string GetNameForXPATH(VOdxElement callerElement)
		{
		    return "FLASHDATAS";
		}

		#endregion // Handling for XPATH
		#region implementation of the visitor pattern

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitFlashdataCollection(this);
		}

        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
			VFlashdata lFlashdata = iElement as VFlashdata;
            if (null == lFlashdata)
            {
                return false;
            }

			switch (iEnum)
			{
				// Both flash data tags add to this same list.
				case VOdxTagEnum.OT_ExternFlashdata:
				case VOdxTagEnum.OT_InternFlashdata:
				{
					Add(lFlashdata);
					return true;
				}
				default:
				{
					return false;
				}
			}
        }
		#endregion //implementation of the visitor pattern

	} // class VFlashdataCollection

} //namespace Vector.ODXToolset.ODX201Model
