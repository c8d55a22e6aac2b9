using System;
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
	// Represents a collection of Matching Components
	[Serializable]
	public class VMatchingComponentCollection : VOdxElement, IOdxElementCollection, IList<VMatchingComponent>
	{
		// Construct an empty collection
		public VMatchingComponentCollection(VOdxElement iParent)
			: base(iParent)
		{
			mCollection = new List<VMatchingComponent>();
			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_MatchingComponents);
		}

		// Clone constructor
		public VMatchingComponentCollection(VMatchingComponentCollection iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			// The clone gets fresh children whose parent is this collection, so edits to the copy
			// never reach the source.
			mCollection = new List<VMatchingComponent>();
			SetRootElement(iParent.GetRootElement());
			foreach (VMatchingComponent element in iRhs.mCollection)
				mCollection.Add(element.Clone(this));
			// The root is set again after the children are cloned, so the collection ends with the
			// new parent's root.
			SetRootElement(iParent.GetRootElement());
		}

		public VMatchingComponentCollection Clone(VOdxElement iParent)
		{
			return new VMatchingComponentCollection(this, iParent);
		}

		// Return the number of MatchingComponent inside this collection
		public int Count()
		{
			return mCollection.Count;
		}

		// Add a MatchingComponent into this collection
		public void Add(VMatchingComponent iElementToAdd)
		{ 
			// Add goes through Insert so appended items also get the parent link and edit-mode
			// registration.
			Insert(Count(), iElementToAdd);
		}

		// Remove a MatchingComponent from this collection
		public bool Remove(VMatchingComponent iElementToRemove)
		{
			if (iElementToRemove != null)
			{
				// In edit mode, the element's ids and references are removed from the root's maps
				// before it leaves the list, so the maps do not point to a detached element.
				if (IsInEditMode)
				{
					IdRefMapRemover remover = new IdRefMapRemover(GetRootElement());
					iElementToRemove.Accept(remover);
				}
				bool returnValue = mCollection.Remove(iElementToRemove);
				// OnChanged fires even when the element was not in the list.
				OnChanged();
				return returnValue;
			}
			return false;
		}

		// Clear the MatchingComponent collection
		public void Clear()
		{
			// In edit mode the remover visits the whole collection, so every child's ids are
			// dropped before the list is emptied.
			if (IsInEditMode)
			{
				IdRefMapRemover remover = new IdRefMapRemover(GetRootElement());
				Accept(remover);
			}
			mCollection.Clear();
			OnChanged();
		}

		// Return the enumerator for this collection
		public IEnumerator<VMatchingComponent> GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}

		// Return the object at index
		public VMatchingComponent this[int iValue]
		{
			get { return (VMatchingComponent)mCollection[iValue]; }
			// The setter writes straight to the list: no parent assignment, no id-map update and
			// no change notification, unlike Insert.
			set { mCollection[iValue] = (VMatchingComponent)value; }
		}

		public VMatchingComponent Find(
			Predicate<VMatchingComponent> iPredicate)
		{
			return mCollection.Find(iPredicate);
		}

		public List<VMatchingComponent> FindAll(
			Predicate<VMatchingComponent> iPredicate)
		{
			return mCollection.FindAll(iPredicate);
		}

		/// <summary>
		/// Determines whether a specified element is in the Collection or not
		/// </summary>
		/// <param name="item">the element to search</param>
		/// <returns>true if element found,false if not found</returns>
		public bool Contains(VMatchingComponent item)
		{
			return mCollection.Contains(item);
		}

		public int FindIndex(Predicate<VMatchingComponent> predicate)
		{
			return mCollection.FindIndex(predicate);
		}
		
		public int FindIndex(int startIndex, Predicate<VMatchingComponent> predicate)
		{
			return mCollection.FindIndex(startIndex, predicate);
		}
		
		public int FindIndex(int startIndex, int count, Predicate<VMatchingComponent> predicate)
		{
			return mCollection.FindIndex(startIndex, count, predicate);
		}
		
		public void ForEach(Action<VMatchingComponent> item)
		{
			mCollection.ForEach(item);
		}
		
		public int IndexOf(VMatchingComponent item)
		{
			return mCollection.IndexOf(item);
		}
		
		public int IndexOf(VMatchingComponent item, int index)
		{
			return mCollection.IndexOf(item, index);
		}
		
		public int IndexOf(VMatchingComponent item, int index, int count)
		{
			return mCollection.IndexOf(item, index, count);
		}

		/// <summary>
		/// insert a new Matching Component at a specific position.
		/// </summary>
		/// <param name="index">the insertion index</param>
		/// <param name="item">the element to be inserted</param>
		public void Insert(int index, VMatchingComponent item)
		{
			// The parent is set before registration, so the adder and resolver see the element
			// already in its place in the tree.
			item.SetPhysicalParent(this);
			if (IsInEditMode)
				InvokeIdRefMapAdderAndLinkResolver(item);
			mCollection.Insert(index, item);
			OnChanged();
		}

		/// <summary>
		/// Removes an element at a specified index from the collection.
		/// </summary>
		/// <param name="index">index of the element to be removed</param>
		public void RemoveAt(int index)
		{
			// RemoveAt uses Remove, which drops the first equal item rather than strictly the one
			// at this index if the same instance appears twice.
			Remove((VMatchingComponent)mCollection[index]);
		}

		public VOdxElementCollection GetAsOdxElementCollection()
		{
			// Returns a new collection each time; adding to or removing from it does not change
			// this collection.
			VOdxElementCollection odxElementCollection= new VOdxElementCollection();
			foreach(VMatchingComponent element in mCollection)
				odxElementCollection.Add(element);

			return odxElementCollection;
		}

		/// <summary>
		/// Get the absolute XPath of this element
		/// </summary>
		/// <param name="type">The type of xpath to be get</param>
		/// <returns>The XPath of this Element</returns>
		public override string GetXPath(VXPathType type)
		{
			string XPath = "";
			string index = "";
			// The parent fills in the path up to and including this collection's owner; the index
			// it writes back is not used here.
			XPath = XPath + GetPhysicalParent().GetInternalXPath(this, ref index, type);

			XPath = XPath + "/MATCHING-COMPONENTS";
			return XPath;
		}

		/// <summary>
		/// get internal path
		/// </summary>
		/// <param name="callerElement">caller element</param>
		/// <param name="index">out index of caller element</param>
		/// <param name="type">xpath type</param>
		/// <returns>path string</returns>
		public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
		{
			string XPath = "";
			XPath = XPath + GetPhysicalParent().GetInternalXPath(this, ref index, type);

			VQualified tempVQualified = callerElement as VQualified;

			// For XPath queries a named element is addressed by its short name, for example
			// SHORT-NAME='X'; otherwise a 1-based position is used.
			if (tempVQualified != null && type == VXPathType.ShortName)
				index = "SHORT-NAME='" + tempVQualified.GetShortName() + "'";
			else
			{
				int tempIndex = 1;

				VOdxElement tempVOdxElement;

				// The position counts only siblings with the same XML tag. For example, if the
				// caller is the third element but one earlier sibling has a different tag, the
				// index is 2.
				foreach (VMatchingComponent tempDiagService in mCollection)
				{
					tempVOdxElement = (VOdxElement)tempDiagService;

					if (tempVOdxElement.GetXmlTag() == callerElement.GetXmlTag())
					{
						if (System.Object.ReferenceEquals(tempVOdxElement, callerElement))
							break;

						tempIndex++;
					}
				}

				// If the caller is not in the list, the index becomes the count of same-tag
				// siblings plus one.
				index = tempIndex.ToString();
			}

			XPath = XPath + "/" + GetNameForXPATH(callerElement);

			return XPath;
		}

		private string GetNameForXPATH(VOdxElement callerElement)
		{
			string retVal = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());

			// The segment is the element's tag name plus S.
			retVal += "S";

			return retVal;
		}

		// elements' accept methods.
		//
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitMatchingComponentCollection(this);
		}

		public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
		{
			// A non-component element is rejected before the tag is checked.
			VMatchingComponent item = iElement as VMatchingComponent;
			if (item == null)
				return false;
			
			switch (iEnum)
			{
				case VOdxTagEnum.OT_MatchingComponent:
					Add(item);
					break;
				default:
					return false;
			}

			return true;
		}

		#region Implement new added inherited members, by initial generator
		public void CopyTo(VMatchingComponent[] array, int arrayIndex)
		{
			mCollection.CopyTo(array, arrayIndex);
		}

		int ICollection<VMatchingComponent>.Count
		{
			get { return Count(); }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}

		private List<VMatchingComponent> mCollection;
		#endregion
	}
}
