/*
 * Represents the diff between two VInputParamCollection objects, keeping child diffs in a DiffList
 * under the "InputParamCollection" key of the inherited property map. Construction computes the
 * list size from whichever sides exist and stores the list. InputParam, Left and Right expose
 * typed views of the inherited state. Accept forwards to VisitInputParamCollection on either
 * visitor type.
 */
namespace Vector.DiffModel201 {
    using System;
    using Vector.ODXToolset.ODX201Model;
    public class InputParamCollectionDiff : OdxElementDiff {
        public DiffList<OdxElementDiff> InputParam {
            get {
                IDiffElement value = null;
                if (mProperties != null) {
                    mProperties.TryGetValue("InputParamCollection", out value);
                }
                // Null when the map is missing or the entry is absent or of another type.
                return value as DiffList<OdxElementDiff>;
            }
            set {
                mProperties["InputParamCollection"] = value;
            }
        }
        public VInputParamCollection Left {
            get {
                return mLeft as VInputParamCollection;
            }
            set {
                mLeft = value;
            }
        }
        public VInputParamCollection Right {
            get {
                return mRight as VInputParamCollection;
            }
            set {
                mRight = value;
            }
        }
        public InputParamCollectionDiff(VInputParamCollection left, VInputParamCollection right, DiffResult result)
            : base((VOdxElement)left, (VOdxElement)right, result) {
            var count = 0;

            if (left != null) {
                if (right != null) {
                    // Takes the larger count, so left 5 and right 2 give 5.
                    count = Math.Max(left.Count(), right.Count());
                } else {
                    count = left.Count();
                }
            } else if (right != null) {
                // Only the right side exists here; with both null the count stays 0.
                count = right.Count();
            }
            mProperties["InputParamCollection"] = new DiffList<OdxElementDiff>(count);
        }
        public override void Accept(OdxDiffModelVisitor visitor) {
            visitor.VisitInputParamCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor) {
            // Added visits Right; any other result visits Left.
            if (Result == DiffResult.Added) {
                visitor.VisitInputParamCollection(Right);
            } else {
                visitor.VisitInputParamCollection(Left);
            }
        }

        public InputParamCollectionDiff(VInputParamCollection left, VInputParamCollection right)
            : this(left, right, DiffResult.Unknown) {
        }

        /// <summary>
        /// Creates an empty Unknown diff with both sides null.
        /// </summary>
        private InputParamCollectionDiff()
            : this(null, null, DiffResult.Unknown) {
        }
    }
}
