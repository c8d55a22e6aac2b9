/*
 * Holds the ordered PHYS-SEGMENTS children of an ODX element as a list of VPhysSegment objects and
 * keeps model bookkeeping in step with changes. Add, RemoveAt and HandleTag go through Insert or
 * Remove, which set the child's parent, update the root element's ID map while the model is in
 * edit mode, and raise OnChanged. The XPath methods join the parent's path with the fixed name
 * PHYS-SEGMENTS and report a child either by short name or by 1-based position.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VPhysSegmentCollection : VOdxElement, IOdxElementCollection, IList<VPhysSegment>
	{
		public VPhysSegmentCollection(VOdxElement iParent)
			: base(iParent)
		{
			mCollection = new List<VPhysSegment>();
			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_PhysSegments);
		}

		/// <summary>
		/// Deep copy: each segment is cloned with this collection as its parent and stored
		/// directly, so copying does no edit-mode registration and raises no OnChanged.
		/// </summary>
		public VPhysSegmentCollection(VPhysSegmentCollection iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			mCollection = new List<VPhysSegment>();
			SetRootElement(iParent.GetRootElement());
			foreach (VPhysSegment obj in iRhs.mCollection)
			{
				mCollection.Add(obj.ClonePhysSegment(this));
			}
			SetRootElement(iParent.GetRootElement());
		}
		public VPhysSegmentCollection Clone(VOdxElement iParent)
		{
			return new VPhysSegmentCollection(this, iParent);
		}
		// ---start of custom methods 
		public int Count()
		{
			return mCollection.Count;
		}
		public void Add(VPhysSegment iElementToAdd)
		{
			// Appending is an Insert at the end, so Insert's parenting and edit-mode steps apply
			// to Add too.
			Insert(Count(), iElementToAdd);
		}
		public bool Remove(VPhysSegment iElementToRemove)
		{
			// A null argument returns false without touching the list or raising OnChanged.
			if (iElementToRemove != null)
			{
				// In edit mode the element's IDs leave the root element's map before the element
				// leaves the list.
				if (IsInEditMode == true)
					iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
				bool notYetRemoved = mCollection.Remove(iElementToRemove);
				// OnChanged fires even if the element was not present; the result is
				// List.Remove's, true only when something was removed.
				OnChanged();
				return notYetRemoved;
			}
			return false;
		}
		public void Clear()
		{
			// The remover visits this collection before the list is emptied, so the segments are
			// still in it.
			if (IsInEditMode == true)
				Accept(new IdRefMapRemover(GetRootElement()));
			mCollection.Clear();
			OnChanged();
		}
		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>A VPhysSegment that can be used to iterate through the collection.</returns>
		public new IEnumerator<VPhysSegment> GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}
		public VPhysSegment this[int iValue]
		{
			get { return mCollection[iValue]; }
			set { mCollection[iValue] = value; }
		}
		public VPhysSegment Find(Predicate<VPhysSegment> iPredicate)
		{
			return mCollection.Find(iPredicate);
		}
		public List<VPhysSegment> FindAll(Predicate<VPhysSegment> iPredicate)
		{
			return mCollection.FindAll(iPredicate);
		}
		// ---end of custom methods 
		// ---start of CollectionWrapper command handling 
		public bool Contains(VPhysSegment item) { return mCollection.Contains(item); }
		public int FindIndex(Predicate<VPhysSegment> predicate) { return mCollection.FindIndex(predicate); }
		public int FindIndex(int startIndex, Predicate<VPhysSegment> predicate) { return mCollection.FindIndex(startIndex, predicate); }
		public int FindIndex(int startIndex, int count, Predicate<VPhysSegment> predicate) { return mCollection.FindIndex(startIndex, count, predicate); }
		public void ForEach(Action<VPhysSegment> item) { mCollection.ForEach(item); }
		public int IndexOf(VPhysSegment item) { return mCollection.IndexOf(item); }
		public int IndexOf(VPhysSegment item, int index) { return mCollection.IndexOf(item, index); }
		public int IndexOf(VPhysSegment item, int index, int count) { return mCollection.IndexOf(item, index, count); }
		public void Insert(int index, VPhysSegment item)
		{
			// The parent is set first so the segment already sits under this collection when its
			// IDs are registered and links resolved; the list changes only after that.
			item.SetPhysicalParent(this);
			if (IsInEditMode == true)
				InvokeIdRefMapAdderAndLinkResolver(item);
			mCollection.Insert(index, item);
			OnChanged();
		}
		/// <summary>
		/// Goes through Remove so edit-mode cleanup and OnChanged still run; an index outside
		/// 0..Count-1 throws from the list indexer.
		/// </summary>
		public void RemoveAt(int index) { Remove(mCollection[index]); }
		// ---end of CollectionWrapper command handling 
		public VOdxElementCollection GetAsOdxElementCollection()
		{
			VOdxElementCollection lCollection = new VOdxElementCollection();
			foreach (VPhysSegment obj in mCollection)
				lCollection.Add(obj);
			return lCollection;
		}
		public override string GetXPath(VXPathType type)
		{
			string lPath = string.Empty;
			string index = string.Empty;
			lPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);
			lPath += "/PHYS-SEGMENTS";
			return lPath;
		}
		public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
		{
			string lPath = string.Empty;
			// The parent's part of the path comes first; that call may also write index, but the
			// code below always overwrites it with the caller's position.
			lPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);

			VQualified qualifiedCaller = callerElement as VQualified;
			// With ShortName paths a qualified caller is named by a predicate such as
			// SHORT-NAME='X'.
			if (qualifiedCaller != null && type == VXPathType.ShortName)
				index = "SHORT-NAME='" + qualifiedCaller.GetShortName() + "'";
			else
			{
				// Otherwise index is the caller's 1-based position among children with the same
				// XML tag. Example: for [A addrdef, B sizedef, C addrdef] and caller C, A raises i
				// to 2, B is skipped, C breaks, giving "2". If the caller is absent, i ends one
				// past the same-tag count.
				int i = 1;
				foreach (VPhysSegment child in mCollection)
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
		private string GetNameForXPATH(VOdxElement callerElement) { return "PHYS-SEGMENTS"; }

		/// <summary>
		/// Directly derived from interface VOdxElement.
		/// </summary>
		/// <param name="visitor">The visitor</param>
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitPhysSegmentCollection(this);
		}

		/// <summary>
		/// Directly derived from interface VOdxElement.
		/// </summary>
		/// <param name="iEnum">The XML tag-ID</param>
		/// <param name="iElement">The VOdxElement *child to handle</param>
		/// <returns>True if tag successfully handled. False else.</returns>
		public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
		{
			// Only VPhysSegment children under the two segment tags are taken; anything else
			// returns false.
			VPhysSegment lElement = iElement as VPhysSegment;
			if (lElement == null) 
				return false;
			switch (iEnum)
			{
				case VOdxTagEnum.OT_AddrdefPhysSegment:
				case VOdxTagEnum.OT_SizedefPhysSegment:
					this.Add(lElement);
					return true;
				default:
					return false;
			}
		}

		public void CopyTo(VPhysSegment[] array, int arrayIndex)
		{
			mCollection.CopyTo(array, arrayIndex);
		}

		#region ICollection<VPhysSegment> Members

		int ICollection<VPhysSegment>.Count
		{
			get { return Count(); }
		}

		#endregion

		#region ICollection<VPhysSegment> Members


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

		private List<VPhysSegment> mCollection;
	}
}
