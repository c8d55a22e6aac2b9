/*
 * Holds a left and a right VFunctClassCollection with the DiffResult of comparing them, plus a
 * child list of element diffs kept in the inherited property map under "FunctClassCollection". The
 * main constructor sizes that list from whichever side has more entries, and the shorter
 * constructors route through it with Result Unknown. Visitors reach the data either through the
 * diff as a whole or through the one side that Result selects.
 */
using System;

namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;


    public class FunctClassCollectionDiff : OdxElementDiff, IDiffElement
    {
          /// <summary>
        /// Returns a collection of diff element
        /// </summary>
        public DiffList<OdxElementDiff> FunctClass
        {
            get
            {
                // Null comes back when the map is missing, the key is absent, or the stored value
                // is not a DiffList<OdxElementDiff>.
                IDiffElement diff = null;
                if( mProperties != null )
                {
                    mProperties.TryGetValue( "FunctClassCollection" , out diff );
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set
            {
                // The key must match the getter's and the constructor's, or the getter would not
                // find the list stored here.
                mProperties[ "FunctClassCollection" ] = value;
            }
        }
        public VFunctClassCollection Left
        {
            get
            {
                // The as cast yields null when the base field holds a different type.
                return mLeft as VFunctClassCollection;
            }
            set
            {
                mLeft = value;
            }
        }

        public VFunctClassCollection Right
        {
            get
            {
                return mRight as VFunctClassCollection;
            }
            set
            {
                mRight = value;
            }
        }

        public FunctClassCollectionDiff(VFunctClassCollection left, VFunctClassCollection right, DiffResult result)
            : base(left, right, result)
        {

            // Passes the larger of the two counts to the list: left 4 and right 1 give 4, and
            // right alone with 3 gives 3.
            int largestSize = 0;
            if( left != null)
            {
                if( right != null )
                {
                    largestSize = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    largestSize = left.Count();
                }
            }
            else
            {
                if(right != null)
                {
                    largestSize = right.Count();
                }
            }

            mProperties[ "FunctClassCollection" ] = new DiffList<OdxElementDiff>( largestSize );

        }

        public override void Accept( OdxDiffModelVisitor visitor )
        {
            visitor.VisitFunctClassCollection( this );
        }

        public override void Accept( VOdxElementVisitor visitor )
        {
            // Added chooses the right side; any other value, including Unknown, chooses the left
            // one, which may be null.
            if( this.Result == DiffResult.Added )
            {
                visitor.VisitFunctClassCollection( this.Right );
            }
            else
            {
                visitor.VisitFunctClassCollection( this.Left );
            }
        }

        public FunctClassCollectionDiff( VFunctClassCollection left, VFunctClassCollection right)
            : this( left, right, DiffResult.Unknown ) { }

        /// <summary>
        /// Produces a diff with both sides null and Result Unknown, whose child list is created
        /// with a count of 0.
        /// </summary>
        private FunctClassCollectionDiff()
            : this( null, null, DiffResult.Unknown ) { }
    }
}
