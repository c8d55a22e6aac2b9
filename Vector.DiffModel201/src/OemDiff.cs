/*
 * Pairs the left and right oem of a comparison with its DiffResult. The diff-model visitor gets
 * this diff; the element visitor gets Right for an Added result and Left for any other.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for oem
    /// </summary>
    public class OemDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Typed view of the shared mLeft field; an object that is not a VOem reads back as null.
        /// </summary>
        public new VOem Left
        {
            get { return mLeft as VOem; }
            set { mLeft = value; }
        }

        public new VOem Right
        {
            get { return mRight as VOem; }
            set { mRight = value; }
        }

        public OemDiff(VOem left, VOem right, DiffResult result)
            : base(left, right, result)
        {
        }

        public OemDiff(VOem left, VOem right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private OemDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitOem(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitOem(Right);
            }
            else
            {
                visitor.VisitOem(Left);
            }
        }
    }
}
