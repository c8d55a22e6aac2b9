/*
 * Abstract layer over ParamDiff that narrows Left and Right to VPositionableParam. It overrides no
 * Accept method, so derived diffs such as ReservedDiff add their own visitor routing.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for positionable param
    /// </summary>
    public abstract class PositionableParamDiff : ParamDiff, IDiffElement
    {
        /// <summary>
        /// The getter returns null when mLeft holds something other than a VPositionableParam.
        /// </summary>
        public new VPositionableParam Left
        {
            get { return mLeft as VPositionableParam; }
            set { mLeft = value; }
        }

        public new VPositionableParam Right
        {
            get { return mRight as VPositionableParam; }
            set { mRight = value; }
        }

        /// <summary>
        /// Although public, this constructor can only run from a derived constructor because the
        /// class is abstract.
        /// </summary>
        public PositionableParamDiff(VPositionableParam left, VPositionableParam right, DiffResult result)
            : base(left, right, result)
        {
        }

        public PositionableParamDiff(VPositionableParam left, VPositionableParam right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PositionableParamDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
