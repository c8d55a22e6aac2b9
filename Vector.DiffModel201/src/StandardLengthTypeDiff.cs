/*
 * Holds two standard length types, left and right, with the DiffResult of comparing them, and
 * builds on the diag coded type diff. Left and Right recast the base fields to
 * VStandardLengthType. The two Accept overloads route a visitor either to this diff or to one of
 * the compared elements.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for standard length type
    /// </summary>
    public class StandardLengthTypeDiff : DiagCodedTypeDiff, IDiffElement
    {
        public new VStandardLengthType Left
        {
            get { return mLeft as VStandardLengthType; }
            set { mLeft = value; }
        }

        public new VStandardLengthType Right
        {
            get { return mRight as VStandardLengthType; }
            set { mRight = value; }
        }

        /// <summary>
        /// The arguments go straight to the base constructor; this class adds no state of its own.
        /// </summary>
        public StandardLengthTypeDiff(VStandardLengthType left, VStandardLengthType right, DiffResult result)
            : base(left, right, result)
        {
        }

        public StandardLengthTypeDiff(VStandardLengthType left, VStandardLengthType right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private StandardLengthTypeDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStandardLengthType(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitStandardLengthType(Right);
            }
            else
            {
                visitor.VisitStandardLengthType(Left);
            }
        }
    }
}
