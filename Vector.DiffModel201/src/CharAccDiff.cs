/*
 * Pairs a left and right VCharAccCollection and keeps the per-element diffs in a list stored under
 * the "CharAccCollection" key of the inherited property map. The constructor creates that list, so
 * CharAcc returns it unless the setter replaces it. Left and Right cast the inherited mLeft and
 * mRight fields. Accept hands this object to a diff-model visitor, or one side's collection to an
 * element visitor.
 */
namespace Vector.DiffModel201 {
    using System;
    using Vector.ODXToolset.ODX201Model;
    public class CharAccDiff : OdxElementDiff {
        public DiffList<OdxElementDiff> CharAcc {
            get {
                IDiffElement value = null;
                if (mProperties != null) {
                    mProperties.TryGetValue("CharAccCollection", out value);
                }
                // Null when the map is missing, the key is absent or the stored value has another
                // type.
                return value as DiffList<OdxElementDiff>;
            }
            set {
                mProperties["CharAccCollection"] = value;
            }
        }
        public VCharAccCollection Left {
            get {
                return mLeft as VCharAccCollection;
            }
            set {
                mLeft = value;
            }
        }
        public VCharAccCollection Right {
            get {
                return mRight as VCharAccCollection;
            }
            set {
                mRight = value;
            }
        }
        public CharAccDiff(VCharAccCollection left, VCharAccCollection right, DiffResult result)
            : base((VOdxElement)left, (VOdxElement)right, result) {
            var count = 0;

            if (left != null) {
                if (right != null) {
                    // Left 3 and right 5 give 5; a null side takes the other's count, and both
                    // null give 0.
                    count = Math.Max(left.Count(), right.Count());
                } else {
                    count = left.Count();
                }
            } else if (right != null) {
                count = right.Count();
            }
            mProperties["CharAccCollection"] = new DiffList<OdxElementDiff>(count);
        }
        public override void Accept(OdxDiffModelVisitor visitor) {
            visitor.VisitCharAccCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor) {
            // Only Added visits Right; every other result, Unknown included, visits Left.
            if (Result == DiffResult.Added) {
                visitor.VisitCharAccCollection(Right);
            } else {
                visitor.VisitCharAccCollection(Left);
            }
        }
        public CharAccDiff(VCharAccCollection left, VCharAccCollection right)
            : this(left, right, DiffResult.Unknown) {
        }
    }
}
