/*
 * Five diff nodes each pair a left and a right ODX collection of one kind and hold a list of child
 * diffs for their elements. Each constructor passes both sides and the result to the base class.
 * It then stores a new DiffList in the shared mProperties map, under a key fixed per class,
 * created with the larger side's element count. The list property reads and writes that same
 * entry, so child diffs added later go through it. A diff-model visitor receives the node itself,
 * while an element visitor receives one of the two underlying collections, chosen from Result.
 */
using System ;

using Vector.ODXToolset.ODX201Model ;

//-------------------------------------------------------------------------------------------------
namespace Vector.DiffModel201
{
	//-------------------------------------------------------------------------------------------------
	public class LinkComparamRefCollectionDiff : OdxElementDiff
	{
		/// <summary>
		/// Reads the entry the constructor stored. It returns null when mProperties is null, when
		/// the key is absent, or when the stored value is not a DiffList of OdxElementDiff, because
		/// of the as cast.
		/// </summary>
		public DiffList< OdxElementDiff > LinkComparamRef
		{
			get
			{
				IDiffElement value = null;
				
				if ( mProperties != null )
				{
					mProperties.TryGetValue ( "LinkComparamRefCollection", out value ) ;
				}
				
				return value as DiffList< OdxElementDiff > ;
			}
			set
			{
				// The indexer assignment replaces whatever is stored under the key, including the
				// list created by the constructor.
				mProperties [ "LinkComparamRefCollection" ] = value ;
			}
		}
		
		public VLinkComparamRefCollection Left
		{
			// Casts the base field with as, so a value of another type held in mLeft reads back as
			// null instead of throwing.
			get { return mLeft as VLinkComparamRefCollection ; }
			set { mLeft = value ; }
		}
		
		public VLinkComparamRefCollection Right
		{
			get { return mRight as VLinkComparamRefCollection ; }
			set { mRight = value ; }
		}
		
		public	LinkComparamRefCollectionDiff ( VLinkComparamRefCollection left, VLinkComparamRefCollection right, DiffResult result ) : base ( left, right, result )
		{
			// The count covers whichever side exists: left 3 and right 5 give 5, left null and
			// right 4 give 4, and both null leave 0.
			int count = 0 ;
			
			if ( left != null )
			{
				if ( right != null )
				{
					count = Math.Max ( left.Count(), right.Count() ) ;
				}
				else
				{
					count = left.Count() ;
				}
			}
			else if ( right != null )
			{
				count = right.Count() ;
			}
			
			mProperties [ "LinkComparamRefCollection" ] = new DiffList< OdxElementDiff > ( count ) ;
		}
		
		public override void Accept ( OdxDiffModelVisitor visitor )
		{
			visitor.VisitLinkComparamRefCollection ( this ) ;
		}
		public override void Accept ( VOdxElementVisitor visitor )
		{
			// Only an Added result visits Right; every other result, Unknown included, visits
			// Left.
			if ( Result == DiffResult.Added )
			{
				visitor.VisitLinkComparamRefCollection ( Right ) ;
			}
			else
			{
				visitor.VisitLinkComparamRefCollection ( Left ) ;
			}
		}
		
		/// <summary>
		/// Delegates with DiffResult.Unknown; the list is still created from both sides' counts.
		/// </summary>
		public	LinkComparamRefCollectionDiff ( VLinkComparamRefCollection left, VLinkComparamRefCollection right ) : this ( left, right, DiffResult.Unknown )
		{
		}
		/// <summary>
		/// Yields a node with no sides, an Unknown result and a list created with count 0.
		/// </summary>
		private LinkComparamRefCollectionDiff() : this ( null, null, DiffResult.Unknown )
		{}
	}
	//-------------------------------------------------------------------------------------------------
	public class LogicalLinkCollectionDiff : OdxElementDiff
	{
		/// <summary>
		/// Same contract as the other list properties, under the LogicalLinkCollection key. That
		/// key must match the one written in the constructor, or the getter returns null.
		/// </summary>
		public DiffList< OdxElementDiff > LogicalLink
		{
			get
			{
				IDiffElement value = null;
				
				if ( mProperties != null )
				{
					mProperties.TryGetValue ( "LogicalLinkCollection", out value ) ;
				}
				
				return value as DiffList< OdxElementDiff > ;
			}
			set
			{
				mProperties [ "LogicalLinkCollection" ] = value ;
			}
		}
		
		public VLogicalLinkCollection Left
		{
			get { return mLeft as VLogicalLinkCollection ; }
			set { mLeft = value ; }
		}
		
		public VLogicalLinkCollection Right
		{
			get { return mRight as VLogicalLinkCollection ; }
			set { mRight = value ; }
		}
		
		public	LogicalLinkCollectionDiff ( VLogicalLinkCollection left, VLogicalLinkCollection right, DiffResult result ) : base ( left, right, result )
		{
			int count = 0 ;
			
			if ( left != null )
			{
				if ( right != null )
				{
					// Taking the larger count means neither side has more elements than the count
					// passed to the list, for example 2 left and 7 right give 7.
					count = Math.Max ( left.Count(), right.Count() ) ;
				}
				else
				{
					count = left.Count() ;
				}
			}
			else if ( right != null )
			{
				count = right.Count() ;
			}
			
			mProperties [ "LogicalLinkCollection" ] = new DiffList< OdxElementDiff > ( count ) ;
		}
		
		public override void Accept ( OdxDiffModelVisitor visitor )
		{
			visitor.VisitLogicalLinkCollection ( this ) ;
		}
		public override void Accept ( VOdxElementVisitor visitor )
		{
			// The chosen side is passed as is, so the visitor receives null when that side was not
			// supplied.
			if ( Result == DiffResult.Added )
			{
				visitor.VisitLogicalLinkCollection ( Right ) ;
			}
			else
			{
				visitor.VisitLogicalLinkCollection ( Left ) ;
			}
		}
		
		public	LogicalLinkCollectionDiff ( VLogicalLinkCollection left, VLogicalLinkCollection right ) : this ( left, right, DiffResult.Unknown )
		{
		}
		/// <summary>
		/// Chains to the full constructor with null sides, so the count checks fall through and the
		/// list gets 0.
		/// </summary>
		private LogicalLinkCollectionDiff() : this ( null, null, DiffResult.Unknown )
		{}
	}
	//-------------------------------------------------------------------------------------------------
	public class LogicalLinkLinkCollectionDiff : OdxElementDiff
	{
		/// <summary>
		/// Backed by the LogicalLinkLinkCollection key, which differs from the
		/// LogicalLinkCollection key above, so the two node kinds never share an entry.
		/// </summary>
		public DiffList< OdxElementDiff > LogicalLinkLink
		{
			get
			{
				IDiffElement value = null;
				
				if ( mProperties != null )
				{
					mProperties.TryGetValue ( "LogicalLinkLinkCollection", out value ) ;
				}
				
				return value as DiffList< OdxElementDiff > ;
			}
			set
			{
				mProperties [ "LogicalLinkLinkCollection" ] = value ;
			}
		}
		
		public VLogicalLinkLinkCollection Left
		{
			get { return mLeft as VLogicalLinkLinkCollection ; }
			set { mLeft = value ; }
		}
		
		public VLogicalLinkLinkCollection Right
		{
			get { return mRight as VLogicalLinkLinkCollection ; }
			set { mRight = value ; }
		}
		
		/// <summary>
		/// Both the two-argument constructor and the private one end here, and the result given
		/// here reaches the base class unchanged.
		/// </summary>
		public	LogicalLinkLinkCollectionDiff ( VLogicalLinkLinkCollection left, VLogicalLinkLinkCollection right, DiffResult result ) : base ( left, right, result )
		{
			int count = 0 ;
			
			if ( left != null )
			{
				if ( right != null )
				{
					count = Math.Max ( left.Count(), right.Count() ) ;
				}
				else
				{
					count = left.Count() ;
				}
			}
			else if ( right != null )
			{
				count = right.Count() ;
			}
			
			mProperties [ "LogicalLinkLinkCollection" ] = new DiffList< OdxElementDiff > ( count ) ;
		}
		
		/// <summary>
		/// Passes this node, so the diff-model visitor sees the child list and both sides together.
		/// </summary>
		public override void Accept ( OdxDiffModelVisitor visitor )
		{
			visitor.VisitLogicalLinkLinkCollection ( this ) ;
		}
		public override void Accept ( VOdxElementVisitor visitor )
		{
			if ( Result == DiffResult.Added )
			{
				visitor.VisitLogicalLinkLinkCollection ( Right ) ;
			}
			else
			{
				visitor.VisitLogicalLinkLinkCollection ( Left ) ;
			}
		}
		
		public	LogicalLinkLinkCollectionDiff ( VLogicalLinkLinkCollection left, VLogicalLinkLinkCollection right ) : this ( left, right, DiffResult.Unknown )
		{
		}
		private LogicalLinkLinkCollectionDiff() : this ( null, null, DiffResult.Unknown )
		{}
	}
	//-------------------------------------------------------------------------------------------------
	public class MatchingComponentCollectionDiff : OdxElementDiff
	{
		/// <summary>
		/// Returns the MatchingComponentCollection entry, or null when the map is missing or holds
		/// something else under that key.
		/// </summary>
		public DiffList< OdxElementDiff > MatchingComponent
		{
			get
			{
				IDiffElement value = null;
				
				if ( mProperties != null )
				{
					mProperties.TryGetValue ( "MatchingComponentCollection", out value ) ;
				}
				
				return value as DiffList< OdxElementDiff > ;
			}
			set
			{
				mProperties [ "MatchingComponentCollection" ] = value ;
			}
		}
		
		public VMatchingComponentCollection Left
		{
			get { return mLeft as VMatchingComponentCollection ; }
			set { mLeft = value ; }
		}
		
		public VMatchingComponentCollection Right
		{
			get { return mRight as VMatchingComponentCollection ; }
			set { mRight = value ; }
		}
		
		public	MatchingComponentCollectionDiff ( VMatchingComponentCollection left, VMatchingComponentCollection right, DiffResult result ) : base ( left, right, result )
		{
			int count = 0 ;
			
			if ( left != null )
			{
				if ( right != null )
				{
					// Count() is called on each non-null side only, and a null side never
					// contributes, so a one-sided diff is sized from the other side alone.
					count = Math.Max ( left.Count(), right.Count() ) ;
				}
				else
				{
					count = left.Count() ;
				}
			}
			else if ( right != null )
			{
				count = right.Count() ;
			}
			
			mProperties [ "MatchingComponentCollection" ] = new DiffList< OdxElementDiff > ( count ) ;
		}
		
		public override void Accept ( OdxDiffModelVisitor visitor )
		{
			visitor.VisitMatchingComponentCollection ( this ) ;
		}
		public override void Accept ( VOdxElementVisitor visitor )
		{
			// An Added node has its content on the right, so it is the only case that does not
			// visit Left.
			if ( Result == DiffResult.Added )
			{
				visitor.VisitMatchingComponentCollection ( Right ) ;
			}
			else
			{
				visitor.VisitMatchingComponentCollection ( Left ) ;
			}
		}
		
		public	MatchingComponentCollectionDiff ( VMatchingComponentCollection left, VMatchingComponentCollection right ) : this ( left, right, DiffResult.Unknown )
		{
		}
		private MatchingComponentCollectionDiff() : this ( null, null, DiffResult.Unknown )
		{}
	}
	//-------------------------------------------------------------------------------------------------
	public class MatchingParameterCollectionDiff : OdxElementDiff
	{
		/// <summary>
		/// Backed by the MatchingParameterCollection key; assigning null through the setter stores
		/// null, after which the getter also returns null.
		/// </summary>
		public DiffList< OdxElementDiff > MatchingParameter
		{
			get
			{
				IDiffElement value = null;
				
				if ( mProperties != null )
				{
					mProperties.TryGetValue ( "MatchingParameterCollection", out value ) ;
				}
				
				return value as DiffList< OdxElementDiff > ;
			}
			set
			{
				mProperties [ "MatchingParameterCollection" ] = value ;
			}
		}
		
		public VMatchingParameterCollection Left
		{
			get { return mLeft as VMatchingParameterCollection ; }
			set { mLeft = value ; }
		}
		
		public VMatchingParameterCollection Right
		{
			get { return mRight as VMatchingParameterCollection ; }
			set { mRight = value ; }
		}
		
		public	MatchingParameterCollectionDiff ( VMatchingParameterCollection left, VMatchingParameterCollection right, DiffResult result ) : base ( left, right, result )
		{
			int count = 0 ;
			
			if ( left != null )
			{
				if ( right != null )
				{
					count = Math.Max ( left.Count(), right.Count() ) ;
				}
				else
				{
					count = left.Count() ;
				}
			}
			else if ( right != null )
			{
				count = right.Count() ;
			}
			
			// Created on every construction path, so a node built through any constructor starts
			// with a list under this key.
			mProperties [ "MatchingParameterCollection" ] = new DiffList< OdxElementDiff > ( count ) ;
		}
		
		public override void Accept ( OdxDiffModelVisitor visitor )
		{
			visitor.VisitMatchingParameterCollection ( this ) ;
		}
		/// <summary>
		/// Dispatches to the element visitor's collection overload, not the diff overload, so the
		/// visitor sees raw ODX data from one side only.
		/// </summary>
		public override void Accept ( VOdxElementVisitor visitor )
		{
			if ( Result == DiffResult.Added )
			{
				visitor.VisitMatchingParameterCollection ( Right ) ;
			}
			else
			{
				visitor.VisitMatchingParameterCollection ( Left ) ;
			}
		}
		
		/// <summary>
		/// Convenience form that fixes the result to Unknown, so Accept with an element visitor
		/// visits Left for such nodes.
		/// </summary>
		public	MatchingParameterCollectionDiff ( VMatchingParameterCollection left, VMatchingParameterCollection right ) : this ( left, right, DiffResult.Unknown )
		{
		}
		private MatchingParameterCollectionDiff() : this ( null, null, DiffResult.Unknown )
		{}
	}
}
//-------------------------------------------------------------------------------------------------
// EOF
