/*
 * Abstract base for diffs of VDiagCodedType elements. It retypes Left and Right over the shared
 * fields, forwards the constructor arguments, and declares no Accept overrides of its own.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for diag coded type
    /// </summary>
    public abstract class DiagCodedTypeDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Returns null when mLeft is not a VDiagCodedType.
        /// </summary>
        public new VDiagCodedType Left
        {
            get { return mLeft as VDiagCodedType; }
            set { mLeft = value; }
        }

        public new VDiagCodedType Right
        {
            get { return mRight as VDiagCodedType; }
            set { mRight = value; }
        }

        public DiagCodedTypeDiff(VDiagCodedType left, VDiagCodedType right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Public constructors of an abstract class can only be called from derived classes; this
        /// one defaults the result to Unknown.
        /// </summary>
        public DiagCodedTypeDiff(VDiagCodedType left, VDiagCodedType right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DiagCodedTypeDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
