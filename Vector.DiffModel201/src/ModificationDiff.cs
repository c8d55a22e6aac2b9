/*
 * Holds the left and right modification together with their DiffResult, casts them back to
 * VModification on read, and dispatches itself or one side to the matching visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for modification
    /// </summary>
    public class ModificationDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter gives null when mLeft is not a VModification.
        /// </summary>
        public new VModification Left
        {
            get { return mLeft as VModification; }
            set { mLeft = value; }
        }

        public new VModification Right
        {
            get { return mRight as VModification; }
            set { mRight = value; }
        }

        public ModificationDiff(VModification left, VModification right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ModificationDiff(VModification left, VModification right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private, and creates a diff with no sides and an Unknown result.
        /// </summary>
        private ModificationDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitModification(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added passes Right, and any other result passes Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitModification(Right);
            }
            else
            {
                visitor.VisitModification(Left);
            }
        }
    }
}
