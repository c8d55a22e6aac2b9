/*
 * Diff node pairing two VProtocol elements and exposing the comparam spec reference, the protocol
 * stack short-name reference and the parent reference collection as named child diffs in the
 * inherited mProperties map. Its two Accept overloads dispatch either this diff or one of its
 * protocol peers, with the Right peer chosen only for an Added result.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    //================================================================================
    /// <summary>
    /// A diffmodel element holding two Vector.ODXToolset.ODX220Model.VProtocol peers
    /// </summary>
    public class ProtocolDiff : HierarchyElementDiff
    {
        public ComparamSpecLinkDiff ComparamSpecRef
        {
            // Gives null if mProperties is null, holds no "ComparamSpecRef" entry, or holds
            // something other than a ComparamSpecLinkDiff.
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("ComparamSpecRef", out result); return result as ComparamSpecLinkDiff; }
            set { mProperties["ComparamSpecRef"] = value; }
        }
        public ProtStackLinkDiff ProtStackSnref
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("ProtStackSnref", out result); return result as ProtStackLinkDiff; }
            set { mProperties["ProtStackSnref"] = value; }
        }
        public ParentRefCollectionDiff ParentRefCollection
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("ParentRefCollection", out result); return result as ParentRefCollectionDiff; }
            set { mProperties["ParentRefCollection"] = value; }
        }
        public VProtocol Left { get { return mLeft as VProtocol; } set { mLeft = value; } }
        public VProtocol Right { get { return mRight as VProtocol; } set { mRight = value; } }
        public ProtocolDiff(VProtocol left, VProtocol right, DiffResult result) : base(left, right, result) { }
        public ProtocolDiff(VProtocol left, VProtocol right) : this(left, right, DiffResult.Unknown) { }
        /// <summary>
        /// The parameterless form, reachable only inside the class or through reflection, starts
        /// with no peers and an Unknown result.
        /// </summary>
        private ProtocolDiff() : this(null, null, DiffResult.Unknown) { }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProtocol(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added) visitor.VisitProtocol(this.Right);
            else visitor.VisitProtocol(this.Left);
        }
    }
}
