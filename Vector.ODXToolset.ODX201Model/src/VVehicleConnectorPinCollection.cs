/*
 * Keeps the ordered pins of one connector and exposes them as an IList. Add, Insert, Remove,
 * RemoveAt and Clear all funnel into the same steps. They set the pin's physical parent on insert,
 * add or remove id/ref map entries while the model is in edit mode, and raise OnChanged. XPath
 * strings are built recursively: the physical parent supplies everything above, and this
 * collection adds the last step and the caller's index. HandleTag lets the parser append pins
 * through Add.
 */
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
	/// <summary>
	/// ODX-class representing the ODX data-type VEHICLE-CONNECTOR-PINS
	/// </summary>
	[System.Serializable]
	public class VVehicleConnectorPinCollection : VOdxElement, 
		IOdxElementCollection, 
		IList<VVehicleConnectorPin>
	{
        /// <summary>
        /// Element order here defines the positional index reported by GetInternalXPath.
        /// </summary>
        private List<VVehicleConnectorPin> mCollection;

		// constructor
		public VVehicleConnectorPinCollection(VOdxElement iParent) :
			base(iParent)
		{
            mCollection = new List<VVehicleConnectorPin>();
			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_VehicleConnectorPins);
		}

		// copy-constructor
		public VVehicleConnectorPinCollection(VVehicleConnectorPinCollection iRhs, VOdxElement iParent) :
			base(iRhs, iParent)
		{
            mCollection = new List<VVehicleConnectorPin>();
			SetRootElement(iParent.GetRootElement());
			foreach (VVehicleConnectorPin iter in iRhs.mCollection)
			{
                // Pins are cloned individually with the new collection as parent, giving a deep
                // copy independent of iRhs.
                mCollection.Add(iter.Clone(this));
			}
			SetRootElement(iParent.GetRootElement());
		}

		// clone operation
		public VVehicleConnectorPinCollection Clone(VOdxElement iParent)
		{
			return new VVehicleConnectorPinCollection(this, iParent);
		}

        /// <summary>
        /// The ICollection Count property at the bottom forwards to this method.
        /// </summary>
        public int Count()
        {
            return mCollection.Count;
        }

        public void Add(VVehicleConnectorPin iElementToAdd)
        {
            // Delegates to Insert at the end position, so parent setting, edit-mode registration
            // and OnChanged happen in one place.
            Insert(Count(), iElementToAdd);
        }

        public bool Remove(VVehicleConnectorPin iElementToRemove)
        {
			// Null is rejected with false, and no change event is raised.
			if (iElementToRemove != null)
			{
				if (IsInEditMode)
				{
					// In edit mode, the pin's ids leave the root's maps before the pin leaves the
					// list.
					iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
				}
				bool result = mCollection.Remove(iElementToRemove);
				// Raised regardless of whether the pin was actually found.
				OnChanged();
				return result;
			}
			return false;
        }

        public void Clear()
        {
			if (IsInEditMode)
			{
				// The whole collection is visited for id removal while its pins are still present;
				// the list is emptied only afterwards.
				this.Accept(new IdRefMapRemover(GetRootElement()));
			}
            mCollection.Clear();
			OnChanged();
        }

        public IEnumerator<VVehicleConnectorPin> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        public VVehicleConnectorPin this[int iValue] 
        {
            get { return mCollection[iValue]; }
			// A direct slot write that bypasses the parent, id/ref and change handling done by
			// Insert.
			set { mCollection[iValue] = value; }
        }

        public VVehicleConnectorPin Find(System.Predicate<VVehicleConnectorPin> iPredicate)
        { 
            // Yields null if no pin satisfies the predicate.
            return mCollection.Find(iPredicate);
        }

        public List<VVehicleConnectorPin> FindAll(System.Predicate<VVehicleConnectorPin> iPredicate)
        { 
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VVehicleConnectorPin item)
        {
            return mCollection.Contains(item);
        }

		public int FindIndex(System.Predicate<VVehicleConnectorPin> predicate)
		{
			return mCollection.FindIndex(predicate);
		}

		
		public int FindIndex(int startIndex, System.Predicate<VVehicleConnectorPin> predicate)
		{
			return mCollection.FindIndex(startIndex, predicate);
		}

		
		public int FindIndex(int startIndex, int count, System.Predicate<VVehicleConnectorPin> predicate)
		{ 
			return mCollection.FindIndex(startIndex, count, predicate);
		}

		
		public void ForEach(System.Action<VVehicleConnectorPin> item)
		{
			mCollection.ForEach(item);
		}

		
		public int IndexOf(VVehicleConnectorPin item)
		{
			return mCollection.IndexOf(item);
		}

		
		public int IndexOf(VVehicleConnectorPin item, int index)
		{
			return mCollection.IndexOf(item, index);
		}

		
		public int IndexOf(VVehicleConnectorPin item, int index, int count)
		{
			return mCollection.IndexOf(item, index, count);
		}

		
		public void Insert(int index, VVehicleConnectorPin item)
		{
			// Passing null throws NullReferenceException here, before any state changes.
			item.SetPhysicalParent(this);

			if (IsInEditMode)
			{
				InvokeIdRefMapAdderAndLinkResolver(item);
			}

			// Valid positions run from 0 to Count(); Add uses Count() to append.
			mCollection.Insert(index, item);
			OnChanged();
		}

		
		public void RemoveAt(int index)
		{
			// The pin at index is removed through Remove, so its ids are unregistered in edit
			// mode; a bad index throws ArgumentOutOfRangeException.
			Remove(mCollection[index]);
		}

		public VOdxElementCollection GetAsOdxElementCollection() 
		{
			// The result is a separate collection built at call time, sharing the pin objects but
			// not tracking later changes to this list.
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

            // The index written by the parent is not used, and the path ends in the fixed
            // collection name.
            result += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            return result + "/VEHICLE-CONNECTOR-PINS";
        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string result = "";

            // The parent path is resolved first; the index it writes for this collection is
            // replaced below by the caller's index.
            result += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified qualified = callerElement as VQualified;
            // With VXPathType.ShortName, a qualified pin is identified by its short name.
            if ((qualified != null) && (type == VXPathType.ShortName))
            {
                index = "SHORT-NAME='" + qualified.GetShortName() + "'";
            }
            else
            {
                // The position counts only pins whose XML tag equals the caller's, starting at 1.
                // With pins P1, P2, P3 all sharing a tag and the caller P2, P1 makes i 2 and the
                // loop breaks at P2, so index is "2".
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

            // The returned path adds the caller's tag name with an "S" suffix; the predicate
            // travels only in index.
            return result + "/" + GetNameForXPATH(callerElement);
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string result = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            result += "S";
            return result;
        }

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitVehicleConnectorPinCollection(this);
		}

		public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
		{
            VVehicleConnectorPin iValue = iElement as VVehicleConnectorPin;
			if (iValue == null)
			{
				return false;
			}

	   // Only OT_VehicleConnectorPin adds a pin; other tags or non-pin elements yield false and
	   // leave the list unchanged.
	   switch (iEnum)
		{
         case VOdxTagEnum.OT_VehicleConnectorPin:
            this.Add(iValue);
            break;
         default:
            return false;
        }

        return true;
		}

      #region IList Members

		public void CopyTo(VVehicleConnectorPin[] array, int arrayIndex)
		{
			// Copies the elements of the VOdxElementCollection to an array, starting at a particular array index. 
			mCollection.CopyTo(array, arrayIndex);
		}
		/// <summary>
		/// Explicit, because Count is already a public method on this class.
		/// </summary>
		int ICollection<VVehicleConnectorPin>.Count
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
