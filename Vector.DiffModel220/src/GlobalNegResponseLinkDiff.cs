/*
 * Describes the comparison of two VGlobalNegResponseLink elements. It stores the link comparison
 * as an ILinkDiff under "Link" and the comparison of the global negative response as a
 * GlobalNegResponseDiff under "GlobalNegResponse". Both live in the inherited mProperties map.
 * Left and Right cast the shared mLeft and mRight fields, and the constructors default the result
 * to Unknown.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class GlobalNegResponseLinkDiff : OdxElementDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("Link", out element);
                // Accepts any stored entry that implements ILinkDiff; any other entry yields null.
                return element as ILinkDiff;
            }
            set
            {
                mProperties["Link"] = value;
            }
        }

        public GlobalNegResponseDiff GlobalNegResponse
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("GlobalNegResponse", out element);
                // Returns null for a missing map, a missing key, or an entry that is not a
                // GlobalNegResponseDiff.
                return element as GlobalNegResponseDiff;
            }
            set
            {
                mProperties["GlobalNegResponse"] = value;
            }
        }

        public VGlobalNegResponseLink Left
        {
            get
            {
                return mLeft as VGlobalNegResponseLink;
            }
            set
            {
                mLeft = value;
            }
        }

        public VGlobalNegResponseLink Right
        {
            get
            {
                return mRight as VGlobalNegResponseLink;
            }
            set
            {
                mRight = value;
            }
        }

        public GlobalNegResponseLinkDiff(VGlobalNegResponseLink left, VGlobalNegResponseLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public GlobalNegResponseLinkDiff(VGlobalNegResponseLink left, VGlobalNegResponseLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Produces an empty diff with both sides null and an Unknown result.
        /// </summary>
        private GlobalNegResponseLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            visitor.VisitGlobalNegResponseLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result sends Right to the element visitor; every other result sends
            // Left.
            if (this.Result == DiffResult.Added)
                visitor.VisitGlobalNegResponseLink(this.Right);
            else
                visitor.VisitGlobalNegResponseLink(this.Left);
        }
    }
}
