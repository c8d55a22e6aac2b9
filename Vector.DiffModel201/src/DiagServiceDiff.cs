/*
 * Holds a left and right VDiagService with a DiffResult and routes both visitor kinds. It answers
 * the IDiagCommProxyDiff kind queries with fixed values, so callers can tell a service from a
 * single ECU job or a comm ref without casting.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for diag service
    /// </summary>
    public class DiagServiceDiff : QualifiedDiff, IDiagCommProxyDiff, IDiffElement
    {
        /// <summary>
        /// Typed view over mLeft; returns null when the stored object is not a VDiagService.
        /// </summary>
        public new VDiagService Left
        {
            get { return mLeft as VDiagService; }
            set { mLeft = value; }
        }

        public new VDiagService Right
        {
            get { return mRight as VDiagService; }
            set { mRight = value; }
        }

        public DiagServiceDiff(VDiagService left, VDiagService right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Defaults the result to DiffResult.Unknown.
        /// </summary>
        public DiagServiceDiff(VDiagService left, VDiagService right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DiagServiceDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagService(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added diffs are visited through Right; every other result uses Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDiagService(Right);
            }
            else
            {
                visitor.VisitDiagService(Left);
            }
        }

        /// <summary>
        /// Always true here; check it before calling GetAsDiagService, since the other GetAs
        /// methods of this class return null.
        /// </summary>
        public bool IsDiagService()
        {
            return true;
        }

        public DiagServiceDiff GetAsDiagService()
        {
            return this;
        }

        public bool IsSingleEcuJob()
        {
            return false;
        }

        public SingleEcuJobDiff GetAsSingleEcuJob()
        {
            return null;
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
