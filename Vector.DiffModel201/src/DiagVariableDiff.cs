/*
 * Pairs two VDiagVariable values with a DiffResult and dispatches visitors by result. It
 * implements IDiagVariableProxyDiff with constant answers that mark it as a variable rather than a
 * variable link.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for diag variable
    /// </summary>
    public class DiagVariableDiff : QualifiedDiff, IDiagVariableProxyDiff, IDiffElement
    {
        public new VDiagVariable Left
        {
            get { return mLeft as VDiagVariable; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Typed view over mRight; a stored object of another type reads back as null.
        /// </summary>
        public new VDiagVariable Right
        {
            get { return mRight as VDiagVariable; }
            set { mRight = value; }
        }

        public DiagVariableDiff(VDiagVariable left, VDiagVariable right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DiagVariableDiff(VDiagVariable left, VDiagVariable right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private, so only code inside the class can build a diff this way, with both sides null
        /// and the result Unknown.
        /// </summary>
        private DiagVariableDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagVariable(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result selects Right; any other result passes Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDiagVariable(Right);
            }
            else
            {
                visitor.VisitDiagVariable(Left);
            }
        }

        public bool IsDiagVariableRef()
        {
            return false;
        }

        public DiagVariableLinkDiff GetAsDiagVariableRef()
        {
            return null;
        }

        /// <summary>
        /// Fixed true, so GetAsDiagVariable returns this while GetAsDiagVariableRef returns null.
        /// </summary>
        public bool IsDiagVariable()
        {
            return true;
        }

        public DiagVariableDiff GetAsDiagVariable()
        {
            return this;
        }
    }
}
