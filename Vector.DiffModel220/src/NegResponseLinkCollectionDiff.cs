/*
 * Represents the difference between a left and a right VNegResponseLinkCollection along with a
 * DiffResult. It keeps a list of child element diffs in the inherited mProperties map under the
 * key "NegResponseLinkCollection". The constructors create that list, and the two Accept overloads
 * hand visitors either this diff node or one of the compared collections.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;
    #region Automatically Generated 
    public class NegResponseLinkCollectionDiff
        : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> NegResponseLink
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                {
                    // The getter returns null when mProperties is null, when the key is missing,
                    // or when the stored value is not a DiffList<OdxElementDiff>.
                    mProperties.TryGetValue("NegResponseLinkCollection", out value);
                }
                return value as DiffList<OdxElementDiff>;
            }

            set
            {
                // Overwrites the list stored by the constructor; unlike the getter, it does not
                // guard against a null mProperties.
                mProperties["NegResponseLinkCollection"] = value;
            }
        }
        public new VNegResponseLinkCollection Left
        {
            get
            {
                // Hides the base Left with a typed view; the as-cast yields null if mLeft holds an
                // object of another type.
                return mLeft as VNegResponseLinkCollection;
            }
            set
            {
                mLeft = value;
            }
        }
        public new VNegResponseLinkCollection Right
        {
            get
            {
                return mRight as VNegResponseLinkCollection;
            }
            set
            {
                mRight = value;
            }
        }
        public NegResponseLinkCollectionDiff(VNegResponseLinkCollection left, VNegResponseLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            int capacity = 0;
            if (left != null)
            {
                if (right != null)
                {
                    // When both sides are present the larger count wins, e.g. 4 links on the left
                    // and 7 on the right give 7.
                    capacity = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    capacity = left.Count();
                }
            }
            else if (right != null)
            {
                capacity = right.Count();
            }
            this.mProperties["NegResponseLinkCollection"] = new DiffList<OdxElementDiff>(capacity);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNegResponseLinkCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result visits Right; every other result, Unknown included, visits
            // Left, which is null if only a right collection was given.
            if (Result == DiffResult.Added)
                visitor.VisitNegResponseLinkCollection(Right);
            else
                visitor.VisitNegResponseLinkCollection(Left);
        }
        public NegResponseLinkCollectionDiff(VNegResponseLinkCollection left, VNegResponseLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        private NegResponseLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
    #endregion
}
