/*
 * Records how two VInfoComponentCollection objects compare, storing a DiffList of child diffs
 * under the "InfoComponentCollection" key in the property map inherited from OdxElementDiff. Left
 * and Right are typed views of the inherited mLeft and mRight fields. InfoComponent returns the
 * list the constructor placed in the map. Accept passes this diff to a diff-model visitor, or one
 * of the two collections to an element visitor.
 */
namespace Vector.DiffModel201 {
    using System;
    using Vector.ODXToolset.ODX201Model;
    public class InfoComponentCollectionDiff : OdxElementDiff {
        public DiffList<OdxElementDiff> InfoComponent {
            get {
                IDiffElement value = null;
                if (mProperties != null) {
                    mProperties.TryGetValue("InfoComponentCollection", out value);
                }
                return value as DiffList<OdxElementDiff>;
            }
            set {
                // Replaces the list the constructor stored; assigning null makes the getter return
                // null.
                mProperties["InfoComponentCollection"] = value;
            }
        }
        public VInfoComponentCollection Left {
            get {
                return mLeft as VInfoComponentCollection;
            }
            set {
                mLeft = value;
            }
        }
        public VInfoComponentCollection Right {
            get {
                return mRight as VInfoComponentCollection;
            }
            set {
                mRight = value;
            }
        }
        public InfoComponentCollectionDiff(VInfoComponentCollection left, VInfoComponentCollection right, DiffResult result)
            : base((VOdxElement)left, (VOdxElement)right, result) {
            var count = 0;

            if (left != null) {
                if (right != null) {
                    // Sized from the longer side: left 4 and right 1 give 4.
                    count = Math.Max(left.Count(), right.Count());
                } else {
                    count = left.Count();
                }
            } else if (right != null) {
                // Left is null here, so the right count alone sets the size; both null leave 0.
                count = right.Count();
            }
            mProperties["InfoComponentCollection"] = new DiffList<OdxElementDiff>(count);
        }
        public override void Accept(OdxDiffModelVisitor visitor) {
            visitor.VisitInfoComponentCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor) {
            // Added visits the right collection; any other result visits the left one.
            if (Result == DiffResult.Added) {
                visitor.VisitInfoComponentCollection(Right);
            } else {
                visitor.VisitInfoComponentCollection(Left);
            }
        }

        public InfoComponentCollectionDiff(VInfoComponentCollection left, VInfoComponentCollection right)
            : this(left, right, DiffResult.Unknown) {
        }

        /// <summary>
        /// Chains to the main constructor with both sides null, giving an empty list and an Unknown
        /// result.
        /// </summary>
        private InfoComponentCollectionDiff()
            : this(null, null, DiffResult.Unknown) {
        }
    }
}
