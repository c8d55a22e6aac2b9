/*
 * Diff node pairing a left and right VProtStack, whose compared properties (protocol and link
 * types, comparam subset links, Id and Oid) are child diffs stored by name in the inherited
 * mProperties map. Accept either passes this diff to a diff-model visitor or passes one of the two
 * stack elements to an element visitor, choosing the right one only when the result is Added.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    //================================================================================
    /// <summary>
    /// A diffmodel element holding two Vector.ODXToolset.ODX220Model.VProtStack peers
    /// </summary>
    public class ProtStackDiff : QualifiedDiff
    {
        public PrimitiveTypeDiff<string> PduProtocolType
        {
            // A missing map, a missing "PduProtocolType" key or an entry of a different type all
            // give null rather than an exception.
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("PduProtocolType", out result); return result as PrimitiveTypeDiff<string>; }
            // Writing needs mProperties to be non-null, since only the getters guard against its
            // absence.
            set { mProperties["PduProtocolType"] = value; }
        }
        public PrimitiveTypeDiff<string> PhysicalLinkType
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("PhysicalLinkType", out result); return result as PrimitiveTypeDiff<string>; }
            set { mProperties["PhysicalLinkType"] = value; }
        }
        public ComparamSubsetLinkCollectionDiff ComparamSubsetLinkCollection
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("ComparamSubsetLinkCollection", out result); return result as ComparamSubsetLinkCollectionDiff; }
            set { mProperties["ComparamSubsetLinkCollection"] = value; }
        }
        public PrimitiveTypeDiff<string> Id
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("Id", out result); return result as PrimitiveTypeDiff<string>; }
            set { mProperties["Id"] = value; }
        }
        public PrimitiveTypeDiff<string> Oid
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("Oid", out result); return result as PrimitiveTypeDiff<string>; }
            set { mProperties["Oid"] = value; }
        }
        public VProtStack Left { get { return mLeft as VProtStack; } set { mLeft = value; } }
        public VProtStack Right { get { return mRight as VProtStack; } set { mRight = value; } }
        public ProtStackDiff(VProtStack left, VProtStack right, DiffResult result) : base(left, right, result) { }
        /// <summary>
        /// The overload without a result supplies DiffResult.Unknown.
        /// </summary>
        public ProtStackDiff(VProtStack left, VProtStack right) : this(left, right, DiffResult.Unknown) { }
        private ProtStackDiff() : this(null, null, DiffResult.Unknown) { }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProtStack(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // For a Removed or Unknown result the Left stack is visited; only Added switches to
            // Right.
            if (Result == DiffResult.Added) visitor.VisitProtStack(this.Right);
            else visitor.VisitProtStack(this.Left);
        }
    }
}
