/*
 * Keeps two compared fw signature elements and their result, with typed access to each side and
 * dispatch to the model or element visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for fw signature
    /// </summary>
    public class FwSignatureDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The setter stores the value as given, null allowed; the getter returns null if mLeft is
        /// not a VFwSignature.
        /// </summary>
        public new VFwSignature Left
        {
            get { return mLeft as VFwSignature; }
            set { mLeft = value; }
        }

        public new VFwSignature Right
        {
            get { return mRight as VFwSignature; }
            set { mRight = value; }
        }

        public FwSignatureDiff(VFwSignature left, VFwSignature right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FwSignatureDiff(VFwSignature left, VFwSignature right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains with null sides and DiffResult.Unknown.
        /// </summary>
        private FwSignatureDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFwSignature(this);
        }

        /// <summary>
        /// Added routes Right; all other results route Left, even when Left is null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitFwSignature(Right);
            }
            else
            {
                visitor.VisitFwSignature(Left);
            }
        }
    }
}
