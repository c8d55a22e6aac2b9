/*
 * Holds a signature entry in the same shape as a checksum entry. The value is a string in
 * mBaseMember and is tagged with a VSessionSubElemType. Accept routes visitors to
 * VisitFwSignature.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Signature entry.
    /// </summary>
    public class VFwSignature : VOdxElement
    {
        protected string mBaseMember;
        protected VSessionSubElemType mType;

        public VFwSignature(VOdxElement iParent)
            : base(iParent)
        {
            // Until SetType runs, the type reads as endSessionSubElemType.
            mType = VSessionSubElemType.endSessionSubElemType;
        }

        public string GetBaseMember() { return mBaseMember; }
        public void SetBaseMember(string iBaseMember) { mBaseMember = iBaseMember; }

        /// <summary>
        /// Hides object.GetType, so which method runs depends on the static type of the reference:
        /// an object-typed reference gets System.Type.
        /// </summary>
        public new VSessionSubElemType GetType() { return mType; }
        public void SetType(VSessionSubElemType iType) { mType = iType; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFwSignature(this); }
    }
}
