/*
 * Keeps the left and right model year with a DiffResult on a QualifiedDiff base, reads them back
 * as VModelYear, and forwards itself or one side to the matching visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for model year
    /// </summary>
    public class ModelYearDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Returns null when mLeft holds another type.
        /// </summary>
        public new VModelYear Left
        {
            get { return mLeft as VModelYear; }
            set { mLeft = value; }
        }

        public new VModelYear Right
        {
            get { return mRight as VModelYear; }
            set { mRight = value; }
        }

        public ModelYearDiff(VModelYear left, VModelYear right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Chains to the full constructor with DiffResult.Unknown.
        /// </summary>
        public ModelYearDiff(VModelYear left, VModelYear right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ModelYearDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitModelYear(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right, and every other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitModelYear(Right);
            }
            else
            {
                visitor.VisitModelYear(Left);
            }
        }
    }
}
