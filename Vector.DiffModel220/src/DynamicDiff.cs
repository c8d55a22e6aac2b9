/*
 * Compares two VDynamic parameter elements. It adds no member diffs of its own and inherits those
 * of PositionableParamDiff. Its own code only narrows Left and Right to VDynamic and routes both
 * visitor kinds to their dynamic-specific methods.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class DynamicDiff : PositionableParamDiff, IDiffElement
	{
        /// <summary>
        /// Because Left is hidden rather than overridden, a reference typed as
        /// PositionableParamDiff uses the base property instead.
        /// </summary>
        new public VDynamic Left
        {
            get
            {
                return mLeft as VDynamic;
            }
            set
            {
                mLeft = value;
            }
        }


        new public VDynamic Right
        {
            get
            {
                return mRight as VDynamic;
            }
            set
            {
                mRight = value;
            }
        }

        #region Constructor

        public DynamicDiff(VDynamic left, VDynamic right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DynamicDiff(VDynamic left, VDynamic right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        DynamicDiff()
            : this(null, null)
        {
        }

        #endregion

        #region Accept

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDynamic(this);
        }

        /// <summary>
        /// Right goes to the visitor only for Added; any other result sends Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitDynamic(Right);
            }
            else
            {
                visitor.VisitDynamic(Left);
            }
        }

        #endregion

    }
}
