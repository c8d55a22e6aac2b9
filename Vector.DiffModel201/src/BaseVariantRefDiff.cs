/*
 * Holds a left and a right VBaseVariantRef and their DiffResult on top of OdxlinkDiff. Visitors
 * are dispatched two ways: the diff visitor sees this diff, and the element visitor sees Right for
 * Added or Left otherwise.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for base variant ref
    /// </summary>
    public class BaseVariantRefDiff : OdxlinkDiff, IDiffElement
    {
        /// <summary>
        /// The getter casts the inherited mLeft with as; the setter writes mLeft directly.
        /// </summary>
        public new VBaseVariantRef Left
        {
            get { return mLeft as VBaseVariantRef; }
            set { mLeft = value; }
        }

        public new VBaseVariantRef Right
        {
            get { return mRight as VBaseVariantRef; }
            set { mRight = value; }
        }

        public BaseVariantRefDiff(VBaseVariantRef left, VBaseVariantRef right, DiffResult result)
            : base(left, right, result)
        {
        }

        public BaseVariantRefDiff(VBaseVariantRef left, VBaseVariantRef right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Callable only from inside the class; it yields a diff with no sides and an Unknown
        /// result.
        /// </summary>
        private BaseVariantRefDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitBaseVariantRef(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; Removed, Unknown and any other result visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitBaseVariantRef(Right);
            }
            else
            {
                visitor.VisitBaseVariantRef(Left);
            }
        }
    }
}
