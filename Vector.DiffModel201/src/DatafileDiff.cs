/*
 * Pairs two VDatafile elements with their DiffResult and dispatches both visitor kinds to
 * VisitDatafile.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for datafile
    /// </summary>
    public class DatafileDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// mLeft is read through an as-cast, so a mismatched type yields null.
        /// </summary>
        public new VDatafile Left
        {
            get { return mLeft as VDatafile; }
            set { mLeft = value; }
        }

        public new VDatafile Right
        {
            get { return mRight as VDatafile; }
            set { mRight = value; }
        }

        public DatafileDiff(VDatafile left, VDatafile right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DatafileDiff(VDatafile left, VDatafile right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The parameterless route sets null sides and an Unknown result.
        /// </summary>
        private DatafileDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDatafile(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Visits Right for Added, because the left side is absent then; otherwise Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDatafile(Right);
            }
            else
            {
                visitor.VisitDatafile(Left);
            }
        }
    }
}
