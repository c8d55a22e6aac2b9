/*
 * Typed diff node for a pair of VEndOfPduField elements, built on QualifiedDiff. It narrows Left
 * and Right to VEndOfPduField and routes the two visitor kinds without adding state.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for end of pdu field
    /// </summary>
    public class EndOfPduFieldDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Because the getter uses as, a base-level value of another type comes back as null.
        /// </summary>
        public new VEndOfPduField Left
        {
            get { return mLeft as VEndOfPduField; }
            set { mLeft = value; }
        }

        public new VEndOfPduField Right
        {
            get { return mRight as VEndOfPduField; }
            set { mRight = value; }
        }

        public EndOfPduFieldDiff(VEndOfPduField left, VEndOfPduField right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EndOfPduFieldDiff(VEndOfPduField left, VEndOfPduField right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EndOfPduFieldDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEndOfPduField(this);
        }

        /// <summary>
        /// Only Added sends Right; every other result sends Left, so a diff with a null left and
        /// any non-Added result passes null to the visitor.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEndOfPduField(Right);
            }
            else
            {
                visitor.VisitEndOfPduField(Left);
            }
        }
    }
}
