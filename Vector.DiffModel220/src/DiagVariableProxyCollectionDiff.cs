/*
 * Pairs a left and a right VDiagVariableProxyCollection with a DiffResult and keeps one child diff
 * list in the inherited mProperties map, under the key "DiagVariableProxyCollection". The
 * constructor creates that list empty, sized from the two input collections. The DiagVariableProxy
 * property reads or replaces the list by the same key. The Accept overloads dispatch either this
 * diff to a diff-model visitor or one of the compared collections to an element visitor, choosing
 * Right only when the result is Added.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff class of VDiagVariableProxyCollection
    /// </summary>
    public class DiagVariableProxyCollectionDiff : OdxElementDiff
    {
        /// <summary>
        /// standard specified value _DiagVariableProxyCollection_ of Type _VDiagVariableProxyCollection_ inside a VDiagVariableProxyCollection
        /// </summary>
        public DiffList<IDiffElement> DiagVariableProxy
        {
            set
            {
                // The key is the collection name, not the property name, and the getter and
                // constructor use the same literal, so all three must change together.
                mProperties["DiagVariableProxyCollection"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    // A missing key leaves tmp null, and the as-cast below also yields null when
                    // the stored entry is not a DiffList<IDiffElement>, so callers must handle a
                    // null list.
                    mProperties.TryGetValue("DiagVariableProxyCollection", out tmp);
                }
                return tmp as DiffList<IDiffElement>;
            }
        }

        /// <summary>
        /// left odx64 object
        /// </summary>
        public VDiagVariableProxyCollection Left
        {
            set
            {
                mLeft = value;
            }
            get
            {
                // Yields null when no left object is stored or it is of another type.
                return mLeft as VDiagVariableProxyCollection;
            }
        }

        /// <summary>
        /// right odx64 object
        /// </summary>
        public VDiagVariableProxyCollection Right
        {
            set
            {
                mRight = value;
            }
            get
            {
                return mRight as VDiagVariableProxyCollection;
            }
        }


        /// <summary>
        /// constructor of _DiagVariableProxyCollectionDiff_
        /// </summary>
        public DiagVariableProxyCollectionDiff(VDiagVariableProxyCollection left, VDiagVariableProxyCollection right, DiffResult result)
            : base(left, right, result)
        {
            // Example: left with 3 items and right with 5 gives 5, left with 3 and a null right
            // gives 3, and both null give 0. The value only presizes the list, which starts with
            // no items.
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

            // Index assignment overwrites any earlier entry under this key, so the list is present
            // right after construction. The assignment needs mProperties to exist when the base
            // constructor returns.
            mProperties["DiagVariableProxyCollection"] = new DiffList<IDiffElement>( iCapacity );

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagVariableProxyCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Any result other than Added, including the Unknown default of the two-argument
            // constructor, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDiagVariableProxyCollection(Right);
                return;
            }

            //DiffResult.Removed || DiffResult.Unchanged || DiffResult.Changed
            visitor.VisitDiagVariableProxyCollection(Left);

        }

        /// <summary>
        /// constructor of _DiagVariableProxyCollectionDiff_
        /// </summary>
        public DiagVariableProxyCollectionDiff(VDiagVariableProxyCollection left, VDiagVariableProxyCollection right)
            : this( left, right , DiffResult.Unknown)
        {
        }

        /// <summary>
        /// constructor of _DiagVariableProxyCollectionDiff_
        /// </summary>
        private DiagVariableProxyCollectionDiff()
            : this((VDiagVariableProxyCollection)null, (VDiagVariableProxyCollection)null, DiffResult.Unknown)
        {
            /* no-op */
        }

    }


}
