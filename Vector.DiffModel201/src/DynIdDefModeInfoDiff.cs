/*
 * Pairs a left and right VDynIdDefModeInfo with a DiffResult; a diff-model visitor receives the
 * diff, an element visitor only the side its result selects.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for dyn id def mode info
    /// </summary>
    public class DynIdDefModeInfoDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Typed view over mLeft; reads as null if the stored object is of another type.
        /// </summary>
        public new VDynIdDefModeInfo Left
        {
            get { return mLeft as VDynIdDefModeInfo; }
            set { mLeft = value; }
        }

        public new VDynIdDefModeInfo Right
        {
            get { return mRight as VDynIdDefModeInfo; }
            set { mRight = value; }
        }

        public DynIdDefModeInfoDiff(VDynIdDefModeInfo left, VDynIdDefModeInfo right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DynIdDefModeInfoDiff(VDynIdDefModeInfo left, VDynIdDefModeInfo right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private; usable only inside the class, it builds a diff with both sides null and the
        /// result Unknown.
        /// </summary>
        private DynIdDefModeInfoDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDynIdDefModeInfo(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; otherwise Left is passed, whether or not it is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDynIdDefModeInfo(Right);
            }
            else
            {
                visitor.VisitDynIdDefModeInfo(Left);
            }
        }
    }
}
