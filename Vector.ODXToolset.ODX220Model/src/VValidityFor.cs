/*
 * Stores a validity entry as a base-member string plus a session sub-element type.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Validity setting with a base-member string and a session sub-element type.
    /// </summary>
    public class VValidityFor : VOdxElement
    {
        protected string mBaseMember;
        protected VSessionSubElemType mType;

        public VValidityFor(VOdxElement iParent)
            : base(iParent)
        {
            // Starts at the enum's end marker, meaning no type has been set yet.
            mType = VSessionSubElemType.endSessionSubElemType;
        }

        public string GetBaseMember() { return mBaseMember; }
        public void SetBaseMember(string iBaseMember) { mBaseMember = iBaseMember; }

        /// <summary>
        /// The new modifier hides object.GetType. A call through a VOdxElement or object reference
        /// still reaches System.Object.GetType and returns a System.Type.
        /// </summary>
        public new VSessionSubElemType GetType() { return mType; }
        public void SetType(VSessionSubElemType iType) { mType = iType; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitValidityFor(this); }
    }
}
