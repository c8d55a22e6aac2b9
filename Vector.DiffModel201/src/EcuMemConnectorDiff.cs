/*
 * Pairs a left and right VEcuMemConnector with a DiffResult on a QualifiedDiff base, and hands
 * visitors either the diff itself or the one side selected by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ecu mem connector
    /// </summary>
    public class EcuMemConnectorDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Typed view over mLeft; null when the stored object is not a VEcuMemConnector.
        /// </summary>
        public new VEcuMemConnector Left
        {
            get { return mLeft as VEcuMemConnector; }
            set { mLeft = value; }
        }

        public new VEcuMemConnector Right
        {
            get { return mRight as VEcuMemConnector; }
            set { mRight = value; }
        }

        public EcuMemConnectorDiff(VEcuMemConnector left, VEcuMemConnector right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Defaults the result to DiffResult.Unknown.
        /// </summary>
        public EcuMemConnectorDiff(VEcuMemConnector left, VEcuMemConnector right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuMemConnectorDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuMemConnector(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added routes to Right; every other result routes to Left, even when it is null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuMemConnector(Right);
            }
            else
            {
                visitor.VisitEcuMemConnector(Left);
            }
        }
    }
}
