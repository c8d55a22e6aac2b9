using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff element for <see cref="VBaseVariantLink"/>
    /// </summary>
    public class BaseVariantLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Diff element for property <see cref="VBaseVariantLink.Link"/>
        /// </summary>
        public ILinkDiff Link
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out diffElement);
                }
                // Typed as the ILinkDiff interface, so any stored diff that implements it is
                // returned; other entries read as null.
                return diffElement as ILinkDiff;
            }
            set
            {
                mProperties["Link"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseVariantLink.BaseVariant"/>
        /// </summary>
        public BaseVariantDiff BaseVariant
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BaseVariant", out diffElement);
                }
                // The linked variant's own diff is kept as a property entry, so a BaseVariantDiff
                // hangs under this link.
                return diffElement as BaseVariantDiff;
            }
            set
            {
                mProperties["BaseVariant"] = value;
            }
        }

        /// <summary>
        /// Left VBaseVariantLink-element.
        /// </summary>
        public VBaseVariantLink Left
        {
            // Typed view of mLeft; null when the element is missing or is not a VBaseVariantLink.
            get { return mLeft as VBaseVariantLink; }
            set { mLeft = value; }
        }
        /// <summary>
        /// Right VBaseVariantLink-element.
        /// </summary>
        public VBaseVariantLink Right
        {
            get { return mRight as VBaseVariantLink; }
            set { mRight = value; }
        }
        /// <summary> 
        /// Creates a new BaseVariantLinkDiff.
        /// </summary>
        /// <param name="left"> The left VBaseVariantLink being compared. </param>
        /// <param name="right"> The right VBaseVariantLink being compared. </param>
        /// <param name="result"> The semantic DiffResult of the comparison. </param>
        public BaseVariantLinkDiff(VBaseVariantLink left, VBaseVariantLink right, DiffResult result)
            : base(left, right, result)
        {
        }
        /// <summary> 
        /// Creates a new BaseVariantLinkDiff.
        /// </summary>
        /// <param name="left"> The left VBaseVariantLink being compared. </param>
        /// <param name="right"> The right VBaseVariantLink being compared. </param>
        public BaseVariantLinkDiff(VBaseVariantLink left, VBaseVariantLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private BaseVariantLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }


        /// <summary>
        /// Apply a OdxDiffModelVisitor to this element.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Passes this diff rather than the compared elements, so the visitor can read Result
            // and both sides.
            visitor.VisitBaseVariantLink(this);
        }

        /// <summary>
        /// Apply a VOdxElementVisitor to this element.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added hands over Right. Any other result hands over Left, which may be null.
            if (Result == DiffResult.Added)
                visitor.VisitBaseVariantLink(this.Right);
            else
                visitor.VisitBaseVariantLink(this.Left);
        }
    }
}
