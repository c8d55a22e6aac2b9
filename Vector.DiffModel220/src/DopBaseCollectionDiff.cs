/*
 * Compares a left and a right VDopBaseCollection and keeps the resulting child diffs in a
 * DiffList<OdxElementDiff>, held in the inherited mProperties map under "DopBaseCollection". The
 * constructor puts an empty, presized list under that key. The DopBase property gets or replaces
 * the list. The Accept overloads send a visitor either this diff or one of the compared
 * collections, depending on the result.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff class of VDopBaseCollection
    /// </summary>
    public class DopBaseCollectionDiff : OdxElementDiff
    {
        /// <summary>
        /// standard specified value _DopBaseCollection_ of Type odxtypes:_DOP-BASE_ inside a VDopBaseCollection
        /// </summary>
        public DiffList<OdxElementDiff> DopBase
        {
            set
            {
                // The key is the collection name rather than the property name, and it must stay
                // identical in the setter, getter and constructor.
                mProperties["DopBaseCollection"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    // If the key is missing, or its entry is not a DiffList<OdxElementDiff>, the
                    // getter returns null.
                    mProperties.TryGetValue("DopBaseCollection", out tmp);
                }
                return tmp as DiffList<OdxElementDiff>;
            }
        }

        /// <summary>
        /// left odx64 object
        /// </summary>
        public VDopBaseCollection Left
        {
            set
            {
                mLeft = value;
            }
            get
            {
                // Null when no left object is stored or it is not a VDopBaseCollection.
                return mLeft as VDopBaseCollection;
            }
        }

        /// <summary>
        /// right odx64 object
        /// </summary>
        public VDopBaseCollection Right
        {
            set
            {
                mRight = value;
            }
            get
            {
                return mRight as VDopBaseCollection;
            }
        }


        /// <summary>
        /// constructor of _DopBaseCollectionDiff_
        /// </summary>
        public DopBaseCollectionDiff(VDopBaseCollection left, VDopBaseCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Example: left of 7 and right of 7 gives 7, left of 7 with a null right gives 7, and
            // both null give 0. The capacity only reserves room.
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

            // Assigning by index overwrites any entry already present under the key.
            mProperties["DopBaseCollection"] = new DiffList<OdxElementDiff>( iCapacity );

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDopBaseCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added picks Right; every other result, including Unknown, picks Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDopBaseCollection(Right);
                return;
            }

            //DiffResult.Removed || DiffResult.Unchanged || DiffResult.Changed
            visitor.VisitDopBaseCollection(Left);

        }

        /// <summary>
        /// constructor of _DopBaseCollectionDiff_
        /// </summary>
        public DopBaseCollectionDiff(VDopBaseCollection left, VDopBaseCollection right)
            : this( left, right , DiffResult.Unknown)
        {
        }

        /// <summary>
        /// constructor of _DopBaseCollectionDiff_
        /// </summary>
        private DopBaseCollectionDiff()
            : this((VDopBaseCollection)null, (VDopBaseCollection)null, DiffResult.Unknown)
        {
            /* no-op */
        }

    }


}
