/*
 * Wraps a left and a right VCompuInternalToPhys with a DiffResult. The diff visitor receives this
 * diff. The element visitor receives Right when the result is Added and Left for every other
 * result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for compu internal to phys
    /// </summary>
    public class CompuInternalToPhysDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Reads the inherited mLeft through an as cast, so a stored value of another type reads
        /// back as null.
        /// </summary>
        public new VCompuInternalToPhys Left
        {
            get { return mLeft as VCompuInternalToPhys; }
            set { mLeft = value; }
        }

        public new VCompuInternalToPhys Right
        {
            get { return mRight as VCompuInternalToPhys; }
            set { mRight = value; }
        }

        public CompuInternalToPhysDiff(VCompuInternalToPhys left, VCompuInternalToPhys right, DiffResult result)
            : base(left, right, result)
        {
        }

        public CompuInternalToPhysDiff(VCompuInternalToPhys left, VCompuInternalToPhys right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Only code inside the class can call this; both sides are null and the result is Unknown.
        /// </summary>
        private CompuInternalToPhysDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompuInternalToPhys(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; all other results visit Left, even a null one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompuInternalToPhys(Right);
            }
            else
            {
                visitor.VisitCompuInternalToPhys(Left);
            }
        }
    }
}
