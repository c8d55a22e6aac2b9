/*
 * Wraps two VDynEndDopRef values with a DiffResult on an OdxlinkDiff base, and sends visitors
 * either the diff itself or the side chosen by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for dyn end dop ref
    /// </summary>
    public class DynEndDopRefDiff : OdxlinkDiff, IDiffElement
    {
        public new VDynEndDopRef Left
        {
            get { return mLeft as VDynEndDopRef; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Typed view over mRight; null when the stored object is not a VDynEndDopRef.
        /// </summary>
        public new VDynEndDopRef Right
        {
            get { return mRight as VDynEndDopRef; }
            set { mRight = value; }
        }

        public DynEndDopRefDiff(VDynEndDopRef left, VDynEndDopRef right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Defaults the result to DiffResult.Unknown, the same value the private constructor uses.
        /// </summary>
        public DynEndDopRefDiff(VDynEndDopRef left, VDynEndDopRef right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DynEndDopRefDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDynEndDopRef(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right; every other result, Unknown included, selects Left,
            // whether or not it is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDynEndDopRef(Right);
            }
            else
            {
                visitor.VisitDynEndDopRef(Left);
            }
        }
    }
}
