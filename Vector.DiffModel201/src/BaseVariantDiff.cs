/*
 * Pairs a left and a right VBaseVariant with a DiffResult and dispatches visitors. The diff
 * visitor receives this diff itself. The element visitor receives only one side, chosen by the
 * result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for base variant
    /// </summary>
    public class BaseVariantDiff : DiagLayerDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left and reads the inherited mLeft field; the as cast yields null when
        /// mLeft holds anything other than a VBaseVariant.
        /// </summary>
        public new VBaseVariant Left
        {
            get { return mLeft as VBaseVariant; }
            set { mLeft = value; }
        }

        public new VBaseVariant Right
        {
            get { return mRight as VBaseVariant; }
            set { mRight = value; }
        }

        public BaseVariantDiff(VBaseVariant left, VBaseVariant right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Leaves the comparison open by starting the result at DiffResult.Unknown.
        /// </summary>
        public BaseVariantDiff(VBaseVariant left, VBaseVariant right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private BaseVariantDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitBaseVariant(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result visits Right; every other result, Unknown included, visits Left,
            // even if Left is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitBaseVariant(Right);
            }
            else
            {
                visitor.VisitBaseVariant(Left);
            }
        }
    }
}
