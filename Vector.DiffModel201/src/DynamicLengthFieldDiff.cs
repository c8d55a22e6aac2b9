/*
 * Pairs two VDynamicLengthField values with a DiffResult and routes visitors: diff-model visitors
 * get the diff, element visitors get the side the result picks.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for dynamic length field
    /// </summary>
    public class DynamicLengthFieldDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Typed view over mLeft; yields null when the stored object is not a VDynamicLengthField.
        /// </summary>
        public new VDynamicLengthField Left
        {
            get { return mLeft as VDynamicLengthField; }
            set { mLeft = value; }
        }

        public new VDynamicLengthField Right
        {
            get { return mRight as VDynamicLengthField; }
            set { mRight = value; }
        }

        public DynamicLengthFieldDiff(VDynamicLengthField left, VDynamicLengthField right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Defaults the result to DiffResult.Unknown.
        /// </summary>
        public DynamicLengthFieldDiff(VDynamicLengthField left, VDynamicLengthField right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DynamicLengthFieldDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDynamicLengthField(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added uses Right; any other result uses Left, even when it is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDynamicLengthField(Right);
            }
            else
            {
                visitor.VisitDynamicLengthField(Left);
            }
        }
    }
}
