/*
 * Pairs the left and right not inherited diag comm of a comparison with its DiffResult. The
 * diff-model visitor receives this diff; the element visitor receives Right when the result is
 * Added and Left for any other result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for not inherited diag comm
    /// </summary>
    public class NotInheritedDiagCommDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Typed view of the shared mLeft field; a value that is not a VNotInheritedDiagComm reads
        /// back as null.
        /// </summary>
        public new VNotInheritedDiagComm Left
        {
            get { return mLeft as VNotInheritedDiagComm; }
            set { mLeft = value; }
        }

        public new VNotInheritedDiagComm Right
        {
            get { return mRight as VNotInheritedDiagComm; }
            set { mRight = value; }
        }

        public NotInheritedDiagCommDiff(VNotInheritedDiagComm left, VNotInheritedDiagComm right, DiffResult result)
            : base(left, right, result)
        {
        }

        public NotInheritedDiagCommDiff(VNotInheritedDiagComm left, VNotInheritedDiagComm right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private NotInheritedDiagCommDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitNotInheritedDiagComm(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right; Unknown and all other results pass Left, which can be null
            // if the diff was built with only a right side.
            if (Result == DiffResult.Added)
            {
                visitor.VisitNotInheritedDiagComm(Right);
            }
            else
            {
                visitor.VisitNotInheritedDiagComm(Left);
            }
        }
    }
}
