/*
 * Pairs the left and right mux of a comparison with its DiffResult. The diff-model visitor gets
 * this diff; the element visitor gets Right for Added and Left for any other result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for mux
    /// </summary>
    public class MuxDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Typed view over the shared mLeft field; an object of another type reads back as null.
        /// </summary>
        public new VMux Left
        {
            get { return mLeft as VMux; }
            set { mLeft = value; }
        }

        public new VMux Right
        {
            get { return mRight as VMux; }
            set { mRight = value; }
        }

        public MuxDiff(VMux left, VMux right, DiffResult result)
            : base(left, right, result)
        {
        }

        public MuxDiff(VMux left, VMux right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private MuxDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitMux(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitMux(Right);
            }
            else
            {
                visitor.VisitMux(Left);
            }
        }
    }
}
