/*
 * Compares two VProtocolRef references on top of OdxlinkDiff, narrowing Left and Right to that
 * type. Visitors are forwarded to VisitProtocolRef, receiving either the diff or the side chosen
 * by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for protocol ref
    /// </summary>
    public class ProtocolRefDiff : OdxlinkDiff, IDiffElement
    {
        /// <summary>
        /// The getter casts mLeft with as, so it yields null unless a VProtocolRef is stored; the
        /// setter stores any value unchecked.
        /// </summary>
        public new VProtocolRef Left
        {
            get { return mLeft as VProtocolRef; }
            set { mLeft = value; }
        }

        public new VProtocolRef Right
        {
            get { return mRight as VProtocolRef; }
            set { mRight = value; }
        }

        /// <summary>
        /// The result passes unchanged to OdxlinkDiff; the two-argument overload fills in Unknown.
        /// </summary>
        public ProtocolRefDiff(VProtocolRef left, VProtocolRef right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ProtocolRefDiff(VProtocolRef left, VProtocolRef right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ProtocolRefDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProtocolRef(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right; every other result, Unknown included, selects Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitProtocolRef(Right);
            }
            else
            {
                visitor.VisitProtocolRef(Left);
            }
        }
    }
}
