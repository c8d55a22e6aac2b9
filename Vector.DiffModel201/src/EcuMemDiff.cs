/*
 * Typed diff node for a pair of VEcuMem elements: it keeps both sides in the base fields, reads
 * them back as VEcuMem, and sends visitors either to itself or to one of the two elements.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ecu mem
    /// </summary>
    public class EcuMemDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The getter uses an as-cast, so an object of another type stored in the base field reads
        /// back as null.
        /// </summary>
        public new VEcuMem Left
        {
            get { return mLeft as VEcuMem; }
            set { mLeft = value; }
        }

        public new VEcuMem Right
        {
            get { return mRight as VEcuMem; }
            set { mRight = value; }
        }

        public EcuMemDiff(VEcuMem left, VEcuMem right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EcuMemDiff(VEcuMem left, VEcuMem right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuMemDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuMem(this);
        }

        /// <summary>
        /// Only an Added result passes Right; every other result, Unknown included, passes Left,
        /// which is null if the diff was built without a left element.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuMem(Right);
            }
            else
            {
                visitor.VisitEcuMem(Left);
            }
        }
    }
}
