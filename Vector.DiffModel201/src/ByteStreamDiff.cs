/*
 * Pairs a left and a right VByteStream with a DiffResult. It sends this diff to the diff visitor
 * and sends one side to the element visitor, picking Right only for an Added result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for byte stream
    /// </summary>
    public class ByteStreamDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The as cast over the inherited mLeft gives null when it holds another type.
        /// </summary>
        public new VByteStream Left
        {
            get { return mLeft as VByteStream; }
            set { mLeft = value; }
        }

        public new VByteStream Right
        {
            get { return mRight as VByteStream; }
            set { mRight = value; }
        }

        public ByteStreamDiff(VByteStream left, VByteStream right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The result defaults to DiffResult.Unknown.
        /// </summary>
        public ByteStreamDiff(VByteStream left, VByteStream right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ByteStreamDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitByteStream(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; every other result, Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitByteStream(Right);
            }
            else
            {
                visitor.VisitByteStream(Left);
            }
        }
    }
}
