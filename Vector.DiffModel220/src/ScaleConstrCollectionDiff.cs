/*
 * Pairs the left and right scale-constraint collections of a comparison. A DiffList of
 * OdxElementDiff, kept under the "ScaleConstrCollection" key of the inherited property map,
 * receives the per-constraint diffs. The constructor creates that list sized to the larger of the
 * two inputs before any caller touches ScaleConstr. The Accept methods route the diff, or the
 * collection matching the result, to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ScaleConstrCollectionDiff : OdxElementDiff, IDiffElement
    {
        #region P R O P E R T I E S
        public DiffList<OdxElementDiff> ScaleConstr
        {
            get
            {
                IDiffElement outValue = null;
                if (mProperties != null) { mProperties.TryGetValue("ScaleConstrCollection", out outValue); }

                return (outValue as DiffList<OdxElementDiff>); 
            }
            // Replaces the whole list under the key rather than merging into the existing one.
            set { mProperties["ScaleConstrCollection"] = value; }
        }

        /// <summary>
        /// The typed view returns null if mLeft holds something other than a
        /// VScaleConstrCollection.
        /// </summary>
        public VScaleConstrCollection Left { get { return mLeft as VScaleConstrCollection; } set { mLeft = value; } }
        public VScaleConstrCollection Right { get { return mRight as VScaleConstrCollection; } set { mRight = value; } }
        #endregion

        #region OdxElementDiff
        public ScaleConstrCollectionDiff(VScaleConstrCollection left, VScaleConstrCollection right, DiffResult result)

            : base(left, right, result)
        {
            int myCount = 0;

            if (left != null)
            {
                if (right != null)
                {
                    // For example, 2 constraints on the left and 4 on the right give a count of 4.
                    myCount = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    myCount = left.Count();
                }
            }
            else if (right != null)
            {
                myCount = right.Count();
            }

            mProperties["ScaleConstrCollection"] = new DiffList<OdxElementDiff>(myCount);
        }

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitScaleConstrCollection(this); }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result has no left collection, so Right is visited; otherwise Left is.
            if (Result == DiffResult.Added) {  visitor.VisitScaleConstrCollection(Right); }
            else { visitor.VisitScaleConstrCollection(Left); }
        }


        /// <summary>
        /// Leaves the result as Unknown, for callers that have not classified the pair yet.
        /// </summary>
        public ScaleConstrCollectionDiff(VScaleConstrCollection left, VScaleConstrCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ScaleConstrCollectionDiff()
        :this(null, null, DiffResult.Unknown)
        {
        }

        #endregion
    }
}
