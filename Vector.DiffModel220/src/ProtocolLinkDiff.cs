/*
 * Diff node pairing two VProtocolLink elements, with the link itself and the linked protocol kept
 * as named child diffs in the inherited mProperties map, and visitor dispatch to either the diff
 * or one of its two link peers.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    //================================================================================
    /// <summary>
    /// A diffmodel element holding two Vector.ODXToolset.ODX220Model.VProtocolLink peers
    /// </summary>
    public class ProtocolLinkDiff : OdxElementDiff
    {
        public ILinkDiff Link
        {
            // Link is typed as the ILinkDiff interface, so any stored entry implementing it is
            // returned; other entries, a missing key or a missing map give null.
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("Link", out result); return result as ILinkDiff; }
            set { mProperties["Link"] = value; }
        }
        public ProtocolDiff Protocol
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("Protocol", out result); return result as ProtocolDiff; }
            set { mProperties["Protocol"] = value; }
        }
        public VProtocolLink Left { get { return mLeft as VProtocolLink; } set { mLeft = value; } }
        public VProtocolLink Right { get { return mRight as VProtocolLink; } set { mRight = value; } }
        public ProtocolLinkDiff(VProtocolLink left, VProtocolLink right, DiffResult result) : base(left, right, result) { }
        public ProtocolLinkDiff(VProtocolLink left, VProtocolLink right) : this(left, right, DiffResult.Unknown) { }
        private ProtocolLinkDiff() : this(null, null, DiffResult.Unknown) { }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProtocolLink(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added picks Right; all other results fall back to Left.
            if (Result == DiffResult.Added) visitor.VisitProtocolLink(this.Right);
            else visitor.VisitProtocolLink(this.Left);
        }
    }
}
