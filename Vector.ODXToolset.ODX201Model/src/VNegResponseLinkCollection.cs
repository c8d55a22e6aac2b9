using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Vector.ODXToolset.ODX201Model
{
	/// <summary>
	/// Represents a collection of ODX negative response references.
	/// </summary>
	[Serializable]
	public class VNegResponseLinkCollection : VOdxElement, IOdxElementCollection, IList<VNegResponseLink>
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="iParent">The parent node.</param>
		public VNegResponseLinkCollection( VOdxElement iParent ) : base( iParent )
		{
			// The list is created before any other setup so that members called during
			// construction never see a null list.
			mCollection = new List<VNegResponseLink>();
			// The collection shares the root of its parent, which the edit-mode reference maps
			// below are looked up through.
			SetRootElement( iParent.GetRootElement() );
			SetOdxTag( VOdxTagEnum.OT_NegResponseRefs );
		}

		/// <summary>
		/// Constructor for creating clones.
		/// </summary>
		/// <param name="iRhs">object to deep copy.</param>
		/// <param name="iParent">new parent</param>
		public VNegResponseLinkCollection( VNegResponseLinkCollection iRhs,
			VOdxElement iParent ) : base( iRhs, iParent )
		{
			mCollection = new List<VNegResponseLink>();
			SetRootElement( iParent.GetRootElement() );

			// Each link is cloned with this collection as its parent, so the copy shares no
			// elements with the source.
			foreach ( VNegResponseLink element in iRhs.mCollection )
			{
				mCollection.Add( element.Clone( this ) );
			}

			// The root is set again after the children are cloned, so the collection's own root
			// matches the new parent once copying is done.
			SetRootElement( iParent.GetRootElement() );
		}

		public VNegResponseLinkCollection Clone( VOdxElement iParent )
		{
			return new VNegResponseLinkCollection( this, iParent );
		}

		/// <summary>
		/// Returns the size of collection.
		/// </summary>
		/// <returns></returns>
		public int Count()
		{
			return mCollection.Count;
		}

		/// <summary>
		/// Add an element to the collection.
		/// </summary>
		/// <param name="iElementToAdd">Element to be added</param>
		public void Add( VNegResponseLink iElementToAdd )
		{
			// Adding goes through Insert at the end, so appended links get the same parent
			// assignment, edit-mode registration and change notice as inserted ones.
			Insert( Count(), iElementToAdd );
		}

		/// <summary>
		/// Remove an item from the collection.
		/// </summary>
		/// <param name="iElementToRemove">Element which should be removed</param>
		/// <returns>True if the item was removed.</returns>
		public bool Remove( VNegResponseLink iElementToRemove )
		{
			if ( iElementToRemove != null )
			{
				// In edit mode the element's ids and references are taken out of the root's maps
				// before it leaves the list, so the maps keep no entries for removed elements.
				if ( IsInEditMode )
				{
					iElementToRemove.Accept( new IdRefMapRemover( GetRootElement() ) );
				}

				bool Result = mCollection.Remove( iElementToRemove );

				// The change notice is raised even when the element was not in the list and Result
				// is false.
				OnChanged();
				return Result;
			}
			// A null element changes nothing, raises no notice and returns false.
			return false;
		}

		/// <summary>
		/// Remove all items of the collection.
		/// </summary>
		public void Clear()
		{
			if ( IsInEditMode )
			{
				// The remover visits this collection as a whole, so the entries of every contained
				// link are dropped before the list is emptied.
				Accept( new IdRefMapRemover( GetRootElement() ) );
			}
			mCollection.Clear();

			OnChanged();
		}

		public IEnumerator<VNegResponseLink> GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}

		/// <summary>
		/// Returns the element by the given index.
		/// </summary>
		/// <param name="iValue">The index</param>
		/// <returns></returns>
		public VNegResponseLink this[ int iValue ]
		{
			get
			{
				return mCollection[ iValue ];
			}
			set
			{
				// The setter replaces the entry directly: it sets no parent, updates no reference
				// maps and raises no change notice.
				mCollection[ iValue ] = value;
			}
		}

		public VNegResponseLink Find( Predicate<VNegResponseLink> iPredicate )
		{
			return mCollection.Find( iPredicate );
		}

		public List<VNegResponseLink> FindAll( Predicate<VNegResponseLink> iPredicate )
		{
			return mCollection.FindAll( iPredicate );
		}

		/// <summary>
		/// Returns true if the element is contained in the collection.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public bool Contains( VNegResponseLink item )
		{
			return mCollection.Contains( item );
		}

		public int FindIndex( Predicate<VNegResponseLink> predicate )
		{
			return mCollection.FindIndex( predicate );
		}

		public int FindIndex( int startIndex, Predicate<VNegResponseLink> predicate )
		{
			return mCollection.FindIndex( startIndex, predicate );
		}

		public int FindIndex( int startIndex, int count, Predicate<VNegResponseLink> predicate )
		{
			return mCollection.FindIndex( startIndex, count, predicate );
		}

		public void ForEach( Action<VNegResponseLink> item )
		{
			mCollection.ForEach( item );
		}

		public int IndexOf( VNegResponseLink item )
		{
			return mCollection.IndexOf( item );
		}

		public int IndexOf( VNegResponseLink item, int index )
		{
			return mCollection.IndexOf( item, index );
		}

		public int IndexOf( VNegResponseLink item, int index, int count )
		{
			return mCollection.IndexOf( item, index, count );
		}

		/// <summary>
		/// Insert an element to the collection.
		/// </summary>
		/// <param name="item">new Element which should be added at given position.</param>
		public void Insert( int index, VNegResponseLink item )
		{
			// The parent is set before registration, so the adder and link resolver see the
			// element already placed under this collection.
			item.SetPhysicalParent( this );

			if ( IsInEditMode )
			{
				InvokeIdRefMapAdderAndLinkResolver( item );
			}

			// The index follows List.Insert rules: 0 to Count, otherwise an
			// ArgumentOutOfRangeException is thrown after the parent and maps were already
			// updated.
			mCollection.Insert( index, item );

			OnChanged();
		}

		/// <summary>
		/// Removes an element at the given index.
		/// </summary>
		/// <param name="index">The index of element to remove.</param>
		public void RemoveAt( int index )
		{
			// An out-of-range index throws here before Remove runs, so no map or notice change
			// happens.
			Remove( mCollection[ index ] );
		}

		/// <summary>
		/// Returns a VOdxElementCollection.
		/// </summary>
		/// <returns></returns>
		public VOdxElementCollection GetAsOdxElementCollection()
		{
			VOdxElementCollection result = new VOdxElementCollection();

			foreach ( VNegResponseLink link in mCollection )
			{
				result.Add( link );
			}

			return result;
		}

		/// <summary>
		/// Returns the Xpath of the element.
		/// </summary>
		/// <param name="type">The xml expression type.</param>
		/// <returns>The Xpath of element.</returns>
		public override string GetXPath( VXPathType type )
		{
			string lResult = "";
			string lIndex = "";

			// The parent fills in the path down to this collection; the index it reports is not
			// used, since the collection itself carries no index.
			lResult += GetPhysicalParent().GetInternalXPath( this, ref lIndex, type );
			lResult += "/" + VOdxTagEnumMapper.EnumToChar( GetOdxTag() );

			return lResult;
		}

		[SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Performance: Don't add hundreds of lines of checking here to provide at least IndexOutOfRange exceptions if something very wrong happened." )]
		[SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Performance: Don't add hundreds of lines of checking here to provide at least IndexOutOfRange exceptions if something very wrong happened." )]
		public override string GetInternalXPath( VOdxElement callerElement, ref string index, VXPathType type )
		{
			string lResult = "";

			lResult += GetPhysicalParent().GetInternalXPath( this, ref index, type );

			// For the ODX path type a named element is located by its short name, for example
			// SHORT-NAME='Foo'; all other cases use a 1-based position.
			VQualified lQualified = callerElement as VQualified;
			if ( lQualified != null && type == VXPathType.ShortName )
			{
				index = "SHORT-NAME='" + lQualified.GetShortName() + "'";
			}
			else
			{
				// The position counts only earlier items with the same XML tag as the caller,
				// starting at 1; for example, the third matching item gets index 3.
				int lCount = 1;
				foreach ( VNegResponseLink item in mCollection )
				{
					VOdxElement lElement = item;
					if ( ( lElement.GetXmlTag() == callerElement.GetXmlTag() ) )
					{
						if ( lElement == callerElement )
						{
							// If the caller is not in the list, the loop runs to the end and the
							// index becomes one more than the number of matching items.
							break;
						}

						lCount++;
					}
				}

				index = lCount.ToString();
			}

			lResult += "/" + GetNameForXPATH( callerElement );

			return lResult;
		}

		[SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0" )]
		private static string GetNameForXPATH( VOdxElement callerElement )
		{
			string lResult = VOdxTagEnumMapper.EnumToChar( callerElement.GetOdxTag() );
			// The element name is the caller's tag text with S appended.
			lResult += "S";

			return lResult;
		}

		public override void Accept( VOdxElementVisitor visitor )
		{
			visitor.VisitNegResponseLinkCollection( this );
		}

		public override bool HandleTag( VOdxTagEnum iEnum, VOdxElement iElement )
		{
			VNegResponseLink lElement = iElement as VNegResponseLink;
			// Elements of any other type are refused before the tag is checked.
			if ( lElement == null )
			{
				return false;
			}

			switch ( iEnum )
			{
				case VOdxTagEnum.OT_NegResponseRef:
					// Parsed references go through Add, so they are registered in edit mode like
					// edited ones.
					Add( lElement );
					return true;

				default:
					return false;
			}
		}

		public void CopyTo( VNegResponseLink[] array, int arrayIndex )
		{
			mCollection.CopyTo( array, arrayIndex );
		}

		int ICollection<VNegResponseLink>.Count
		{
			get
			{
				return Count();
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}

		/// <summary>
		/// the collection of ordered elements
		/// </summary>
		private List<VNegResponseLink> mCollection;
	}
}
