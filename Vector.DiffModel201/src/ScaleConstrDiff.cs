/*
 * Holds a left and a right scale constr for comparison, with a DiffResult that becomes Unknown
 * when the two-argument or private constructor is used. Left and Right retype the shared base
 * fields. Accept either passes this diff to a diff-model visitor or passes one of the compared
 * elements to an element visitor, chosen by Result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for scale constr
    /// </summary>
    public class ScaleConstrDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The "as" cast returns null when mLeft holds another type. The setter stores into the
        /// same base field that the base Left uses.
        /// </summary>
        public new VScaleConstr Left
        {
            get { return mLeft as VScaleConstr; }
            set { mLeft = value; }
        }

        public new VScaleConstr Right
        {
            get { return mRight as VScaleConstr; }
            set { mRight = value; }
        }

        public ScaleConstrDiff(VScaleConstr left, VScaleConstr right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ScaleConstrDiff(VScaleConstr left, VScaleConstr right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ScaleConstrDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitScaleConstr(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added passes Right; Removed, Unknown and any other result pass Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitScaleConstr(Right);
            }
            else
            {
                visitor.VisitScaleConstr(Left);
            }
        }
    }
}
