/*
 * Keeps an ordered list of tables under one parent and exposes it as an IList<VTable>. Every
 * addition goes through Insert, which sets the table's physical parent and, in edit mode,
 * registers its ids and resolves its links. Remove, RemoveAt and Clear undo that registration in
 * edit mode before they change the list. The class also builds XPath steps for its tables, either
 * by short name or by 1-based position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
	public class VTableCollection : VOdxElement, IOdxElementCollection, IList<VTable>, ICollection<VTable>, IEnumerable<VTable>, IEnumerable
	{
		public VTableCollection(VOdxElement iParent) : base(iParent)
		{
			this.mCollection = new List<VTable>();
			this.SetRootElement(iParent.GetRootElement());
			this.SetOdxTag(VOdxTagEnum.OT_Tables);
		}

		public VTableCollection(VTableCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			this.mCollection = new List<VTable>();
			this.SetRootElement(iParent.GetRootElement());
			// Each table is deep-cloned with this collection as its parent, so the copy shares no
			// tables with the source.
			foreach (VTable vtable in iRhs.mCollection)
			{
				this.mCollection.Add(vtable.Clone(this));
			}
			this.SetRootElement(iParent.GetRootElement());
		}

		public VTableCollection Clone(VOdxElement iParent)
		{
			return new VTableCollection(this, iParent);
		}

		public int Count()
		{
			return this.mCollection.Count;
		}

		public void Add(VTable iElementToAdd)
		{
			// Appending is done by inserting at the current count, so parent setting and id
			// registration work the same way as in Insert.
			this.Insert(this.Count(), iElementToAdd);
		}

		public bool Remove(VTable iElementToRemove)
		{
			if (iElementToRemove != null)
			{
				// In edit mode the table's ids leave the root's id-ref map before the table leaves
				// the list. OnChanged fires even when the table was not in the list, and a null
				// argument returns false with no change.
				if (base.IsInEditMode)
				{
					iElementToRemove.Accept(new IdRefMapRemover(this.GetRootElement()));
				}
				bool result = this.mCollection.Remove(iElementToRemove);
				this.OnChanged();
				return result;
			}
			return false;
		}

		public void Clear()
		{
			if (base.IsInEditMode)
			{
				this.Accept(new IdRefMapRemover(this.GetRootElement()));
			}
			this.mCollection.Clear();
			this.OnChanged();
		}

		public IEnumerator<VTable> GetEnumerator()
		{
			return this.mCollection.GetEnumerator();
		}

		public VTable this[int iValue]
		{
			get
			{
				return this.mCollection[iValue];
			}
			set
			{
				this.mCollection[iValue] = value;
			}
		}

		public VTable Find(Predicate<VTable> iPredicate)
		{
			return this.mCollection.Find(iPredicate);
		}

		public List<VTable> FindAll(Predicate<VTable> iPredicate)
		{
			return this.mCollection.FindAll(iPredicate);
		}

		public bool Contains(VTable item)
		{
			return this.mCollection.Contains(item);
		}

		public int FindIndex(Predicate<VTable> predicate)
		{
			return this.mCollection.FindIndex(predicate);
		}

		public int FindIndex(int startIndex, Predicate<VTable> predicate)
		{
			return this.mCollection.FindIndex(startIndex, predicate);
		}

		public int FindIndex(int startIndex, int count, Predicate<VTable> predicate)
		{
			return this.mCollection.FindIndex(startIndex, count, predicate);
		}

		public void ForEach(Action<VTable> item)
		{
			this.mCollection.ForEach(item);
		}

		public int IndexOf(VTable item)
		{
			return this.mCollection.IndexOf(item);
		}

		public int IndexOf(VTable item, int index)
		{
			return this.mCollection.IndexOf(item, index);
		}

		public int IndexOf(VTable item, int index, int count)
		{
			return this.mCollection.IndexOf(item, index, count);
		}

		public void Insert(int index, VTable item)
		{
			// The parent is set first. Then, in edit mode, the table's ids are added to the root
			// map and its links resolved, and only after that is the table placed at index.
			item.SetPhysicalParent(this);
			if (base.IsInEditMode)
			{
				base.InvokeIdRefMapAdderAndLinkResolver(item);
			}
			this.mCollection.Insert(index, item);
			this.OnChanged();
		}

		public void RemoveAt(int index)
		{
			// This is routed through Remove so the edit-mode id cleanup also applies; an
			// out-of-range index throws from the list indexer.
			this.Remove(this.mCollection[index]);
		}

		public VOdxElementCollection GetAsOdxElementCollection()
		{
			VOdxElementCollection result = new VOdxElementCollection();
			using (List<VTable>.Enumerator enumerator = this.mCollection.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					VTable item = enumerator.Current;
					result.Add(item);
				}
			}
			return result;
		}

		public override string GetXPath(VXPathType type)
		{
			string text = "";
			string text2 = "";
			text += this.GetPhysicalParent().GetInternalXPath(this, ref text2, type);
			return text + "/TABLES";
		}

		public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
		{
			string text = "";
			// The parent's path comes first, and index is then overwritten with this caller's
			// selector.
			text += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);
			VQualified vqualified = callerElement as VQualified;
			if (vqualified != null && type == VXPathType.ShortName)
			{
				// In short-name mode the selector is the caller's short name, for example
				// SHORT-NAME='T1'.
				index = "SHORT-NAME='" + vqualified.GetShortName() + "'";
			}
			else
			{
				// Otherwise the selector is the caller's 1-based position among tables with the
				// same XML tag. With tables A, B and C sharing a tag and C as the caller, i ends
				// at 3. A caller that is not in the list gets the number of such tables plus one.
				int i = 1;
				using (List<VTable>.Enumerator enumerator = this.mCollection.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						VTable vtable = enumerator.Current;
						VOdxElement vodxElement = vtable;
						if (vodxElement.GetXmlTag() == callerElement.GetXmlTag())
						{
							if (vodxElement == callerElement)
							{
								break;
							}
							i++;
						}
					}
				}
				index = i.ToString();
			}
			return text + "/" + this.GetNameForXPATH(callerElement);
		}

		private string GetNameForXPATH(VOdxElement callerElement)
		{
			// The path step is the mapped name of the caller's ODX tag with S appended.
			string text = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
			return text + "S";
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitTableCollection(this);
		}

		public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
		{
			// Only a VTable under the table tag is taken, and it is appended through Add.
			VTable vtable = iElement as VTable;
			if (vtable == null)
			{
				return false;
			}
			VOdxTagEnum odxTagEnum = iEnum;
			if (odxTagEnum != VOdxTagEnum.OT_Table)
			{
				return false;
			}
			this.Add(vtable);
			return true;
		}

		public void CopyTo(VTable[] array, int arrayIndex)
		{
			this.mCollection.CopyTo(array, arrayIndex);
		}

		int ICollection<VTable>.Count
		{
			get
			{
				return this.Count();
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.mCollection.GetEnumerator();
		}

		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		private List<VTable> mCollection;
	}
}
