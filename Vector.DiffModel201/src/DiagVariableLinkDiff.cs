/*
 * Pairs two VDiagVariableLink values with a DiffResult and is the link-side counterpart of
 * DiagVariableDiff under IDiagVariableProxyDiff. Its kind queries report a variable reference, and
 * visitors get either the diff or one chosen side.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for diag variable link
    /// </summary>
    public class DiagVariableLinkDiff : OdxElementDiff, IDiagVariableProxyDiff, IDiffElement
    {
        /// <summary>
        /// The setter writes mLeft directly; the getter's as cast gives null for any stored object
        /// that is not a VDiagVariableLink.
        /// </summary>
        public new VDiagVariableLink Left
        {
            get { return mLeft as VDiagVariableLink; }
            set { mLeft = value; }
        }

        public new VDiagVariableLink Right
        {
            get { return mRight as VDiagVariableLink; }
            set { mRight = value; }
        }

        public DiagVariableLinkDiff(VDiagVariableLink left, VDiagVariableLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DiagVariableLinkDiff(VDiagVariableLink left, VDiagVariableLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DiagVariableLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagVariableLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added diff visits Right; all other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDiagVariableLink(Right);
            }
            else
            {
                visitor.VisitDiagVariableLink(Left);
            }
        }

        /// <summary>
        /// Always true; pair it with GetAsDiagVariableRef, which returns this, while
        /// GetAsDiagVariable returns null.
        /// </summary>
        public bool IsDiagVariableRef()
        {
            return true;
        }

        public DiagVariableLinkDiff GetAsDiagVariableRef()
        {
            return this;
        }

        public bool IsDiagVariable()
        {
            return false;
        }

        public DiagVariableDiff GetAsDiagVariable()
        {
            return null;
        }
    }
}
