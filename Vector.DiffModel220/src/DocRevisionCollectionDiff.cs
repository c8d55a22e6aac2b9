/*
 * Holds the diff between a left and a right VDocRevisionCollection, with its child diffs in a
 * DiffList<OdxElementDiff> stored in the inherited mProperties map under "DocRevisionCollection".
 * The constructor creates that list empty, with a capacity taken from the input collections. The
 * DocRevision property reads or swaps the list. The Accept overloads route a visitor either to
 * this diff or to one of the compared collections.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff class of VDocRevisionCollection
    /// </summary>
    public class DocRevisionCollectionDiff : OdxElementDiff
    {
        /// <summary>
        /// standard specified value _DocRevisionCollection_ of Type _VDocRevisionCollection_ inside a VDocRevisionCollection
        /// </summary>
        public DiffList<OdxElementDiff> DocRevision
        {
            set
            {
                // The key literal is shared with the getter and the constructor, so a changed key
                // must change in all three places.
                mProperties["DocRevisionCollection"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    // A missing key keeps tmp null, and the as-cast also returns null for an entry
                    // of another list type, such as DiffList<IDiffElement>.
                    mProperties.TryGetValue("DocRevisionCollection", out tmp);
                }
                return tmp as DiffList<OdxElementDiff>;
            }
        }

        /// <summary>
        /// left odx64 object
        /// </summary>
        public VDocRevisionCollection Left
        {
            set
            {
                mLeft = value;
            }
            get
            {
                // Null when no left object is stored or it is not a VDocRevisionCollection.
                return mLeft as VDocRevisionCollection;
            }
        }

        /// <summary>
        /// right odx64 object
        /// </summary>
        public VDocRevisionCollection Right
        {
            set
            {
                mRight = value;
            }
            get
            {
                return mRight as VDocRevisionCollection;
            }
        }


        /// <summary>
        /// constructor of _DocRevisionCollectionDiff_
        /// </summary>
        public DocRevisionCollectionDiff(VDocRevisionCollection left, VDocRevisionCollection right, DiffResult result)
            : base(left, right, result)
        {
            // With 4 revisions on the left and 1 on the right the capacity is 4, with only a right
            // collection of 2 it is 2, and with neither it is 0.
            int iCapacity = 0;
            if (null != left)
            {
                if (null != right)
                {
                    iCapacity = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    iCapacity = left.Count();
                }
            }
            else if (null != right)
            {
                iCapacity = right.Count();
            }

            // Presizing reserves room for the child diffs; the list itself starts with no items.
            mProperties["DocRevisionCollection"] = new DiffList<OdxElementDiff>( iCapacity );

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDocRevisionCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; every other result, Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDocRevisionCollection(Right);
                return;
            }

            //DiffResult.Removed || DiffResult.Unchanged || DiffResult.Changed
            visitor.VisitDocRevisionCollection(Left);

        }

        /// <summary>
        /// constructor of _DocRevisionCollectionDiff_
        /// </summary>
        public DocRevisionCollectionDiff(VDocRevisionCollection left, VDocRevisionCollection right)
            : this( left, right , DiffResult.Unknown)
        {
        }

        /// <summary>
        /// constructor of _DocRevisionCollectionDiff_
        /// </summary>
        private DocRevisionCollectionDiff()
            : this((VDocRevisionCollection)null, (VDocRevisionCollection)null, DiffResult.Unknown)
        {
            /* no-op */
        }

    }


}
