/*
 * Diffs two VDiagCommLink elements and takes part in two choices. In the multiple-ECU-job-ref
 * versus diag-comm-ref choice it is the diag-comm-ref branch, and as an IDiagCommProxyDiff it is
 * neither a diag service nor a single ECU job. Visitors receive either this diff or one of the
 * links.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for diag comm link
    /// </summary>
    public class DiagCommLinkDiff : OdxElementDiff, IMultipleEcuJobRefDiagCommRefChoiceDiff, IDiagCommProxyDiff, IDiffElement
    {
        /// <summary>
        /// As-cast over mLeft: null when it is unset or holds another type.
        /// </summary>
        public new VDiagCommLink Left
        {
            get { return mLeft as VDiagCommLink; }
            set { mLeft = value; }
        }

        public new VDiagCommLink Right
        {
            get { return mRight as VDiagCommLink; }
            set { mRight = value; }
        }

        public DiagCommLinkDiff(VDiagCommLink left, VDiagCommLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DiagCommLinkDiff(VDiagCommLink left, VDiagCommLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DiagCommLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagCommLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an added link is taken from Right; every other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDiagCommLink(Right);
            }
            else
            {
                visitor.VisitDiagCommLink(Left);
            }
        }

        /// <summary>
        /// Each Is method tells whether its paired GetAs call returns non-null; of the four pairs,
        /// only IsDiagCommRef is true, and GetAsDiagCommRef returns this diff.
        /// </summary>
        public bool IsMultipleEcuJobRef()
        {
            return false;
        }

        public MultipleEcuJobLinkDiff GetAsMultipleEcuJobRef()
        {
            return null;
        }

        public bool IsDiagCommRef()
        {
            return true;
        }

        public DiagCommLinkDiff GetAsDiagCommRef()
        {
            return this;
        }

        /// <summary>
        /// The IDiagCommProxyDiff members both report no match, returning false and null for a link
        /// diff.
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
            return false;
        }

        public SingleEcuJobDiff GetAsSingleEcuJob()
        {
            return null;
        }
    }
}
