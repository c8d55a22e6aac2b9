/*
 * Pairs a left and a right VComparamSpec with a DiffResult on top of QualifiedDiff. The diff
 * visitor gets this diff, and the element visitor gets Right when the result is Added or Left in
 * every other case.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for comparam spec
    /// </summary>
    public class ComparamSpecDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Reads the inherited mLeft through an as cast, so a non-matching type gives null.
        /// </summary>
        public new VComparamSpec Left
        {
            get { return mLeft as VComparamSpec; }
            set { mLeft = value; }
        }

        public new VComparamSpec Right
        {
            get { return mRight as VComparamSpec; }
            set { mRight = value; }
        }

        public ComparamSpecDiff(VComparamSpec left, VComparamSpec right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Starts the result at DiffResult.Unknown.
        /// </summary>
        public ComparamSpecDiff(VComparamSpec left, VComparamSpec right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ComparamSpecDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComparamSpec(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; Removed, Unknown and all other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitComparamSpec(Right);
            }
            else
            {
                visitor.VisitComparamSpec(Left);
            }
        }
    }
}
