/*
 * Wraps a left and right VDtcDop with a DiffResult on a QualifiedDiff base, and hands visitors
 * either the diff or the side the result selects.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for dtc dop
    /// </summary>
    public class DtcDopDiff : QualifiedDiff, IDiffElement
    {
        public new VDtcDop Left
        {
            get { return mLeft as VDtcDop; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Typed view over mRight; null when the stored object is not a VDtcDop.
        /// </summary>
        public new VDtcDop Right
        {
            get { return mRight as VDtcDop; }
            set { mRight = value; }
        }

        public DtcDopDiff(VDtcDop left, VDtcDop right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Defaults the result to DiffResult.Unknown.
        /// </summary>
        public DtcDopDiff(VDtcDop left, VDtcDop right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DtcDopDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDtcDop(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; every other result visits Left, even a null one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDtcDop(Right);
            }
            else
            {
                visitor.VisitDtcDop(Left);
            }
        }
    }
}
