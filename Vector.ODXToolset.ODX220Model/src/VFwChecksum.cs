/*
 * Holds a checksum entry as a string in mBaseMember plus a VSessionSubElemType, read and written
 * through plain accessors and visited through VisitFwChecksum.
 */
namespace Vector.ODXToolset.ODX220Model
{
    public class VFwChecksum : VOdxElement
    {
        protected string mBaseMember;
        protected VSessionSubElemType mType;

        public VFwChecksum(VOdxElement iParent)
            : base(iParent)
        {
            // The type starts as endSessionSubElemType and keeps that value until SetType is
            // called.
            mType = VSessionSubElemType.endSessionSubElemType;
        }

        public string GetBaseMember() { return mBaseMember; }
        public void SetBaseMember(string iBaseMember) { mBaseMember = iBaseMember; }

        /// <summary>
        /// The new modifier hides object.GetType. A call through a variable typed as object or a
        /// base class returns System.Type, not this enum.
        /// </summary>
        public new VSessionSubElemType GetType() { return mType; }
        public void SetType(VSessionSubElemType iType) { mType = iType; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFwChecksum(this); }
    }
}
