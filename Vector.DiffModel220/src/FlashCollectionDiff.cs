/*
 * Pairs a left and a right flash collection with a DiffResult, and keeps a list of element diffs
 * in the inherited property map under the "FlashCollection" key. The constructor creates that list
 * from the two collections' counts, so Flash is non-null right after construction until something
 * replaces it. The two Accept overloads send a visitor either to this diff object or to one side
 * of it, picked by Result.
 */
using System;

namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;


    public class FlashCollectionDiff : OdxElementDiff, IDiffElement
    {
          /// <summary>
        /// Returns a collection of diff element
        /// </summary>
        public DiffList<OdxElementDiff> Flash
        {
            get
            {
                // Stays null when the map is absent or the key is missing; the as cast also turns
                // a stored entry of another type into null.
                IDiffElement diff = null;
                if( mProperties != null )
                {
                    mProperties.TryGetValue( "FlashCollection" , out diff );
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set
            {
                // Writes under the same key the getter reads, replacing the list the constructor
                // created.
                mProperties[ "FlashCollection" ] = value;
            }
        }
        public VFlashCollection Left
        {
            get
            {
                // The as cast returns null if the base field holds something other than a
                // VFlashCollection.
                return mLeft as VFlashCollection;
            }
            set
            {
                mLeft = value;
            }
        }

        public VFlashCollection Right
        {
            get
            {
                return mRight as VFlashCollection;
            }
            set
            {
                mRight = value;
            }
        }

        public FlashCollectionDiff(VFlashCollection left, VFlashCollection right, DiffResult result)
            : base(left, right, result)
        {

            // Takes the larger count, or the only one present: left 3 and right 5 give 5, left
            // null and right 4 give 4, and both null give 0.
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

            mProperties[ "FlashCollection" ] = new DiffList<OdxElementDiff>( largestSize );

        }

        public override void Accept( OdxDiffModelVisitor visitor )
        {
            visitor.VisitFlashCollection( this );
        }

        public override void Accept( VOdxElementVisitor visitor )
        {
            // Only Added sends the right side; every other result, Unknown included, sends the
            // left one.
            if( this.Result == DiffResult.Added )
            {
                visitor.VisitFlashCollection( this.Right );
            }
            else
            {
                visitor.VisitFlashCollection( this.Left );
            }
        }

        public FlashCollectionDiff( VFlashCollection left, VFlashCollection right)
            : this( left, right, DiffResult.Unknown ) { }

        private FlashCollectionDiff()
            : this( null, null, DiffResult.Unknown ) { }
    }
}
