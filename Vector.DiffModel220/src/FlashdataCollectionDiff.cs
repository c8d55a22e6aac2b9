/*
 * Compares a left and a right flashdata collection, which sit in the base fields alongside a
 * DiffResult. A list of element diffs is filed in the inherited property map under
 * "FlashdataCollection". Construction creates that list, so Flashdata starts non-null, and the
 * setter can swap it later. One Accept overload hands a diff-model visitor this whole object, and
 * the other hands a model visitor a single side chosen from Result.
 */
using System;

namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;


    public class FlashdataCollectionDiff : OdxElementDiff, IDiffElement
    {
          /// <summary>
        /// Returns a collection of diff element
        /// </summary>
        public DiffList<OdxElementDiff> Flashdata
        {
            get
            {
                // Returns null unless the map holds an entry under the key whose type is
                // DiffList<OdxElementDiff>.
                IDiffElement diff = null;
                if( mProperties != null )
                {
                    mProperties.TryGetValue( "FlashdataCollection" , out diff );
                }
                return diff as DiffList<OdxElementDiff>;
            }
            set
            {
                mProperties[ "FlashdataCollection" ] = value;
            }
        }
        public VFlashdataCollection Left
        {
            get
            {
                return mLeft as VFlashdataCollection;
            }
            set
            {
                mLeft = value;
            }
        }

        public VFlashdataCollection Right
        {
            get
            {
                // Reads the base field back, so the stored value appears here only if it is a
                // VFlashdataCollection and is null otherwise.
                return mRight as VFlashdataCollection;
            }
            set
            {
                mRight = value;
            }
        }

        public FlashdataCollectionDiff(VFlashdataCollection left, VFlashdataCollection right, DiffResult result)
            : base(left, right, result)
        {

            // A null side contributes nothing: left 2 with right null passes 2, and left 6 with
            // right 7 passes 7.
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

            mProperties[ "FlashdataCollection" ] = new DiffList<OdxElementDiff>( largestSize );

        }

        public override void Accept( OdxDiffModelVisitor visitor )
        {
            // The visitor receives the diff itself, so it can reach both sides, Result and the
            // child list.
            visitor.VisitFlashdataCollection( this );
        }

        public override void Accept( VOdxElementVisitor visitor )
        {
            if( this.Result == DiffResult.Added )
            {
                visitor.VisitFlashdataCollection( this.Right );
            }
            else
            {
                visitor.VisitFlashdataCollection( this.Left );
            }
        }

        /// <summary>
        /// Leaves Result as Unknown, which Accept(VOdxElementVisitor) handles like any non-Added
        /// case by visiting the left side.
        /// </summary>
        public FlashdataCollectionDiff( VFlashdataCollection left, VFlashdataCollection right)
            : this( left, right, DiffResult.Unknown ) { }

        private FlashdataCollectionDiff()
            : this( null, null, DiffResult.Unknown ) { }
    }
}
