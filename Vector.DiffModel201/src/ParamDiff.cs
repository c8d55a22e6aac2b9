/*
 * Abstract base for param diffs that exposes both sides typed as VParam. It answers the in param
 * if choice as the param branch: IsParam is true and GetAsParam returns this. The input param
 * branch reports false and null. It declares no Accept override of its own.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for param
    /// </summary>
    public abstract class ParamDiff : QualifiedDiff, IInParamIfDiff, IDiffElement
    {
        /// <summary>
        /// The as cast makes this return null when the stored left side is not a VParam.
        /// </summary>
        public new VParam Left
        {
            get { return mLeft as VParam; }
            set { mLeft = value; }
        }

        public new VParam Right
        {
            get { return mRight as VParam; }
            set { mRight = value; }
        }

        public ParamDiff(VParam left, VParam right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ParamDiff(VParam left, VParam right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Builds a diff with both sides null and an Unknown result.
        /// </summary>
        private ParamDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public bool IsInputParam()
        {
            return false;
        }

        public InputParamDiff GetAsInputParam()
        {
            return null;
        }

        public bool IsParam()
        {
            return true;
        }

        public ParamDiff GetAsParam()
        {
            // Returns this so a caller that checked IsParam gets a ParamDiff without casting.
            return this;
        }
    }
}
