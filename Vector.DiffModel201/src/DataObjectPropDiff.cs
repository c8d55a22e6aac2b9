/*
 * Diffs two VDataObjectProp elements on top of QualifiedDiff. It retypes Left and Right over the
 * shared fields and dispatches both visitor kinds to VisitDataObjectProp.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for data object prop
    /// </summary>
    public class DataObjectPropDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Returns null if mLeft is not a VDataObjectProp, because the cast is done with as.
        /// </summary>
        public new VDataObjectProp Left
        {
            get { return mLeft as VDataObjectProp; }
            set { mLeft = value; }
        }

        public new VDataObjectProp Right
        {
            get { return mRight as VDataObjectProp; }
            set { mRight = value; }
        }

        public DataObjectPropDiff(VDataObjectProp left, VDataObjectProp right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Chains to the three-argument constructor with DiffResult.Unknown.
        /// </summary>
        public DataObjectPropDiff(VDataObjectProp left, VDataObjectProp right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DataObjectPropDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDataObjectProp(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added elements exist only on the right, so Right is visited; removed, changed and
            // unknown results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDataObjectProp(Right);
            }
            else
            {
                visitor.VisitDataObjectProp(Left);
            }
        }
    }
}
