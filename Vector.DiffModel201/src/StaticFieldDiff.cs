/*
 * Pairs a left and a right static field with their DiffResult on top of the qualified diff. Left
 * and Right give typed access to the base fields. Accept lets a diff-model visitor see this
 * object, or lets an element visitor see the single side that the result selects.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for static field
    /// </summary>
    public class StaticFieldDiff : QualifiedDiff, IDiffElement
    {
        public new VStaticField Left
        {
            get { return mLeft as VStaticField; }
            set { mLeft = value; }
        }

        public new VStaticField Right
        {
            get { return mRight as VStaticField; }
            set { mRight = value; }
        }

        public StaticFieldDiff(VStaticField left, VStaticField right, DiffResult result)
            : base(left, right, result)
        {
        }

        public StaticFieldDiff(VStaticField left, VStaticField right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Creates a diff with both sides null and the result Unknown; because it is private, only
        /// code inside this class can call it.
        /// </summary>
        private StaticFieldDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStaticField(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitStaticField(Right);
            }
            else
            {
                visitor.VisitStaticField(Left);
            }
        }
    }
}
