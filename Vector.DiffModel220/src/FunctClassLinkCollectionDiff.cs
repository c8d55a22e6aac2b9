/*
 * Ties together a left and a right VFunctClassLinkCollection, the DiffResult between them, and a
 * list of element diffs kept in the base class's property map under "FunctClassLinkCollection".
 * Every constructor ends in the three-argument one, which creates that list from the larger side's
 * count. The FunctClassLink property reads and writes that same map entry. Accept dispatches
 * either this diff or one side of it to the matching visitor method.
 */
using System;

namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;


    public class FunctClassLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
          /// <summary>
        /// Returns a collection of diff element
        /// </summary>
        public DiffList<OdxElementDiff> FunctClassLink
        {
            get
            {
                // Gives null if the map is missing or lacks the key, and the as cast gives null
                // for a value of another type.
                IDiffElement diff = null;
                if( mProperties != null )
                {
                    mProperties.TryGetValue( "FunctClassLinkCollection" , out diff );
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set
            {
                // Replaces the constructor-made list under the key shared with the getter.
                mProperties[ "FunctClassLinkCollection" ] = value;
            }
        }
        public VFunctClassLinkCollection Left
        {
            get
            {
                return mLeft as VFunctClassLinkCollection;
            }
            set
            {
                mLeft = value;
            }
        }

        public VFunctClassLinkCollection Right
        {
            get
            {
                // Returns null when the stored base value is not a VFunctClassLinkCollection.
                return mRight as VFunctClassLinkCollection;
            }
            set
            {
                mRight = value;
            }
        }

        public FunctClassLinkCollectionDiff(VFunctClassLinkCollection left, VFunctClassLinkCollection right, DiffResult result)
            : base(left, right, result)
        {

            // Starts at 0 so that two null sides still produce a list; left 5 and right 2 yield 5.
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

            mProperties[ "FunctClassLinkCollection" ] = new DiffList<OdxElementDiff>( largestSize );

        }

        public override void Accept( OdxDiffModelVisitor visitor )
        {
            // Passes the whole diff, so the visitor sees both sides, Result and FunctClassLink.
            visitor.VisitFunctClassLinkCollection( this );
        }

        public override void Accept( VOdxElementVisitor visitor )
        {
            // Only Added routes to the right side; Deleted, Unknown and other results route to the
            // left.
            if( this.Result == DiffResult.Added )
            {
                visitor.VisitFunctClassLinkCollection( this.Right );
            }
            else
            {
                visitor.VisitFunctClassLinkCollection( this.Left );
            }
        }

        /// <summary>
        /// Defaults Result to Unknown while still sizing the child list from both counts.
        /// </summary>
        public FunctClassLinkCollectionDiff( VFunctClassLinkCollection left, VFunctClassLinkCollection right)
            : this( left, right, DiffResult.Unknown ) { }

        private FunctClassLinkCollectionDiff()
            : this( null, null, DiffResult.Unknown ) { }
    }
}
