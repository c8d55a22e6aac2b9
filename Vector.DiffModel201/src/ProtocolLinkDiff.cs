/*
 * Holds a left and a right VProtocolLink with their DiffResult on top of OdxElementDiff. It passes
 * the whole diff to diff-model visitors and one chosen side to element visitors, both through
 * VisitProtocolLink.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for protocol link
    /// </summary>
    public class ProtocolLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left; the as cast makes a stored object of another type read back as
        /// null.
        /// </summary>
        public new VProtocolLink Left
        {
            get { return mLeft as VProtocolLink; }
            set { mLeft = value; }
        }

        public new VProtocolLink Right
        {
            get { return mRight as VProtocolLink; }
            set { mRight = value; }
        }

        public ProtocolLinkDiff(VProtocolLink left, VProtocolLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ProtocolLinkDiff(VProtocolLink left, VProtocolLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Reachable only within the class; it yields a diff with both sides null and an Unknown
        /// result.
        /// </summary>
        private ProtocolLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProtocolLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // For Added the visitor gets Right; for every other result it gets Left, which may be
            // null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitProtocolLink(Right);
            }
            else
            {
                visitor.VisitProtocolLink(Left);
            }
        }
    }
}
