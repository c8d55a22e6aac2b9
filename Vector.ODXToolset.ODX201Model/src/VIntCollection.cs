using System;
using System.Collections.Generic;
using System.Collections;

namespace Vector.ODXToolset.ODX201Model
{
// GENERATOR COMMENT:
// [outer::BaseTypeTag=OT_IntCollection]
	[System.Serializable]
	public class VIntCollection : VOdxElement, IAllValueDtcValuesChoice, IList<int>
	{
// GENERATOR COMMENT:
// [MSC_COPY_PAGE] [od.collection_attribute_variables]
		#region Constructor
		// GENERATED FROM ttOdxElement::collection_constructors
// GENERATOR COMMENT:
// [setpattern::basetype]
// [basetype::odxcollection={int}]
		/// \brief Constructor of the basetype collection class              
		/// \param iParent reference to parent element						 
		public VIntCollection( VOdxElement iParent) : base(iParent)
		{
			mCollection = new List<int>();

			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_Ints);

			// GENERATED FROM ttOdxElement::collection_constructors
		}

		/// \brief Copy constructor 
		/// \param iRhs element to copy from
		/// \param iParent reference to parent element
		public VIntCollection (VIntCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			mCollection = new List<int>();
			SetRootElement(iParent.GetRootElement());

			// copy all elements 
			foreach (int lObjToClone in iRhs.mCollection)
			{
				// Integers are value types, so a plain copy is a full, independent clone.
				mCollection.Add(lObjToClone);
			}
			SetRootElement(iParent.GetRootElement());
		}
		#endregion
	
		#region Member functions
		#region Clone methods
		/// \brief Clone method
		/// \param iParent reference to parent element
		public VIntCollection Clone(VOdxElement iParent) 
			{
				return new VIntCollection(this, iParent) ;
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
		public void Add(int iElementToAdd) 
		{		
			// Unlike the element collections, this adds directly: there are no IDs to register for
			// plain integers.
			mCollection.Add(iElementToAdd);
            OnChanged();
		}

		/// \brief Remove element from collection (do not delete it)
		/// \param iElementToRemove reference to element to remove
		public bool Remove(int iElementToRemove)
		{
			// Removes only the first matching value. A change notification is raised even when
			// nothing is removed.
			bool lReturn = mCollection.Remove(iElementToRemove);
            OnChanged();
 			return lReturn;
		}
		

	
		/// \brief Remove all elements from collection and delete them "gasp"
		public void Clear()
		{
			// No change notification is raised here, unlike Add, Remove, Insert and RemoveAt.
			mCollection.Clear();
		}

		/// \brief Returns an enumerator of the <b> int </b> element collection.
		/// \brief @return A IEnumerator object that can be used to iterate through the collection.
		public IEnumerator<int> GetEnumerator() 
		{
			return mCollection.GetEnumerator();
		}
		
		/// \brief Redefined index operator
		public int this[int iValue]
		{
			get { return mCollection[iValue]; }
			set { mCollection[iValue] = value; }
		}

		public	int
				Find(Predicate<int> iPredicate) {
			// List.Find returns 0 when nothing matches, so a miss cannot be told apart from a
			// stored 0.
			return mCollection.Find(iPredicate);
		}

		public	List<int>
				FindAll(Predicate<int> iPredicate) {
			return mCollection.FindAll(iPredicate);
		}

		public	bool
				Contains(int item) {
			return mCollection.Contains(item);
		}

		public	int
				FindIndex(Predicate<int> predicate) {
			return mCollection.FindIndex(predicate);
		}

		public	int
				FindIndex(int startIndex, Predicate<int> predicate) {
			return mCollection.FindIndex(startIndex, predicate);
		}

		public	int
				FindIndex (int startIndex, int count, Predicate<int> predicate) {
			return mCollection.FindIndex(startIndex, count, predicate);
		}

		public	void
				ForEach (Action<int> item) {
			mCollection.ForEach(item);
		}

		public	int
				IndexOf (int item) {
			return mCollection.IndexOf(item);
		}

		public	int
				IndexOf (int item, int index) {
			return mCollection.IndexOf(item,index);
		}

		public	int
				IndexOf (int item, int index, int count) {
			return mCollection.IndexOf(item,index,count);
		}

		/// \brief Insert a object in the collection.
		public	void
				Insert (int index, int item) {
			mCollection.Insert(index,item);

            OnChanged();
		}

		/// \brief Removes the element at the specified index of the collection
		/// \param index The zero-based index of the element to remove.
		public	void
				RemoveAt (int index) {
			mCollection.RemoveAt(index);

            OnChanged();
		}
		#endregion
	
		#region Member functions for visitor pattern
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitIntCollection(this);
		}
		#endregion
		#region Element handling functions
		/// <b> int </b> content handling function(s)	
		public override bool HandleInt(VOdxTagEnum iEnum, int iElement) 
		{
			switch (iEnum)
			{
			// Only DTC-VALUE tags are collected; duplicates are kept in their parsed order.
			case VOdxTagEnum.OT_DtcValue:
				Add(iElement);
				break;
			default: return false;
			}
			return true;
		}
		#endregion
		#region Member functions for IList implementation
		public void CopyTo (int[] array, int arrayIndex) {
			mCollection.CopyTo(array, arrayIndex);
		}

		int ICollection<int>.Count {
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
		private	List<int>  mCollection;
		#endregion
		#region Member functions for the visitor and choice pattern
    		/// \brief Returns true if the choice implements the concrete type \a VAllValue.
	    	/// \brief @return true if the choice implements the concrete type \a VAllValue.
// GENERATED FROM ttChoice::class_choice_def3
		    public bool IsAllValue()        { return false; }
		    /// \brief Returns the choice as concrete type VAllValue.
    		/// \brief @return choice as the concrete type VAllValue.
// GENERATED FROM ttChoice::class_choice_def3
	    	public VAllValue GetAsAllValue() { return null; }
		    /// \brief Returns true if the choice implements the concrete type \a VIntCollection.
	    	/// \brief @return true if the choice implements the concrete type \a VIntCollection.
// GENERATED FROM ttChoice::class_choice_def3
		    public bool IsDtcValues()        { return true; }
		    /// \brief Returns the choice as concrete type VIntCollection.
    		/// \brief @return choice as the concrete type VIntCollection.
// GENERATED FROM ttChoice::class_choice_def3
        	public VIntCollection GetAsDtcValues() { return this; }
        	/// <summary>
        	/// This collection is its own choice value, so cloning the choice clones the whole
        	/// list.
        	/// </summary>
        	public IAllValueDtcValuesChoice CloneAllValueDtcValuesChoice (VOdxElement iParent)
		    {
        		return Clone(iParent);
		    }
		#endregion
	}
}
