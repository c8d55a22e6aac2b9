using System;
using System.Collections.Generic;
using System.Collections;

namespace Vector.ODXToolset.ODX201Model
{
// GENERATOR COMMENT:
// [od.collection_outer]
// [coll_level_indicator=0]
// [body_variant::childs=
// collection [<<>>mCollection] [<<>>INPUT-PARAM] [0..n]]

	[System.Serializable]
	public class VInputParamCollection : VOdxElement, IOdxElementCollection, IList<VInputParam>
	{
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [od.collection_attribute_variables]
		#region Constructor
		// GENERATED FROM ttOdxElement::collection_constructors
// GENERATOR COMMENT:
// [setpattern::collection]
// [od.col.constructors]

		/// \brief Constructor of the collection class              
		/// \param iParent reference to parent element
		public VInputParamCollection( VOdxElement iParent) : base(iParent)
		{
			mCollection = new List<VInputParam>();

			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_InputParams);

			// GENERATED FROM ttOdxElement::collection_constructors
		}

		/// \brief Copy constructor
		/// \param iRhs element to copy from
		/// \param iParent reference to parent element
		public VInputParamCollection (VInputParamCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			// Each parameter is cloned with this collection as parent; the clones are added
			// directly, without Insert's edit-mode registration or change notification.
			mCollection = new List<VInputParam>();
			SetRootElement(iParent.GetRootElement());

			// copy all elements 
			foreach (VInputParam lObjToClone in iRhs.mCollection)
			{
				mCollection.Add(lObjToClone.Clone(this));
			}
			SetRootElement(iParent.GetRootElement());
		}
		#endregion
	
		#region Member functions
		#region Clone methods
		/// \brief Clone method
		/// \param iParent reference to parent element
		public VInputParamCollection Clone(VOdxElement iParent) 
			{
				return new VInputParamCollection(this, iParent) ;
			}
		#endregion
	
		#region Collection functions
		/// \brief Number of elements into this collection
		/// \return number of elements in this collection 
		public int Count()
		{
			return mCollection.Count;
		}

		/// \brief Add element to collection end
		/// \param iElementToAdd element to add
		public void Add(VInputParam iElementToAdd) 
		{	
			// Adding goes through Insert so that parent assignment, ID registration in edit mode
			// and change notification happen in one place.
			Insert(Count(), iElementToAdd);
		}

		/// \brief Remove element from collection (do not delete it)
		/// \param iElementToRemove reference to element to remove
		public bool Remove(VInputParam iElementToRemove)
		{
			// A null element is ignored and reported as not removed, with no change notification.
			if(null != iElementToRemove)
			{
				if (IsInEditMode)
				{				   
					// In edit mode the element's IDs are taken out of the root's map before
					// removal, even when the element is not in this collection.
					iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
				}
// GENERATED FROM ttOdxlink1::class_handle_references
				bool lReturn = mCollection.Remove(iElementToRemove);
                OnChanged();
				return lReturn;
			}
			return false;
		}
		
		/// \brief Remove all elements from collection and delete them "gasp"
		public void Clear()
		{
			if (IsInEditMode)
			{
				// In edit mode the IDs of every contained element are removed from the root's map
				// before the list is emptied.
				Accept(new IdRefMapRemover(GetRootElement()));
			}
			mCollection.Clear();
			OnChanged();
		}
		
		/// \brief Returns an enumerator of the concrete element <b> VInputParam </b>.
		/// \brief @return A IEnumerator object that can be used to iterate through the collection.
		public IEnumerator<VInputParam> GetEnumerator() 
		{	
			return mCollection.GetEnumerator();
		}

		/// \brief Redefined index operator
		public VInputParam this[int iValue]
		{
			get { return mCollection[iValue]; }
			// The indexer setter writes straight into the list: it sets no parent, registers no
			// IDs and raises no change notification.
			set { mCollection[iValue] = value; }
		}

		public	VInputParam
				Find(Predicate<VInputParam> iPredicate) {
			return mCollection.Find(iPredicate);
		}

		public	List<VInputParam>
				FindAll(Predicate<VInputParam> iPredicate) {
			return mCollection.FindAll(iPredicate);
		}

		public	bool
				Contains(VInputParam item) {
			return mCollection.Contains(item);
		}

		public	int
				FindIndex(Predicate<VInputParam> predicate) {
			return mCollection.FindIndex(predicate);
		}

		public	int
				FindIndex(int startIndex, Predicate<VInputParam> predicate) {
			return mCollection.FindIndex(startIndex, predicate);
		}

		public	int
				FindIndex (int startIndex, int count, Predicate<VInputParam> predicate) {
			return mCollection.FindIndex(startIndex, count, predicate);
		}

		public	void
				ForEach (Action<VInputParam> item) {
			mCollection.ForEach(item);
		}

		public	int
				IndexOf (VInputParam item) {
			return mCollection.IndexOf(item);
		}

		public	int
				IndexOf (VInputParam item, int index) {
			return mCollection.IndexOf(item,index);
		}

		public	int
				IndexOf (VInputParam item, int index, int count) {
			return mCollection.IndexOf(item,index,count);
		}

		/// \brief Insert a object in the collection.
		public	void
				Insert (int index, VInputParam item) {
			// The parent is set and the IDs registered before insertion; if the index is out of
			// range, the parent and registration are already in place when Insert throws.
			item.SetPhysicalParent(this);
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
			mCollection.Insert(index,item);

            OnChanged();
		}

		/// \brief Removes the element at the specified index of the collection
		/// \param index The zero-based index of the element to remove.
		public	void
				RemoveAt (int index) {
			// Removal goes through Remove so that edit-mode ID cleanup and change notification
			// still happen.
			this.Remove(mCollection[index]);
		}
		#endregion
	
		#region Snref instance functions
		/// \brief Gets all snref dependant instance elements of the collection
		/// \brief as generic collection of all contained odx elements.
		public VOdxElementCollection GetAsOdxElementCollection()
		{
			// The result is a new list; adding to or removing from it does not change this
			// collection.
			var retVal = new VOdxElementCollection();
			foreach (var v in mCollection) retVal.Add(v);
			return retVal;

		}
		#endregion
		#region Path building methods
		/// interface for path building
		public override string GetXPath(VXPathType type)
		{
			String retVal = "";
			string lIndex = "";
			retVal += GetPhysicalParent().GetInternalXPath(this, ref lIndex, type);
			return retVal += "/INPUT-PARAMS";
		}

		public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
		{
			String retVal = "";
			retVal += GetPhysicalParent().GetInternalXPath(this, ref index, type);
			// In NAME mode a qualified element is addressed by short name; otherwise by its
			// 1-based position among siblings with the same XML tag.
			if (callerElement is VQualified && type == VXPathType.ShortName)
			{
				index = "SHORT-NAME='" + (callerElement as VQualified).GetShortName() + "'";
			}
			else
			{
				// Example: for siblings A, B, C with the same tag, asking for C gives index 3. An
				// element that is not found gets one more than the count of matching siblings.
				int zaehler = 1;
                foreach (var odxEle in mCollection)
                {
                	VOdxElement element = odxEle;
					if (element.GetXmlTag() == callerElement.GetXmlTag())
					{
						if (element == callerElement) { break; }
						zaehler++;
					}
                }
				index = zaehler.ToString();
			}
			return retVal += "/" + GetNameForXPATH(callerElement);
		}

		private string GetNameForXPATH(VOdxElement callerElement)
		{
			// The plural path segment is the element's tag name with "S" appended.
			string tag = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
			tag += "S";
			return tag;
		}
		#endregion
	
		#region Member functions for visitor pattern
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitInputParamCollection(this);
		}
		#endregion
		#region Element handling functions
		/// Collection handling function(s) for an element type \a iEnum	
		public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement) 
		{
			var inputParam = iElement as VInputParam;
			// Anything that is not a VInputParam is rejected before the tag is checked.
			if (inputParam == null) return false;
			switch (iEnum)
			{
			case VOdxTagEnum.OT_InputParam:
				Add(inputParam);
				break;
			default: return false;
			}
			return true;
		}
		#endregion
		#region Member functions for IList implementation
		public void CopyTo (VInputParam[] array, int arrayIndex) {
			mCollection.CopyTo(array, arrayIndex);
		}

		int ICollection<VInputParam>.Count {
			get { return Count(); }
		}

		public bool IsReadOnly {
			get { return false; }
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}

		#endregion
		#endregion
		#region Member collection variables
		private	List<VInputParam>  mCollection;
		#endregion
	}
}
