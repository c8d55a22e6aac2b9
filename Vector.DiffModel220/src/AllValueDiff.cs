/*
 * Diff for the all-value branch of a choice between an all-value marker and a list of DTC values.
 * It carries no property entries of its own, only the typed left and right objects and the
 * comparison result. It answers the choice interface by always reporting itself as the all-value
 * branch.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class AllValueDiff : OdxElementDiff, IAllValueDtcValuesChoiceDiff
    {
        public new VAllValue Left
        {
            get { return mLeft as VAllValue; }
            set { mLeft = value; }
        }
        public new VAllValue Right
        {
            get { return mRight as VAllValue; }
            set { mRight = value; }
        }
        public AllValueDiff(VAllValue left, VAllValue right, DiffResult result)
            : base(left, right, result)
        {
        }

        public AllValueDiff(VAllValue left, VAllValue right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        AllValueDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitAllValue(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (this.Result == DiffResult.Added)
                visitor.VisitAllValue(Right);
            else
                visitor.VisitAllValue(Left);
        }

        #region DiffClassCode

        #region IAllValueDtcValuesChoiceDiff Members

        /// <summary>
        /// Callers test IsAllValue or IsDtcValues and then call the matching GetAs method; for this
        /// class the all-value pair always returns true and this.
        /// </summary>
        public bool IsAllValue()
        {
            return true;
        }

        public AllValueDiff GetAsAllValue()
        {
            return this;
        }

        #endregion

        #region IAllValueDtcValuesChoiceDiff Members

        public bool IsDtcValues()
        {
            return false;
        }

        /// <summary>
        /// Always null, because this diff is never the DTC-values branch; IsDtcValues returns false
        /// to match.
        /// </summary>
        public UIntCollectionDiff GetAsDtcValues()
        {
            return null;
        }

        #endregion

        #endregion
    }
}
