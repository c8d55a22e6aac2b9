/*
 * Holds the comparison of two VIdentValueCollection objects, with child diffs kept in a DiffList
 * stored under the "IdentValueCollection" key of the inherited property map. The constructor
 * creates that list from the two sides' counts. IdentValue reads it back, and Left and Right cast
 * the inherited mLeft and mRight fields. The Accept overloads dispatch to the matching Visit
 * method of either visitor type.
 */
namespace Vector.DiffModel201 {
    using System;
    using Vector.ODXToolset.ODX201Model;
    public class IdentValueCollectionDiff : OdxElementDiff {
        public DiffList<OdxElementDiff> IdentValue {
            get {
                IDiffElement value = null;
                if (mProperties != null) {
                    mProperties.TryGetValue("IdentValueCollection", out value);
                }
                // The as-cast turns a missing entry or an entry of another type into null.
                return value as DiffList<OdxElementDiff>;
            }
            set {
                mProperties["IdentValueCollection"] = value;
            }
        }
        public VIdentValueCollection Left {
            get {
                return mLeft as VIdentValueCollection;
            }
            set {
                mLeft = value;
            }
        }
        public VIdentValueCollection Right {
            get {
                return mRight as VIdentValueCollection;
            }
            set {
                mRight = value;
            }
        }
        public IdentValueCollectionDiff(VIdentValueCollection left, VIdentValueCollection right, DiffResult result)
            : base((VOdxElement)left, (VOdxElement)right, result) {
            var count = 0;

            if (left != null) {
                if (right != null) {
                    // With both sides present the larger count wins, so 2 and 7 give 7.
                    count = Math.Max(left.Count(), right.Count());
                } else {
                    count = left.Count();
                }
            } else if (right != null) {
                count = right.Count();
            }
            mProperties["IdentValueCollection"] = new DiffList<OdxElementDiff>(count);
        }
        public override void Accept(OdxDiffModelVisitor visitor) {
            visitor.VisitIdentValueCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor) {
            // Added visits Right; all other results visit Left.
            if (Result == DiffResult.Added) {
                visitor.VisitIdentValueCollection(Right);
            } else {
                visitor.VisitIdentValueCollection(Left);
            }
        }

        public IdentValueCollectionDiff(VIdentValueCollection left, VIdentValueCollection right)
            : this(left, right, DiffResult.Unknown) {
        }

        /// <summary>
        /// Builds an empty diff: both sides null give a count of 0 and an Unknown result.
        /// </summary>
        private IdentValueCollectionDiff()
            : this(null, null, DiffResult.Unknown) {
        }
    }
}
