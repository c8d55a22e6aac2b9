/*
 * A CHECKSUM-RESULT with a base member name and a session sub-element type, both set and read
 * directly, with no CloneChildren override.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element CHECKSUM-RESULT.
    /// </summary>
    public class VChecksumResult : VOdxElement
    {
        protected string mBaseMember;
        protected VSessionSubElemType mType;

        public VChecksumResult(VOdxElement iParent)
            : base(iParent)
        {
            // The type holds endSessionSubElemType until SetType is called.
            mType = VSessionSubElemType.endSessionSubElemType;
        }

        public string GetBaseMember() { return mBaseMember; }
        public void SetBaseMember(string iBaseMember) { mBaseMember = iBaseMember; }

        /// <summary>
        /// Declared with new, so it hides object.GetType only when called through a VChecksumResult
        /// reference; through object or a base type the call returns the runtime System.Type
        /// instead.
        /// </summary>
        public new VSessionSubElemType GetType() { return mType; }
        public void SetType(VSessionSubElemType iType) { mType = iType; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitChecksumResult(this); }
    }
}
