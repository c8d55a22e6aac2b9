/*
 * Holds the ordered vehicle connectors of one parent element and exposes them as an IList. Every
 * change goes through Insert or Remove. While the model is in edit mode, these register or
 * unregister the connector's ids through the root element's id/ref maps, and they always raise
 * OnChanged. Insert also makes this collection the connector's physical parent. XPath building
 * recurses upward: each call first asks the physical parent for its segment, then appends this
 * collection's part. The parser fills the list through HandleTag, which uses the same Add path as
 * editing code.
 */
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
	/// <summary>
	/// ODX-class representing the ODX data-type VEHICLE-CONNECTORS
	/// </summary>
	[System.Serializable]
	public class VVehicleConnectorCollection : VOdxElement, 
		IOdxElementCollection, 
		IList<VVehicleConnector>
	{
        /// <summary>
        /// List order is document order, and it gives the 1-based positions that GetInternalXPath
        /// computes.
        /// </summary>
        private List<VVehicleConnector> mCollection;

		// constructor
		public VVehicleConnectorCollection(VOdxElement iParent) :
			base(iParent)
		{
            mCollection = new List<VVehicleConnector>();
			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_VehicleConnectors);
		}

		// copy-constructor
		public VVehicleConnectorCollection(VVehicleConnectorCollection iRhs, VOdxElement iParent) :
			base(iRhs, iParent)
		{
            mCollection = new List<VVehicleConnector>();
			SetRootElement(iParent.GetRootElement());
			foreach (VVehicleConnector iter in iRhs.mCollection)
			{
                // Each connector is cloned with this collection as its parent, so the copy owns
                // new elements instead of sharing those of iRhs.
                mCollection.Add(iter.Clone(this));
			}
			SetRootElement(iParent.GetRootElement());
		}

		// clone operation
		public VVehicleConnectorCollection Clone(VOdxElement iParent)
		{
			return new VVehicleConnectorCollection(this, iParent);
		}

        /// <summary>
        /// This is a method, not a property; the explicit ICollection Count property near the end
        /// forwards to it.
        /// </summary>
        public int Count()
        {
            return mCollection.Count;
        }

        public void Add(VVehicleConnector iElementToAdd)
        {
            // Appending is an Insert at index Count(), so Add gets the same parent, edit-mode and
            // change handling as Insert.
            Insert(Count(), iElementToAdd);
        }

        public bool Remove(VVehicleConnector iElementToRemove)
        {
			// A null argument returns false without raising OnChanged.
			if (iElementToRemove != null)
			{
				if (IsInEditMode)
				{
					// The id/ref entries are removed while the connector is still held in the
					// list.
					iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
				}
				bool result = mCollection.Remove(iElementToRemove);
				// OnChanged fires even when the connector was not in the list and result is false.
				OnChanged();
				return result;
			}
			return false;
        }

        public void Clear()
        {
			if (IsInEditMode)
			{
				// The remover is handed this whole collection before the list is emptied, so the
				// connectors are still present when it visits.
				this.Accept(new IdRefMapRemover(GetRootElement()));
			}
            mCollection.Clear();
			OnChanged();
        }

        public IEnumerator<VVehicleConnector> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        public VVehicleConnector this[int iValue] 
        {
            get { return mCollection[iValue]; }
			// The setter writes the slot directly: unlike Insert, it sets no parent, registers no
			// ids and raises no OnChanged.
			set { mCollection[iValue] = value; }
        }

        public VVehicleConnector Find(System.Predicate<VVehicleConnector> iPredicate)
        { 
            // Returns null when no connector matches; FindAll below returns a new list, which is
            // empty if nothing matches.
            return mCollection.Find(iPredicate);
        }

        public List<VVehicleConnector> FindAll(System.Predicate<VVehicleConnector> iPredicate)
        { 
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VVehicleConnector item)
        {
            return mCollection.Contains(item);
        }

		public int FindIndex(System.Predicate<VVehicleConnector> predicate)
		{
			return mCollection.FindIndex(predicate);
		}

		
		public int FindIndex(int startIndex, System.Predicate<VVehicleConnector> predicate)
		{
			return mCollection.FindIndex(startIndex, predicate);
		}

		
		public int FindIndex(int startIndex, int count, System.Predicate<VVehicleConnector> predicate)
		{ 
			return mCollection.FindIndex(startIndex, count, predicate);
		}

		
		public void ForEach(System.Action<VVehicleConnector> item)
		{
			mCollection.ForEach(item);
		}

		
		public int IndexOf(VVehicleConnector item)
		{
			return mCollection.IndexOf(item);
		}

		
		public int IndexOf(VVehicleConnector item, int index)
		{
			return mCollection.IndexOf(item, index);
		}

		
		public int IndexOf(VVehicleConnector item, int index, int count)
		{
			return mCollection.IndexOf(item, index, count);
		}

		
		public void Insert(int index, VVehicleConnector item)
		{
			// A null item throws NullReferenceException here, before anything has changed; the
			// parent is set before the edit-mode registration runs.
			item.SetPhysicalParent(this);

			if (IsInEditMode)
			{
				InvokeIdRefMapAdderAndLinkResolver(item);
			}

			// index must lie between 0 and Count(), both inclusive.
			mCollection.Insert(index, item);
			OnChanged();
		}

		
		public void RemoveAt(int index)
		{
			// Looks the element up and goes through Remove, so edit-mode cleanup and OnChanged
			// apply; an index outside the list throws ArgumentOutOfRangeException.
			Remove(mCollection[index]);
		}

		public VOdxElementCollection GetAsOdxElementCollection() 
		{
			// Builds a new collection on every call; it holds the same connector objects, but
			// later adds or removes here do not show up in it.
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

            // The parent writes an index for this collection, but GetXPath drops it and ends the
            // path with the fixed element name.
            result += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            return result + "/VEHICLE-CONNECTORS";
        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string result = "";

            // The parent's segment comes first; its call also writes index, which is overwritten
            // below with the caller's own index.
            result += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified qualified = callerElement as VQualified;
            // In ShortName mode, a qualified caller is addressed by its short name instead of a
            // position.
            if ((qualified != null) && (type == VXPathType.ShortName))
            {
                index = "SHORT-NAME='" + qualified.GetShortName() + "'";
            }
            else
            {
                // Otherwise the index is the caller's 1-based position among connectors with the
                // same XML tag. For [A, B, C], where A and C share the caller's tag and the caller
                // is C: A raises i to 2, B is skipped, and the loop stops at C, giving "2". If the
                // caller is not in the list, i ends as the same-tag count plus one.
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

            // The index goes back only through ref; the returned path ends with the caller's tag
            // name plus "S" and carries no predicate.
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
			visitor.VisitVehicleConnectorCollection(this);
		}

		public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
		{
            VVehicleConnector iValue = iElement as VVehicleConnector;
			if (iValue == null)
			{
				return false;
			}

	   // Only the connector tag is accepted; an element that is not a VVehicleConnector, or any
	   // other tag, returns false without adding.
	   switch (iEnum)
		{
         case VOdxTagEnum.OT_VehicleConnector:
            this.Add(iValue);
            break;
         default:
            return false;
        }

        return true;
		}

      #region IList Members

		public void CopyTo(VVehicleConnector[] array, int arrayIndex)
		{
			// Copies the elements of the VOdxElementCollection to an array, starting at a particular array index. 
			mCollection.CopyTo(array, arrayIndex);
		}
		/// <summary>
		/// The explicit implementation lets the public Count() method and ICollection's Count
		/// property exist side by side.
		/// </summary>
		int ICollection<VVehicleConnector>.Count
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
