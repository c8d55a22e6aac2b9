/*
 * Holds a left and a right VCodedConst with a DiffResult on top of PositionableParamDiff. It
 * passes this diff to the diff visitor, and passes Right (for Added) or Left to the element
 * visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for coded const
    /// </summary>
    public class CodedConstDiff : PositionableParamDiff, IDiffElement
    {
        /// <summary>
        /// Reads the inherited mLeft through an as cast; a mismatched type yields null.
        /// </summary>
        public new VCodedConst Left
        {
            get { return mLeft as VCodedConst; }
            set { mLeft = value; }
        }

        public new VCodedConst Right
        {
            get { return mRight as VCodedConst; }
            set { mRight = value; }
        }

        public CodedConstDiff(VCodedConst left, VCodedConst right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Omitting the result starts it at DiffResult.Unknown.
        /// </summary>
        public CodedConstDiff(VCodedConst left, VCodedConst right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private CodedConstDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCodedConst(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; all other results, Unknown included, visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCodedConst(Right);
            }
            else
            {
                visitor.VisitCodedConst(Left);
            }
        }
    }
}
