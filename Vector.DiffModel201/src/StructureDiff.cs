/*
 * Holds the comparison of two structures, left and right, with its DiffResult, as a qualified
 * diff. Left and Right expose the base fields as VStructure and yield null for any other stored
 * type. Accept passes this diff to a diff-model visitor, or passes one structure to an element
 * visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for structure
    /// </summary>
    public class StructureDiff : QualifiedDiff, IDiffElement
    {
        public new VStructure Left
        {
            get { return mLeft as VStructure; }
            set { mLeft = value; }
        }

        public new VStructure Right
        {
            get { return mRight as VStructure; }
            set { mRight = value; }
        }

        public StructureDiff(VStructure left, VStructure right, DiffResult result)
            : base(left, right, result)
        {
        }

        public StructureDiff(VStructure left, VStructure right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private StructureDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStructure(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added picks the right structure; all other results pick the left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitStructure(Right);
            }
            else
            {
                visitor.VisitStructure(Left);
            }
        }
    }
}
