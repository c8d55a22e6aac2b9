/*
 * Holds the ordered positive-response references of an ODX element as a list of VPosResponseLink
 * objects. Every addition passes through Insert and every removal through Remove, which set the
 * parent, keep the root element's ID map current while in edit mode, and raise OnChanged.
 * HandleTag appends parsed references during loading. The XPath methods build names from the ODX
 * tag mapper and report a child by short name or by 1-based position among same-tag siblings.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VPosResponseLinkCollection : VOdxElement, IOdxElementCollection, IList<VPosResponseLink>
	{
		public VPosResponseLinkCollection(VOdxElement iParent)
			: base(iParent)
		{
			mCollection = new List<VPosResponseLink>();
			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_PosResponseRefs);
		}

		/// <summary>
		/// Each link is cloned with this collection as parent and stored directly, so copying skips
		/// edit-mode registration and OnChanged.
		/// </summary>
		public VPosResponseLinkCollection(VPosResponseLinkCollection iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			mCollection = new List<VPosResponseLink>();
			SetRootElement(iParent.GetRootElement());
			foreach (VPosResponseLink obj in iRhs.mCollection)
			{
				mCollection.Add(obj.Clone(this));
			}
			SetRootElement(iParent.GetRootElement());
		}
		public VPosResponseLinkCollection Clone(VOdxElement iParent)
		{
			return new VPosResponseLinkCollection(this, iParent);
		}
		// ---start of custom methods 
		public int Count()
		{
			return mCollection.Count;
		}
		public void Add(VPosResponseLink iElementToAdd)
		{
			// Add is an Insert at the current end, so it shares Insert's parenting and
			// registration.
			Insert(Count(), iElementToAdd);
		}
		public bool Remove(VPosResponseLink iElementToRemove)
		{
			// A null argument returns false with no list change and no OnChanged.
			if (iElementToRemove != null)
			{
				// In edit mode the link's IDs are removed from the root map before the link leaves
				// the list.
				if (IsInEditMode == true)
					iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
				bool notYetRemoved = mCollection.Remove(iElementToRemove);
				// OnChanged is raised even when the element was not found; the returned flag is
				// List.Remove's result.
				OnChanged();
				return notYetRemoved;
			}
			return false;
		}
		public void Clear()
		{
			// The remover walks this collection before the list is cleared, while the links are
			// still in it.
			if (IsInEditMode == true)
				Accept(new IdRefMapRemover(GetRootElement()));
			mCollection.Clear();
			OnChanged();
		}
		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>A VPosResponseLink that can be used to iterate through the collection.</returns>
		public new IEnumerator<VPosResponseLink> GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}
		public VPosResponseLink this[int iValue]
		{
			get { return mCollection[iValue]; }
			set { mCollection[iValue] = value; }
		}
		public VPosResponseLink Find(Predicate<VPosResponseLink> iPredicate)
		{
			return mCollection.Find(iPredicate);
		}
		public List<VPosResponseLink> FindAll(Predicate<VPosResponseLink> iPredicate)
		{
			return mCollection.FindAll(iPredicate);
		}
		// ---end of custom methods 
		// ---start of CollectionWrapper command handling 
		public bool Contains(VPosResponseLink item) { return mCollection.Contains(item); }
		public int FindIndex(Predicate<VPosResponseLink> predicate) { return mCollection.FindIndex(predicate); }
		public int FindIndex(int startIndex, Predicate<VPosResponseLink> predicate) { return mCollection.FindIndex(startIndex, predicate); }
		public int FindIndex(int startIndex, int count, Predicate<VPosResponseLink> predicate) { return mCollection.FindIndex(startIndex, count, predicate); }
		public void ForEach(Action<VPosResponseLink> item) { mCollection.ForEach(item); }
		public int IndexOf(VPosResponseLink item) { return mCollection.IndexOf(item); }
		public int IndexOf(VPosResponseLink item, int index) { return mCollection.IndexOf(item, index); }
		public int IndexOf(VPosResponseLink item, int index, int count) { return mCollection.IndexOf(item, index, count); }
		public void Insert(int index, VPosResponseLink item)
		{
			// Parenting comes before registration so the link already hangs under this collection
			// when its IDs are added and its link resolved; the list changes last.
			item.SetPhysicalParent(this);
			if (IsInEditMode == true)
				InvokeIdRefMapAdderAndLinkResolver(item);
			mCollection.Insert(index, item);
			OnChanged();
		}
		/// <summary>
		/// Routed through Remove so edit-mode cleanup and OnChanged still happen; an out-of-range
		/// index throws from the list indexer.
		/// </summary>
		public void RemoveAt(int index) { Remove(mCollection[index]); }
		// ---end of CollectionWrapper command handling 
		public VOdxElementCollection GetAsOdxElementCollection()
		{
			VOdxElementCollection lCollection = new VOdxElementCollection();
			foreach (VPosResponseLink obj in mCollection)
				lCollection.Add(obj);
			return lCollection;
		}
		public override string GetXPath(VXPathType type)
		{
			string lPath = string.Empty;
			string index = string.Empty;
			// The last step is this collection's own tag text from the mapper, unlike the fixed
			// name used for segments.
			lPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);
			lPath += "/" + VOdxTagEnumMapper.EnumToChar(GetOdxTag());
			return lPath;
		}
		public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
		{
			string lPath = string.Empty;
			// The parent's path comes first; any index it writes is overwritten below with the
			// caller's position.
			lPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);

			VQualified qualifiedCaller = callerElement as VQualified;
			if (qualifiedCaller != null && type == VXPathType.ShortName)
				index = "SHORT-NAME='" + qualifiedCaller.GetShortName() + "'";
			else
			{
				// The index is the caller's 1-based position among same-tag children. Example:
				// with three links [L1, L2, L3] all sharing one tag and caller L3, L1 and L2 raise
				// i to 3 and L3 breaks, giving "3". A caller not in the list yields one past the
				// same-tag count.
				int i = 1;
				foreach (VPosResponseLink child in mCollection)
				{
					VOdxElement candidate = (VOdxElement)child;
					if (candidate.GetXmlTag() == callerElement.GetXmlTag())
					{
                        if (candidate == callerElement)
                            break;
                        ++i;
					}
				}
                index = i.ToString();
			}

			return lPath + '/' + GetNameForXPATH(callerElement);
		}
		private string GetNameForXPATH(VOdxElement callerElement)
		{
			// Plural name from the caller's tag: a tag that maps to ABC yields ABCS.
			string lPathName = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
			lPathName += "S";
			return lPathName;
		}
		/// <summary>
		/// Directly derived from interface VOdxElement.
		/// </summary>
		/// <param name="visitor">The visitor</param>
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitPosResponseLinkCollection(this);
		}

		/// <summary>
		/// Directly derived from interface VOdxElement.
		/// </summary>
		/// <param name="iEnum">The XML tag-ID</param>
		/// <param name="iElement">The VOdxElement *child to handle</param>
		/// <returns>True if tag successfully handled. False else.</returns>
		public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
		{
			// Only VPosResponseLink children under the positive-response reference tag are added;
			// anything else returns false.
			VPosResponseLink lElement = iElement as VPosResponseLink;
			if (lElement == null) 
				return false;
			switch (iEnum)
			{
				case VOdxTagEnum.OT_PosResponseRef:
					this.Add(lElement);
					return true;
				default:
					return false;
			}
		}

		public void CopyTo(VPosResponseLink[] array, int arrayIndex)
		{
			mCollection.CopyTo(array, arrayIndex);
		}

		#region ICollection<VPosResponseLink> Members

		int ICollection<VPosResponseLink>.Count
		{
			get { return Count(); }
		}

		#endregion

		#region ICollection<VPosResponseLink> Members


		public bool IsReadOnly
		{
			get { return false; }
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}

		#endregion

		private List<VPosResponseLink> mCollection;
	}
}
