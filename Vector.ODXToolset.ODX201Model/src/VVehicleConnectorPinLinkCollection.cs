/*
 * Stores the ordered pin references of an element and exposes them as an IList. Mutations share
 * one path. Insert attaches the link to this collection, registers its ids and resolves links
 * while the model is in edit mode, then raises OnChanged. Remove and Clear unregister ids before
 * removing. GetXPath and GetInternalXPath climb through the physical parent to the root, and this
 * collection appends its own step and the caller's index. The parser adds references through
 * HandleTag, which calls Add.
 */
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
	/// <summary>
	/// ODX-class representing the ODX data-type VEHICLE-CONNECTOR-PINREFS
	/// </summary>
	[System.Serializable]
	public class VVehicleConnectorPinLinkCollection : VOdxElement, 
		IOdxElementCollection,
		IList<VVehicleConnectorPinLink>
	{

        /// <summary>
        /// Order is document order and determines the positional XPath index.
        /// </summary>
        private List<VVehicleConnectorPinLink> mCollection;

		// constructor
		public VVehicleConnectorPinLinkCollection(VOdxElement iParent) :
			base(iParent)
		{
            mCollection = new List<VVehicleConnectorPinLink>();
			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_VehicleConnectorPinRefs);
		}

		// copy-constructor
		public VVehicleConnectorPinLinkCollection(VVehicleConnectorPinLinkCollection iRhs, VOdxElement iParent) :
			base(iRhs, iParent)
		{
            mCollection = new List<VVehicleConnectorPinLink>();
			SetRootElement(iParent.GetRootElement());
			foreach (VVehicleConnectorPinLink iter in iRhs.mCollection)
			{
                // Every pin link is cloned with this collection as parent. The link copy
                // constructor clones its ILink but starts with an empty resolved-pin holder, so
                // the copy does not share state with iRhs.
                mCollection.Add(iter.Clone(this));
			}
			SetRootElement(iParent.GetRootElement());
		}

		// clone operation
		public VVehicleConnectorPinLinkCollection Clone(VOdxElement iParent)
		{
			return new VVehicleConnectorPinLinkCollection(this, iParent);
		}

        /// <summary>
        /// Backs the explicit ICollection Count property further down.
        /// </summary>
        public int Count()
        {
            return mCollection.Count;
        }

        public void Add(VVehicleConnectorPinLink iElementToAdd)
        {
            // Appends via Insert at Count(), reusing its parent, edit-mode and OnChanged handling.
            Insert(Count(), iElementToAdd);
        }

        public bool Remove(VVehicleConnectorPinLink iElementToRemove)
        {
			// Returns false for null without raising OnChanged.
			if (iElementToRemove != null)
			{
				if (IsInEditMode)
				{
					// The link's id/ref entries are cleared while it is still part of the list.
					iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
				}
				bool result = mCollection.Remove(iElementToRemove);
				// The change notification fires even if the link was not found.
				OnChanged();
				return result;
			}
			return false;
        }

        public void Clear()
        {
			if (IsInEditMode)
			{
				// The whole collection goes to the remover first, while its links are still in the
				// list, and only then is the list emptied.
				this.Accept(new IdRefMapRemover(GetRootElement()));
			}
            mCollection.Clear();
			OnChanged();
        }

        public IEnumerator<VVehicleConnectorPinLink> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        public VVehicleConnectorPinLink this[int iValue] 
        {
            get { return mCollection[iValue]; }
			// Replaces the slot without setting a parent, registering ids or raising OnChanged,
			// unlike Insert.
			set { mCollection[iValue] = value; }
        }

        public VVehicleConnectorPinLink Find(System.Predicate<VVehicleConnectorPinLink> iPredicate)
        { 
            // Gives null when no link matches the predicate.
            return mCollection.Find(iPredicate);
        }

        public List<VVehicleConnectorPinLink> FindAll(System.Predicate<VVehicleConnectorPinLink> iPredicate)
        { 
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VVehicleConnectorPinLink item)
        {
            return mCollection.Contains(item);
        }

		public int FindIndex(System.Predicate<VVehicleConnectorPinLink> predicate)
		{
			return mCollection.FindIndex(predicate);
		}

		
		public int FindIndex(int startIndex, System.Predicate<VVehicleConnectorPinLink> predicate)
		{
			return mCollection.FindIndex(startIndex, predicate);
		}

		
		public int FindIndex(int startIndex, int count, System.Predicate<VVehicleConnectorPinLink> predicate)
		{ 
			return mCollection.FindIndex(startIndex, count, predicate);
		}

		
		public void ForEach(System.Action<VVehicleConnectorPinLink> item)
		{
			mCollection.ForEach(item);
		}

		
		public int IndexOf(VVehicleConnectorPinLink item)
		{
			return mCollection.IndexOf(item);
		}

		
		public int IndexOf(VVehicleConnectorPinLink item, int index)
		{
			return mCollection.IndexOf(item, index);
		}

		
		public int IndexOf(VVehicleConnectorPinLink item, int index, int count)
		{
			return mCollection.IndexOf(item, index, count);
		}

		
		public void Insert(int index, VVehicleConnectorPinLink item)
		{
			// A null link throws NullReferenceException here. The parent is set before edit-mode
			// registration and link resolution, which run before the link enters the list.
			item.SetPhysicalParent(this);

			if (IsInEditMode)
			{
				InvokeIdRefMapAdderAndLinkResolver(item);
			}

			// index may be from 0 through Count().
			mCollection.Insert(index, item);
			OnChanged();
		}

		
		public void RemoveAt(int index)
		{
			// Goes through Remove, so edit-mode cleanup and OnChanged apply; an out-of-range index
			// throws ArgumentOutOfRangeException.
			Remove(mCollection[index]);
		}

		public VOdxElementCollection GetAsOdxElementCollection() 
		{
			// A fresh collection is produced on each call, containing the same link objects; it
			// does not follow later changes here.
			VOdxElementCollection result = new VOdxElementCollection();
			foreach (var item in mCollection)
			{
				result.Add(item);
			}
			return result;
		}

        public override string GetXPath(VXPathType type)
        {
            string result = "";
            string index = "";

            // The parent's index for this collection is discarded, and the path ends with the
            // fixed collection name.
            result += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            return result + "/VEHICLE-CONNECTOR-PIN-REFS";
        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string result = "";

            // The parent's segment is built first; the index it writes is then overwritten with
            // the caller's index.
            result += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified qualified = callerElement as VQualified;
            // VVehicleConnectorPinLink derives from VOdxElement, not VQualified, so a plain pin
            // link takes the positional branch even in ShortName mode.
            if ((qualified != null) && (type == VXPathType.ShortName))
            {
                index = "SHORT-NAME='" + qualified.GetShortName() + "'";
            }
            else
            {
                // Counts, from 1, the links sharing the caller's XML tag up to the caller. For
                // links L1, L2, L3 with one tag and the caller L3, i becomes 3. A caller not in
                // the list gets the same-tag count plus one.
                int i = 1;
                foreach (var element in mCollection)
                {
                    VOdxElement odxNode = element as VOdxElement;
                    if (odxNode.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (odxNode == callerElement)
                        {
                            break;
                        }
                        i++;
                    }
                }
                index = i.ToString();
            }

            // The returned string has no predicate; the index is returned only through the ref
            // parameter.
            return result + "/" + GetNameForXPATH(callerElement);
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // The step name is the caller's mapped tag name with "S" appended.
            string result = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            result += "S";
            return result;
        }

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitVehicleConnectorPinLinkCollection(this);
		}

		public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
		{
            VVehicleConnectorPinLink iValue = iElement as VVehicleConnectorPinLink;
			if (iValue == null)
			{
				return false;
			}

	   // Only OT_VehicleConnectorPinRef adds a link; other tags or non-link elements return false.
	   switch (iEnum)
		{
         case VOdxTagEnum.OT_VehicleConnectorPinRef:
            this.Add(iValue);
            break;
         default:
            return false;
        }

        return true;
		}

      #region IList Members

		public void CopyTo(VVehicleConnectorPinLink[] array, int arrayIndex)
		{
			// Copies the elements of the VOdxElementCollection to an array, starting at a particular array index. 
			mCollection.CopyTo(array, arrayIndex);
		}
		/// <summary>
		/// Explicit, so the interface property can coexist with the public Count() method.
		/// </summary>
		int ICollection<VVehicleConnectorPinLink>.Count
		{
			get
			{
				return Count();
			}
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}
		#endregion
	}
}
