/*
 * Compares two VProtocol layers on top of DiagLayerDiff, narrowing Left and Right to that type.
 * Diff-model visitors get the diff through VisitProtocol, and element visitors get one protocol
 * chosen by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for protocol
    /// </summary>
    public class ProtocolDiff : DiagLayerDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left; a stored value that is not a VProtocol reads back as null here.
        /// </summary>
        public new VProtocol Left
        {
            get { return mLeft as VProtocol; }
            set { mLeft = value; }
        }

        public new VProtocol Right
        {
            get { return mRight as VProtocol; }
            set { mRight = value; }
        }

        public ProtocolDiff(VProtocol left, VProtocol right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ProtocolDiff(VProtocol left, VProtocol right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ProtocolDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProtocol(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added hands over Right; every other result, Unknown included, hands over Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitProtocol(Right);
            }
            else
            {
                visitor.VisitProtocol(Left);
            }
        }
    }
}
