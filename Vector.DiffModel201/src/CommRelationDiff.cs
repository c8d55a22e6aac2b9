/*
 * Pairs a left and a right VCommRelation with a DiffResult. It dispatches this diff to the diff
 * visitor and one side to the element visitor, choosing Right only when the result is Added.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for comm relation
    /// </summary>
    public class CommRelationDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter's as cast over the inherited mLeft returns null for any other stored type.
        /// </summary>
        public new VCommRelation Left
        {
            get { return mLeft as VCommRelation; }
            set { mLeft = value; }
        }

        public new VCommRelation Right
        {
            get { return mRight as VCommRelation; }
            set { mRight = value; }
        }

        public CommRelationDiff(VCommRelation left, VCommRelation right, DiffResult result)
            : base(left, right, result)
        {
        }

        public CommRelationDiff(VCommRelation left, VCommRelation right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Callable only inside the class; the diff has null sides and an Unknown result.
        /// </summary>
        private CommRelationDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCommRelation(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; every other result visits Left, even when Left is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCommRelation(Right);
            }
            else
            {
                visitor.VisitCommRelation(Left);
            }
        }
    }
}
