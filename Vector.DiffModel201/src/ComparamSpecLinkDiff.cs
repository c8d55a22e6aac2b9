/*
 * Holds a left and a right VComparamSpecLink with their DiffResult. It routes the whole diff to an
 * OdxDiffModelVisitor, and routes one side to a VOdxElementVisitor, using Right only for an Added
 * result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for comparam spec link
    /// </summary>
    public class ComparamSpecLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter casts the inherited mLeft with as, so any other stored type reads as null.
        /// </summary>
        public new VComparamSpecLink Left
        {
            get { return mLeft as VComparamSpecLink; }
            set { mLeft = value; }
        }

        public new VComparamSpecLink Right
        {
            get { return mRight as VComparamSpecLink; }
            set { mRight = value; }
        }

        public ComparamSpecLinkDiff(VComparamSpecLink left, VComparamSpecLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ComparamSpecLinkDiff(VComparamSpecLink left, VComparamSpecLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Accessible only within the class; it produces a diff with no sides and an Unknown
        /// result.
        /// </summary>
        private ComparamSpecLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComparamSpecLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; otherwise Left is visited, even if it is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitComparamSpecLink(Right);
            }
            else
            {
                visitor.VisitComparamSpecLink(Left);
            }
        }
    }
}
