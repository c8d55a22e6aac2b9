/*
 * Records how a left and a right param link differ, typed as VParamLink over the base fields, with
 * an optional DiffResult that defaults to Unknown. Accept routes either this diff or one compared
 * link to a visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for param link
    /// </summary>
    public class ParamLinkDiff : OdxElementDiff, IDiffElement
    {
        public new VParamLink Left
        {
            // The getter yields null if the stored object is not a VParamLink. The setter stores
            // without a type check.
            get { return mLeft as VParamLink; }
            set { mLeft = value; }
        }

        public new VParamLink Right
        {
            get { return mRight as VParamLink; }
            set { mRight = value; }
        }

        public ParamLinkDiff(VParamLink left, VParamLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ParamLinkDiff(VParamLink left, VParamLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ParamLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitParamLink(this);
        }

        /// <summary>
        /// Only Added results visit Right. Every other result visits Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitParamLink(Right);
            }
            else
            {
                visitor.VisitParamLink(Left);
            }
        }
    }
}
