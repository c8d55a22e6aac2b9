/*
 * Compares two VInfoComponentLinkCollection objects and stores their child diffs in a DiffList
 * under the "InfoComponentLinkCollection" key of the inherited property map. The constructor sizes
 * and stores that list before anything reads it through InfoComponentLink. Left and Right
 * reinterpret the inherited mLeft and mRight fields as this collection type and yield null for any
 * other type. The two Accept overloads let either a diff-model visitor or an element visitor
 * process the comparison.
 */
namespace Vector.DiffModel201 {
    using System;
    using Vector.ODXToolset.ODX201Model;
    public class InfoComponentLinkCollectionDiff : OdxElementDiff {
        public DiffList<OdxElementDiff> InfoComponentLink {
            get {
                IDiffElement value = null;
                if (mProperties != null) {
                    mProperties.TryGetValue("InfoComponentLinkCollection", out value);
                }
                // Returns null if the map is absent or the entry is missing or of another type.
                return value as DiffList<OdxElementDiff>;
            }
            set {
                mProperties["InfoComponentLinkCollection"] = value;
            }
        }
        public VInfoComponentLinkCollection Left {
            get {
                return mLeft as VInfoComponentLinkCollection;
            }
            set {
                mLeft = value;
            }
        }
        public VInfoComponentLinkCollection Right {
            get {
                return mRight as VInfoComponentLinkCollection;
            }
            set {
                mRight = value;
            }
        }
        public InfoComponentLinkCollectionDiff(VInfoComponentLinkCollection left, VInfoComponentLinkCollection right, DiffResult result)
            : base((VOdxElement)left, (VOdxElement)right, result) {
            var count = 0;

            if (left != null) {
                if (right != null) {
                    // The list covers the longer side: left 2 and right 3 give 3.
                    count = Math.Max(left.Count(), right.Count());
                } else {
                    count = left.Count();
                }
            } else if (right != null) {
                count = right.Count();
            }
            mProperties["InfoComponentLinkCollection"] = new DiffList<OdxElementDiff>(count);
        }
        public override void Accept(OdxDiffModelVisitor visitor) {
            visitor.VisitInfoComponentLinkCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor) {
            // An Added result visits Right; every other result visits Left.
            if (Result == DiffResult.Added) {
                visitor.VisitInfoComponentLinkCollection(Right);
            } else {
                visitor.VisitInfoComponentLinkCollection(Left);
            }
        }

        public InfoComponentLinkCollectionDiff(VInfoComponentLinkCollection left, VInfoComponentLinkCollection right)
            : this(left, right, DiffResult.Unknown) {
        }

        /// <summary>
        /// Both sides null lead to a count of 0, so the diff starts with an empty list.
        /// </summary>
        private InfoComponentLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown) {
        }
    }
}
