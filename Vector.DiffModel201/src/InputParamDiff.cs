/*
 * Diffs a left and a right input param on top of QualifiedDiff. It serves as the input-param
 * branch of IInParamIfDiff, and Accept sends this diff or one side to the visitors.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for input param
    /// </summary>
    public class InputParamDiff : QualifiedDiff, IInParamIfDiff, IDiffElement
    {
        /// <summary>
        /// Null results when mLeft is not a VInputParam.
        /// </summary>
        public new VInputParam Left
        {
            get { return mLeft as VInputParam; }
            set { mLeft = value; }
        }

        public new VInputParam Right
        {
            get { return mRight as VInputParam; }
            set { mRight = value; }
        }

        public InputParamDiff(VInputParam left, VInputParam right, DiffResult result)
            : base(left, right, result)
        {
        }

        public InputParamDiff(VInputParam left, VInputParam right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private InputParamDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInputParam(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right, and all other results visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitInputParam(Right);
            }
            else
            {
                visitor.VisitInputParam(Left);
            }
        }

        /// <summary>
        /// This type always answers as the input-param branch. IsInputParam is true and
        /// GetAsInputParam returns this, while IsParam is false and GetAsParam returns null, so
        /// callers check the Is method before casting through GetAs.
        /// </summary>
        public bool IsInputParam()
        {
            return true;
        }

        public InputParamDiff GetAsInputParam()
        {
            return this;
        }

        public bool IsParam()
        {
            return false;
        }

        public ParamDiff GetAsParam()
        {
            return null;
        }
    }
}
