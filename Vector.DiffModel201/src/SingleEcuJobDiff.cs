/*
 * Compares a left and a right single ecu job, derives from QualifiedDiff, and implements the diag
 * comm proxy interface, which separates three kinds: diag service, single ecu job and diag comm
 * ref. This class answers as the single ecu job kind, so code walking a mixed proxy list can
 * branch on the Is methods without a type test. Left and Right retype the base fields. Accept
 * sends a visitor either this diff or the compared element selected by Result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for single ecu job
    /// </summary>
    public class SingleEcuJobDiff : QualifiedDiff, IDiagCommProxyDiff, IDiffElement
    {
        /// <summary>
        /// The "as" cast makes this null when mLeft holds another type; assigning updates the base
        /// field.
        /// </summary>
        public new VSingleEcuJob Left
        {
            get { return mLeft as VSingleEcuJob; }
            set { mLeft = value; }
        }

        public new VSingleEcuJob Right
        {
            get { return mRight as VSingleEcuJob; }
            set { mRight = value; }
        }

        public SingleEcuJobDiff(VSingleEcuJob left, VSingleEcuJob right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SingleEcuJobDiff(VSingleEcuJob left, VSingleEcuJob right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SingleEcuJobDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSingleEcuJob(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited only for Added; otherwise Left is visited.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSingleEcuJob(Right);
            }
            else
            {
                visitor.VisitSingleEcuJob(Left);
            }
        }

        /// <summary>
        /// Of the three Is methods only IsSingleEcuJob returns true, and only GetAsSingleEcuJob
        /// returns an object, this one. GetAsDiagService and GetAsDiagCommRef return null, so a
        /// GetAs result should only be used after the matching Is check.
        /// </summary>
        public bool IsDiagService()
        {
            return false;
        }

        public DiagServiceDiff GetAsDiagService()
        {
            return null;
        }

        public bool IsSingleEcuJob()
        {
            return true;
        }

        public SingleEcuJobDiff GetAsSingleEcuJob()
        {
            return this;
        }

        public bool IsDiagCommRef()
        {
            return false;
        }

        public DiagCommLinkDiff GetAsDiagCommRef()
        {
            return null;
        }
    }
}
