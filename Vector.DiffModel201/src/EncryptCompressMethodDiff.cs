/*
 * Typed diff node for a pair of VEncryptCompressMethod elements, derived from OdxElementDiff. It
 * adds no state: it narrows both sides to VEncryptCompressMethod and dispatches visitors, either
 * to the diff itself or to the side picked by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for encrypt compress method
    /// </summary>
    public class EncryptCompressMethodDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter uses an as-cast, so a stored value that is not a VEncryptCompressMethod reads
        /// back as null.
        /// </summary>
        public new VEncryptCompressMethod Left
        {
            get { return mLeft as VEncryptCompressMethod; }
            set { mLeft = value; }
        }

        public new VEncryptCompressMethod Right
        {
            get { return mRight as VEncryptCompressMethod; }
            set { mRight = value; }
        }

        public EncryptCompressMethodDiff(VEncryptCompressMethod left, VEncryptCompressMethod right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EncryptCompressMethodDiff(VEncryptCompressMethod left, VEncryptCompressMethod right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Leaves both sides null and the result Unknown; it is private, so only code inside this
        /// class can call it directly.
        /// </summary>
        private EncryptCompressMethodDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEncryptCompressMethod(this);
        }

        /// <summary>
        /// The visitor receives Right for Added and Left for every other result.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEncryptCompressMethod(Right);
            }
            else
            {
                visitor.VisitEncryptCompressMethod(Left);
            }
        }
    }
}
