/*
 * Compares two VInternalConstr elements. The lower limit, the upper limit and the scale constraint
 * collection are each kept as their own diff element in the inherited mProperties table, so each
 * can be read back separately by key. Left and Right narrow the base sides to the constraint type,
 * and the two Accept overloads dispatch to the matching visitor method.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class InternalConstrDiff: OdxElementDiff
    {
        public LimitDiff LowerLimit
        {
            get
            {
                IDiffElement result = null;
                // A missing table or key gives null, and so does an entry that is not a LimitDiff.
                mProperties?.TryGetValue("LowerLimit", out result);
                return result as LimitDiff;
            }
            set { mProperties["LowerLimit"] = value; }
        }

        public LimitDiff UpperLimit
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("UpperLimit", out result);
                return result as LimitDiff;
            }
            set { mProperties["UpperLimit"] = value; }
        }

        public ScaleConstrCollectionDiff ScaleConstrCollection
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("ScaleConstrCollection", out result);
                return result as ScaleConstrCollectionDiff;
            }
            set { mProperties["ScaleConstrCollection"] = value; }
        }

        public VInternalConstr Left
        {
            get { return mLeft as VInternalConstr; }
            set { mLeft = value; }
        }

        public VInternalConstr Right
        {
            get { return mRight as VInternalConstr; }
            set { mRight = value; }
        }

        public InternalConstrDiff(VInternalConstr left, VInternalConstr right, DiffResult result) : base(left, right, result) { }
        public InternalConstrDiff(VInternalConstr left, VInternalConstr right) : this(left, right, DiffResult.Unknown) { }
        /// <summary>
        /// Builds a diff with both sides null and an Unknown result. It can only be called from
        /// inside this class.
        /// </summary>
        private InternalConstrDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInternalConstr(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added constraint is visited through Right, and every other result is visited
            // through Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitInternalConstr(Right);
            }
            else
            {
                visitor.VisitInternalConstr(Left);
            }
        }
    }
}
