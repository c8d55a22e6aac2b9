/*
 * Diff node pairing a left and right VProgCode, with each compared property held as a child diff
 * looked up by name in the inherited mProperties map. Visitors reach it in two ways: one Accept
 * hands this diff to the diff-model visitor, and the other hands one of the two underlying model
 * elements to an element visitor, chosen by Result. It also answers the compu-scales/prog-code
 * choice interface as the prog-code branch.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    //================================================================================
    /// <summary>
    /// A diffmodel element holding two Vector.ODXToolset.ODX220Model.VProgCode peers
    /// </summary>
    public class ProgCodeDiff : OdxElementDiff, ICompuScalesProgCodeChoiceDiff
    {
        public PrimitiveTypeDiff<string> CodeFile
        {
            // Returns null when the map is absent, when no entry is stored under "CodeFile", or
            // when the stored entry is not a PrimitiveTypeDiff<string>. The other property getters
            // follow the same rule with their own key and type.
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("CodeFile", out result); return result as PrimitiveTypeDiff<string>; }
            // The setter indexes mProperties with no null check, so the map must exist before any
            // child diff is assigned.
            set { mProperties["CodeFile"] = value; }
        }
        public PrimitiveTypeDiff<string> Encryption
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("Encryption", out result); return result as PrimitiveTypeDiff<string>; }
            set { mProperties["Encryption"] = value; }
        }
        public PrimitiveTypeDiff<string> Syntax
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("Syntax", out result); return result as PrimitiveTypeDiff<string>; }
            set { mProperties["Syntax"] = value; }
        }
        public PrimitiveTypeDiff<string> Revision
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("Revision", out result); return result as PrimitiveTypeDiff<string>; }
            set { mProperties["Revision"] = value; }
        }
        public PrimitiveTypeDiff<string> Entrypoint
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("Entrypoint", out result); return result as PrimitiveTypeDiff<string>; }
            set { mProperties["Entrypoint"] = value; }
        }
        public LibraryLinkCollectionDiff LibraryLinkCollection
        {
            get { IDiffElement result = null; if (mProperties != null) mProperties.TryGetValue("LibraryLinkCollection", out result); return result as LibraryLinkCollectionDiff; }
            set { mProperties["LibraryLinkCollection"] = value; }
        }
        /// <summary>
        /// Typed view of the inherited peer; it yields null if the stored peer is not a VProgCode.
        /// </summary>
        public VProgCode Left { get { return mLeft as VProgCode; } set { mLeft = value; } }
        public VProgCode Right { get { return mRight as VProgCode; } set { mRight = value; } }
        public ProgCodeDiff(VProgCode left, VProgCode right, DiffResult result) : base(left, right, result) { }
        public ProgCodeDiff(VProgCode left, VProgCode right) : this(left, right, DiffResult.Unknown) { }
        private ProgCodeDiff() : this(null, null, DiffResult.Unknown) { }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProgCode(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result picks Right; Removed, Unknown and every other result visit
            // Left.
            if (Result == DiffResult.Added) visitor.VisitProgCode(this.Right);
            else visitor.VisitProgCode(this.Left);
        }
        /// <summary>
        /// This type is always the prog-code branch: the compu-scales pair reports false and null,
        /// and the prog-code pair reports true and returns this instance.
        /// </summary>
        public bool IsCompuScales() { return false; }
        public CompuScaleCollectionDiff GetAsCompuScales() { return null; }
        public bool IsProgCode() { return true; }
        public ProgCodeDiff GetAsProgCode() { return this; }
    }
}
