/*
 * Holds the left and right VXdoc of a comparison plus its DiffResult, with typed views over the
 * base's mLeft and mRight. It sends itself to a diff-model visitor, or the side chosen by the
 * result to an element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for xdoc
    /// </summary>
    public class XdocDiff : QualifiedDiff, IDiffElement
    {
        public new VXdoc Left
        {
            get { return mLeft as VXdoc; }
            set { mLeft = value; }
        }

        public new VXdoc Right
        {
            // The setter writes the base field mRight, so the base class sees the same object; the
            // getter's as cast returns null for any other type.
            get { return mRight as VXdoc; }
            set { mRight = value; }
        }

        public XdocDiff(VXdoc left, VXdoc right, DiffResult result)
            : base(left, right, result)
        {
        }

        public XdocDiff(VXdoc left, VXdoc right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private XdocDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitXdoc(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitXdoc(Right);
            }
            else
            {
                visitor.VisitXdoc(Left);
            }
        }
    }
}
