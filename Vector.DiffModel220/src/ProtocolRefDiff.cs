/*
 * Diff node pairing two VProtocolRef elements as a kind of parent-reference diff, adding the
 * referenced protocol as a named child diff and dispatching visitors to the diff or to one of its
 * two reference peers.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    //================================================================================
    /// <summary>
    /// A diffmodel element holding two Vector.ODXToolset.ODX220Model.VProtocolRef peers
    /// </summary>
    public class ProtocolRefDiff : ParentRefDiff
    {
        public ProtocolDiff Protocol
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("Protocol", out result); return result as ProtocolDiff; }
            // Stores the protocol diff under "Protocol" in mProperties, which must already exist.
            set { mProperties["Protocol"] = value; }
        }
        /// <summary>
        /// Null when the inherited peer is not a VProtocolRef.
        /// </summary>
        public VProtocolRef Left { get { return mLeft as VProtocolRef; } set { mLeft = value; } }
        public VProtocolRef Right { get { return mRight as VProtocolRef; } set { mRight = value; } }
        public ProtocolRefDiff(VProtocolRef left, VProtocolRef right, DiffResult result) : base(left, right, result) { }
        public ProtocolRefDiff(VProtocolRef left, VProtocolRef right) : this(left, right, DiffResult.Unknown) { }
        private ProtocolRefDiff() : this(null, null, DiffResult.Unknown) { }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProtocolRef(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only DiffResult.Added selects Right.
            if (Result == DiffResult.Added) visitor.VisitProtocolRef(this.Right);
            else visitor.VisitProtocolRef(this.Left);
        }
    }
}
