using System;
using System.Collections.Generic;
namespace Vector.ODXToolset.ODX201Model
{
	#region Class VTeamMemberCollection
	/// <summary>
	///Implements the ODX element collection VTeamMemberCollection describing the XML schema element 'TEAM-MEMBERS'.
	///Implements IList&lt;VTeamMember&gt; and IOdxElementCollection.
	///Represents an ordered collection of VTeamMember objects.
	/// </summary>
	/// <remarks>
	/// Defined in VTeamMemberCollection.xsd
	/// </remarks>	
	[Serializable()]
	public class VTeamMemberCollection : VOdxElement, IOdxElementCollection, IList<VTeamMember> 
	{
		#region members
		/// <summary>
		/// A list of VTeamMember objects
		/// </summary>
		private System.Collections.Generic.List<VTeamMember> mCollection;
		#endregion
		
		#region public methods
		/// <summary>
		/// Creates an empty TEAM-MEMBERS collection that shares the parent's root element; iParent
		/// must already have a root.
		/// </summary>
		public VTeamMemberCollection(VOdxElement iParent)
			: base(iParent)
		{         
			mCollection = new System.Collections.Generic.List<VTeamMember>();
			
			SetRootElement(iParent.GetRootElement());
			
			SetOdxTag( VOdxTagEnum.OT_TeamMembers );
		}		

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="iRhs">element to copy from.</param>
		public VTeamMemberCollection(VTeamMemberCollection iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{		
			// The copy is filled only with clones parented to it, so no member is shared with
			// iRhs.
			mCollection = new System.Collections.Generic.List<VTeamMember>();
			SetRootElement(iParent.GetRootElement());
			foreach (VTeamMember teamMember in iRhs.mCollection)
			{
				mCollection.Add( teamMember.Clone(this) );
			}

			// The root is set again after cloning, so the copy ends up with the root of iParent.
			SetRootElement(iParent.GetRootElement());
        }

		public VTeamMemberCollection Clone(VOdxElement iParent)
		{
			return new VTeamMemberCollection(this, iParent);
		}

		/// <summary>
		/// Returns the number of items in the collection
		/// </summary>
		/// <returns>Number of items in this collection</returns>
		public int Count()
        {
            return mCollection.Count;
        }

		/// <summary>
        /// Appends an element of type VTeamMember to collection.
        /// </summary>
        /// <param name="iElementToAdd">Element to be added to collection</param>
        public void Add(VTeamMember iElementToAdd)
        {
			// Appending goes through Insert, so parent assignment, map registration and
			// notification are handled in one place.
			Insert(Count(), iElementToAdd);
        }

		/// <summary>
        /// Remove an element of type  VTeamMember from collection.
        /// </summary>
        /// <param name="iElementToRemove">Element to be removed from collection</param>
        public bool Remove(VTeamMember iElementToRemove)
        {
            // Null is ignored and returns false without any notification.
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    // In edit mode the member's IDs are removed from the root's map before it is
                    // removed from the list.
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                bool toReturn = mCollection.Remove(iElementToRemove);
                // OnChanged fires even when the member was not found.
                OnChanged();
                return toReturn;
            }
            return false;
        }

        /// <summary>
        /// Remove all elements from the collection.
        /// </summary>
        public void Clear()
        {
            if (IsInEditMode)
            {
                // One visitor pass over the whole collection removes all member IDs from the map
                // before clearing.
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
            OnChanged();
        }
		
		/// <summary>
		/// Returns a non thread safe enumeerator
		/// </summary>
		/// <returns>IEnumerator</returns>
		public new System.Collections.Generic.IEnumerator<VTeamMember> GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}

		#region IList implementation

        /// <summary>
        /// Overloaded []operator. Access a single element in the collection. 
        /// </summary>
        /// <param name="iValue">Index of the element to request from collection. 
        /// An exception is thrown when the index is out of range.</param>
        /// <returns>The requested element is returned</returns>
		public VTeamMember this[int iValue]
		{
			get { return mCollection[iValue]; }
			set { mCollection[iValue] = value; }
		}

        /// <summary>
        /// Returns the first element that matches iPredicate.
        /// </summary>
        /// <param name="iPredicate">Predicate</param>
        /// <returns>First element that matches iPredicate</returns>
        public VTeamMember Find(System.Predicate<VTeamMember> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        /// <summary>
        /// Returns all elements that match iPredicate.
        /// </summary>
        /// <param name="iPredicate">Predicate</param>
        /// <returns>Vector of elements that matches iPredicate.</returns>
        public List<VTeamMember> FindAll(System.Predicate<VTeamMember> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VTeamMember item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VTeamMember> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VTeamMember> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VTeamMember> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VTeamMember> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VTeamMember item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VTeamMember item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VTeamMember item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        public void Insert(int index, VTeamMember item)
        {
            // set new parent
            item.SetPhysicalParent(this);
            // Map registration and link resolution run before insertion, and only in edit mode;
            // during parsing the maps are left alone.
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);
            OnChanged();
        }

        public void RemoveAt(int index)
        {
            // Routed through Remove for edit-mode map cleanup; an out-of-range index throws before
            // any change.
            Remove(mCollection[index]);
        }
        #endregion

		#region IOdxElementCollection Members

		/// <summary>
		/// Return this as <c>VOdxElementCollection</c>
		/// e.g. to pass the list to a method that takes a <c>VOdxElementCollection</c>
		/// </summary>
		public VOdxElementCollection GetAsOdxElementCollection()
		{
			// Returns a new list holding the same member instances; changing it does not affect
			// this collection.
			VOdxElementCollection toReturn = new VOdxElementCollection();
			
			foreach (VTeamMember lTeamMember in mCollection)
			{
				toReturn.Add(lTeamMember);
			}
			return toReturn;
		}
		#endregion
		#endregion
		
		#region IVOdxElementXPathInfo implementation
		/// <summary>
        /// Returns an absolute XPath for this element
        /// </summary>
        public override string GetXPath(VXPathType type)
        {
            string toReturn = "";
            string index = "";
            // This collection appears once under its parent, so the index is unused and only the
            // fixed segment is appended.
            toReturn += GetPhysicalParent().GetInternalXPath(this, ref index, type);
            return toReturn += "/TEAM-MEMBERS";
        }

        /// <summary>
        /// Internal function to get the XPath segment.  
        /// Needs to be overridden if the element type allows multiple occurences.
        /// </summary>
        /// <seealso cref="GetXPath"/>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string toReturn = "";
            // get the value for replacement in higher levels (outward)
            toReturn += GetPhysicalParent().GetInternalXPath(this, ref index, type);

			// if the child has no name, we have to use an index
			VQualified child_qualified = callerElement as VQualified;
			// In name-based paths a qualified member is addressed by its short name instead of its
			// position.
			if (child_qualified != null && type == VXPathType.ShortName)
			{
				index = "SHORT-NAME='" + child_qualified.GetShortName() + "'";
			}
			else
			{
			//find the index of the child
	            int childIndex = 1;
				foreach (VOdxElement child in mCollection)
				{
					if (child.GetXmlTag() == callerElement.GetXmlTag())
					{
						if (child == callerElement)
							break;
						else
							childIndex++;
					}
				}
				// set the index for replacement in upper levels (outward)
				index = childIndex.ToString();
			}
            return toReturn += "/" + GetNameForXPATH(callerElement);
        }

        /// <summary>
        /// Internal function used by GetInternalXPath to resolve the right node name.
        /// Needs to be overridden if the type of the elements differs from node name in ODX.
        /// </summary>
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // The segment name is the caller's tag text with an "S" appended.
            string toReturn = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            toReturn += "S";
            return toReturn;
        }
		#endregion
        
        #region VOdxElement overrides

		/// <summary>
		/// Accepts visitor object of type VOdxElementVisitor.
		/// </summary>
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitTeamMemberCollection(this);
		}				
		#endregion	

		#region handle-functions for deSerialisation
		/// <summary>
		/// Dispatches the actions to elements of subordinate xml tags
		/// </summary>
		/// <param name="iEnum">tag of field to be initialized</param>
		/// <param name="iElement">element that desribes field</param>
		public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
		{
            VTeamMember teamMember = iElement as VTeamMember;
            // Non-member elements are rejected so that other handlers may take the tag.
            if (teamMember == null) return false;
            switch (iEnum)
            {
                case VOdxTagEnum.OT_TeamMember:
                    Add(teamMember);
                    return true;
				
				default:
					return false;
            }
        }
        #endregion	

		#region ICollection<VTeamMember> members

		public void CopyTo(VTeamMember[] array, int arrayIndex)
		{
			mCollection.CopyTo(array, arrayIndex);
		}

        int System.Collections.Generic.ICollection<VTeamMember>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }
        #endregion

        #region IEnumerable<VTeamMember> Members
		
		/// <summary>
		/// returns a non thread safe enumerator
		/// </summary>	
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}

		#endregion
	}
	#endregion
}
