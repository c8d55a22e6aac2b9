/*
 * Compares two VIntCollection objects and keeps per-value results as PrimitiveTypeDiff<int>
 * entries in a DiffList under the "IntCollection" key of the inherited property map. The
 * constructor sizes and stores that list, Int reads it back, and Left and Right cast the inherited
 * mLeft and mRight fields. As an IAllValueDtcValuesChoiceDiff it always answers as the DtcValues
 * choice: IsDtcValues is true and GetAsDtcValues returns this object, while the AllValue accessors
 * report false and null.
 */
namespace Vector.DiffModel201 {
    using System;
    using Vector.ODXToolset.ODX201Model;
    public class IntCollectionDiff : OdxElementDiff, IAllValueDtcValuesChoiceDiff {
        public DiffList<PrimitiveTypeDiff<int>> Int {
            get {
                IDiffElement value = null;
                if (mProperties != null) {
                    mProperties.TryGetValue("IntCollection", out value);
                }
                // The element type is PrimitiveTypeDiff<int>, so a list of OdxElementDiff stored
                // under this key reads as null.
                return value as DiffList<PrimitiveTypeDiff<int>>;
            }
            set {
                mProperties["IntCollection"] = value;
            }
        }
        public VIntCollection Left {
            get {
                return mLeft as VIntCollection;
            }
            set {
                mLeft = value;
            }
        }
        public VIntCollection Right {
            get {
                return mRight as VIntCollection;
            }
            set {
                mRight = value;
            }
        }
        public IntCollectionDiff(VIntCollection left, VIntCollection right, DiffResult result)
            : base((VOdxElement)left, (VOdxElement)right, result) {
            var count = 0;

            if (left != null) {
                if (right != null) {
                    // Left 6 and right 6 give 6; left 2 and right 0 give 2.
                    count = Math.Max(left.Count(), right.Count());
                } else {
                    count = left.Count();
                }
            } else if (right != null) {
                count = right.Count();
            }
            mProperties["IntCollection"] = new DiffList<PrimitiveTypeDiff<int>>(count);
        }
        public override void Accept(OdxDiffModelVisitor visitor) {
            visitor.VisitIntCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor) {
            // Added visits Right; all other results visit Left.
            if (Result == DiffResult.Added) {
                visitor.VisitIntCollection(Right);
            } else {
                visitor.VisitIntCollection(Left);
            }
        }

        public IntCollectionDiff(VIntCollection left, VIntCollection right)
            : this(left, right, DiffResult.Unknown) {
        }

        private IntCollectionDiff()
            : this(null, null, DiffResult.Unknown) {
        }

        public bool IsAllValue() {
            return false;
        }

        public AllValueDiff GetAsAllValue() {
            return null ;
        }

        public bool IsDtcValues() {
            return true;
        }

        public IntCollectionDiff GetAsDtcValues() {
            return this;
        }
    }
}
