/*
 * Diffs a left and a right VDoubleCollection, keeping child diffs as a DiffList<IDiffElement>
 * under "DoubleCollection" in the inherited mProperties map. Its element type is IDiffElement
 * rather than OdxElementDiff, so the list accepts any IDiffElement. The constructor creates the
 * list empty with room for the larger collection, and the Double property reads or replaces it.
 * Accept passes a visitor either this diff or one of the compared collections.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff class of VDoubleCollection
    /// </summary>
    public class DoubleCollectionDiff : OdxElementDiff
    {
        /// <summary>
        /// standard specified value _DoubleCollection_ of Type _VDoubleCollection_ inside a VDoubleCollection
        /// </summary>
        public DiffList<IDiffElement> Double
        {
            set
            {
                // The setter, getter and constructor share this key, which names the collection,
                // not the property.
                mProperties["DoubleCollection"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DoubleCollection", out tmp);
                }
                // Null when the key is missing or its value is a list with another element type,
                // such as DiffList<OdxElementDiff>.
                return tmp as DiffList<IDiffElement>;
            }
        }

        /// <summary>
        /// left odx64 object
        /// </summary>
        public VDoubleCollection Left
        {
            set
            {
                mLeft = value;
            }
            get
            {
                // Null when no left object is stored or it is not a VDoubleCollection.
                return mLeft as VDoubleCollection;
            }
        }

        /// <summary>
        /// right odx64 object
        /// </summary>
        public VDoubleCollection Right
        {
            set
            {
                mRight = value;
            }
            get
            {
                return mRight as VDoubleCollection;
            }
        }


        /// <summary>
        /// constructor of _DoubleCollectionDiff_
        /// </summary>
        public DoubleCollectionDiff(VDoubleCollection left, VDoubleCollection right, DiffResult result)
            : base(left, right, result)
        {
            // With left of 0 and right of 3 the capacity is 3. LINQ Count() is called on each
            // present side, and a null side is skipped rather than counted.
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

            // An empty list is present after construction, even when both inputs are null.
            mProperties["DoubleCollection"] = new DiffList<IDiffElement>( iCapacity );

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDoubleCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Any result but Added, Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDoubleCollection(Right);
                return;
            }

            //DiffResult.Removed || DiffResult.Unchanged || DiffResult.Changed
            visitor.VisitDoubleCollection(Left);

        }

        /// <summary>
        /// constructor of _DoubleCollectionDiff_
        /// </summary>
        public DoubleCollectionDiff(VDoubleCollection left, VDoubleCollection right)
            : this( left, right , DiffResult.Unknown)
        {
        }

        /// <summary>
        /// constructor of _DoubleCollectionDiff_
        /// </summary>
        private DoubleCollectionDiff()
            : this((VDoubleCollection)null, (VDoubleCollection)null, DiffResult.Unknown)
        {
            /* no-op */
        }

    }


}
