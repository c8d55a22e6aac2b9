/*
 * Holds an ordered list of VComparamSpec children under one parent element and exposes it through
 * IList plus the collection interface the rest of the model uses. Every add goes through Insert,
 * and every removal goes through Remove or Clear. In edit mode these calls update the root's
 * id/ref map before the list changes, and each of them calls OnChanged afterwards. The XPath
 * methods build a path segment for the collection itself and an indexed segment for each child by
 * asking the physical parent first. HandleTag is the parser entry point that appends parsed specs.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VComparamSpecCollection : VOdxElement, IOdxElementCollection, System.Collections.Generic.IList<VComparamSpec>
	{
 		/// <summary>
 		/// Backing store; list order is the document order used by the positional XPath index.
 		/// </summary>
 		private List<VComparamSpec> mCollection;

		public VComparamSpecCollection(VOdxElement iParent)
			: base(iParent)
		{
			this.mCollection = new List<VComparamSpec>();

			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_ComparamSpecCollection);
		}

		/// <summary>
		/// Each child is cloned with this collection as its new parent, so the copy owns
		/// independent elements rather than sharing them with iRhs.
		/// </summary>
		public VComparamSpecCollection(VComparamSpecCollection iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			this.mCollection = new List<VComparamSpec>();

			// Clone collection
			SetRootElement(iParent.GetRootElement());
			foreach (VComparamSpec element in iRhs.mCollection)
			{
				this.mCollection.Add(element.Clone(this));
			}
			SetRootElement(iParent.GetRootElement());
		}

		public VComparamSpecCollection Clone(VOdxElement iParent)
		{
			return new VComparamSpecCollection(this, iParent);
		}

		public int Count()
		{
			return mCollection.Count;
		}

		public void Add(VComparamSpec iElementToAdd)
		{
			// Appending through Insert at index Count() keeps the edit-mode registration and
			// OnChanged in a single place.
			Insert(Count(), iElementToAdd);
		}

		public bool Remove(VComparamSpec iElementToRemove)
		{
			// A null argument returns false without raising OnChanged; any other call raises
			// OnChanged even when the element was not in the list.
			if (null == iElementToRemove)
				return false;
			if (IsInEditMode)
			{
				// The element's ids are taken out of the root's map before it leaves the list,
				// while it is still reachable.
				IdRefMapRemover remover = new IdRefMapRemover(GetRootElement());
				iElementToRemove.Accept(remover);
			}
			bool wReturnValue = this.mCollection.Remove(iElementToRemove);


			OnChanged();
			return wReturnValue;
		}

		public void Clear()
		{
			if (IsInEditMode)
			{
				// Accept dispatches to VisitComparamSpecCollection, so the remover walks the whole
				// collection and its children in one pass before the list is emptied.
				Accept(new IdRefMapRemover(GetRootElement()));
			}

			mCollection.Clear();

			OnChanged();
		}

		public System.Collections.Generic.IEnumerator<VComparamSpec> GetEnumerator()
		{
			return this.mCollection.GetEnumerator();
		}

		/// <summary>
		/// The setter writes straight into the list, without the id-map step or the OnChanged call
		/// that Insert and Remove perform.
		/// </summary>
		public VComparamSpec this[int iValue] { get { return this.mCollection[iValue]; } set { this.mCollection[iValue] = value; } }


		public VComparamSpec Find(
			System.Predicate<VComparamSpec> iPredicate
		)
		{
			return this.mCollection.Find(iPredicate);
		}
		public List<VComparamSpec> FindAll(
			System.Predicate<VComparamSpec> iPredicate
		)
		{
			return this.mCollection.FindAll(iPredicate);
		}
		public bool Contains(VComparamSpec item)
		{
			return this.mCollection.Contains(item);
		}
		public int FindIndex(System.Predicate<VComparamSpec> predicate)
		{
			return this.mCollection.FindIndex(predicate);
		}
		public int FindIndex(int startIndex, System.Predicate<VComparamSpec> predicate)
		{
			return this.mCollection.FindIndex(startIndex, predicate);
		}
		public int FindIndex(int startIndex, int count, System.Predicate<VComparamSpec> predicate)
		{
			return this.mCollection.FindIndex(startIndex, count, predicate);
		}
		public void ForEach(System.Action<VComparamSpec> item)
		{
			this.mCollection.ForEach(item);
		}
		public int IndexOf(VComparamSpec item)
		{
			return this.mCollection.IndexOf(item);
		}

		public int IndexOf(VComparamSpec item, int index)
		{
			return this.mCollection.IndexOf(item, index);
		}
		public int IndexOf(VComparamSpec item, int index, int count)
		{
			return this.mCollection.IndexOf(item, index, count);
		}
		public void Insert(int index, VComparamSpec item)
		{
			// In edit mode the item is registered and its links resolved before it is placed in
			// the list.
			if (IsInEditMode)
				InvokeIdRefMapAdderAndLinkResolver(item);

			this.mCollection.Insert(index, item);

			OnChanged();
		}
		public void RemoveAt(int index)
		{
			// The list indexer throws on an out-of-range index before Remove is reached, so a bad
			// index never raises OnChanged.
			Remove(this.mCollection[index]);
		}

		/// <summary>
		/// Builds a new VOdxElementCollection snapshot each call; later changes to this list are
		/// not reflected in it.
		/// </summary>
		public VOdxElementCollection GetAsOdxElementCollection()
		{
			VOdxElementCollection vOdxElementCollection = new VOdxElementCollection();

			foreach (VComparamSpec wIterator in this.mCollection)
			{
				vOdxElementCollection.Add(wIterator);
			}

			return vOdxElementCollection;
		}

		public override string GetXPath(VXPathType type)
		{
			string wXPath = "";
			string index = "";
			// The index filled in by the parent is not needed here and is discarded.
			wXPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);

			return wXPath += "/COMPARAM-SPECS";
		}

		/// <summary>
		/// Sets index to a predicate for callerElement. In ShortName mode a qualified child gets
		/// SHORT-NAME='name'. Otherwise it gets its 1-based position among siblings with the same
		/// XML tag. For example, with children A, B, C all of one tag and caller B, wIndex ends at
		/// 2. A caller that is not in the list gets the count of same-tag children plus one.
		/// </summary>
		public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
		{
			string wXPath = "";
			wXPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);
			if (callerElement is VQualified && type == VXPathType.ShortName)
			{
				index = "SHORT-NAME='" + ((VQualified)callerElement).GetShortName() + "'";
			}
			else
			{
				int wIndex = 1;
				foreach (VComparamSpec wTmpElement in this.mCollection)
				{
					VOdxElement wVOdxElement = wTmpElement as VOdxElement;
					if (wVOdxElement.GetXmlTag() == callerElement.GetXmlTag())
					{
						if (wVOdxElement == callerElement)
							break;
						wIndex++;
					}
				}
				index = wIndex.ToString();
			}
			return wXPath += "/" + GetNameForXPATH(callerElement);
		}

		/// <summary>
		/// Derives the child segment from the caller's ODX tag name with an 'S' appended.
		/// </summary>
		private string GetNameForXPATH(VOdxElement callerElement)
		{
			string wName = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
			wName += 'S';
			return wName;
		}

		#region VOdxElement member functions
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitComparamSpecCollection(this);
		}

		public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
		{
			switch (iEnum)
			{
				#region OT_ComparamSpec
				// Only a VComparamSpec under OT_ComparamSpec is accepted; any other element or tag
				// returns false so the caller can treat it as unhandled.
				case VOdxTagEnum.OT_ComparamSpec:
					{
						VComparamSpec wComparamSpec = iElement as VComparamSpec;
						if (null == wComparamSpec)
							return false;

						Add(wComparamSpec);
						return true;
					}
				#endregion OT_ComparamSpec

				default:
					return false;
			}
		}
		#endregion

		#region IList<VComparamSpec> member functions

		public void CopyTo(VComparamSpec[] array, int arrayIndex)
		{
			mCollection.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// This is an explicit interface implementation because the public Count is a method rather
		/// than a property.
		/// </summary>
		int System.Collections.Generic.ICollection<VComparamSpec>.Count
		{
			get { return Count(); }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}
		#endregion
		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			 return this.mCollection.GetEnumerator();
		}

		#endregion
	}
}
