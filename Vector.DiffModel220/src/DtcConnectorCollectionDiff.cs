/*
 * Holds the diff between a left and a right VDtcConnectorCollection, keeping child diffs in a
 * DiffList<OdxElementDiff> stored in the inherited mProperties map under "DtcConnectorCollection".
 * The constructor creates that list empty and presized from the two inputs. The DtcConnector
 * property reads or replaces it by the same key. The Accept overloads route a visitor either to
 * this diff or to one of the compared collections, choosing Right only for Added.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff class of VDtcConnectorCollection
    /// </summary>
    public class DtcConnectorCollectionDiff : OdxElementDiff
    {
        /// <summary>
        /// standard specified value _DtcConnectorCollection_ of Type _VDtcConnectorCollection_ inside a VDtcConnectorCollection
        /// </summary>
        public DiffList<OdxElementDiff> DtcConnector
        {
            set
            {
                // This literal must match the getter and the constructor. It is the collection
                // name, not the property name.
                mProperties["DtcConnectorCollection"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    // A missing key leaves tmp null, and an entry of another type also yields null
                    // through the as-cast, so readers must expect null.
                    mProperties.TryGetValue("DtcConnectorCollection", out tmp);
                }
                return tmp as DiffList<OdxElementDiff>;
            }
        }

        /// <summary>
        /// left odx64 object
        /// </summary>
        public VDtcConnectorCollection Left
        {
            set
            {
                mLeft = value;
            }
            get
            {
                // Null when no left object is stored or it is not a VDtcConnectorCollection.
                return mLeft as VDtcConnectorCollection;
            }
        }

        /// <summary>
        /// right odx64 object
        /// </summary>
        public VDtcConnectorCollection Right
        {
            set
            {
                mRight = value;
            }
            get
            {
                return mRight as VDtcConnectorCollection;
            }
        }


        /// <summary>
        /// constructor of _DtcConnectorCollectionDiff_
        /// </summary>
        public DtcConnectorCollectionDiff(VDtcConnectorCollection left, VDtcConnectorCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Example: 2 connectors on the left and 9 on the right give 9, and a null right with 2
            // on the left gives 2. Both null give 0.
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

            // Overwrites any earlier entry under the key and leaves an empty list for child diffs
            // to be added to.
            mProperties["DtcConnectorCollection"] = new DiffList<OdxElementDiff>( iCapacity );

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDtcConnectorCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Every result except Added, including Unknown, sends Left to the visitor.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDtcConnectorCollection(Right);
                return;
            }

            //DiffResult.Removed || DiffResult.Unchanged || DiffResult.Changed
            visitor.VisitDtcConnectorCollection(Left);

        }

        /// <summary>
        /// constructor of _DtcConnectorCollectionDiff_
        /// </summary>
        public DtcConnectorCollectionDiff(VDtcConnectorCollection left, VDtcConnectorCollection right)
            : this( left, right , DiffResult.Unknown)
        {
        }

        /// <summary>
        /// constructor of _DtcConnectorCollectionDiff_
        /// </summary>
        private DtcConnectorCollectionDiff()
            : this((VDtcConnectorCollection)null, (VDtcConnectorCollection)null, DiffResult.Unknown)
        {
            /* no-op */
        }

    }


}
