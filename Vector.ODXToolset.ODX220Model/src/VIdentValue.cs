/*
 * Stores an IDENT-VALUE as a string in mBaseMember, tagged with a VIdentValueType that says which
 * data type the string stands for. The string is never converted or checked against that type
 * here.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element IDENT-VALUE.
    /// </summary>
    public class VIdentValue : VOdxElement
    {
        /// <summary>
        /// Data type of an ident value.
        /// </summary>
        public enum VIdentValueType
        {
            Int,
            Byte,
            cString
        }

        protected string mBaseMember;
        protected VIdentValueType mType;

        public VIdentValue(VOdxElement iParent)
            : base(iParent)
        {
            // Defaults to cString, so a value whose type is never set reads as a string.
            mType = VIdentValueType.cString;
        }

        public string GetBaseMember() { return mBaseMember; }
        public void SetBaseMember(string iBaseMember) { mBaseMember = iBaseMember; }

        /// <summary>
        /// Hides object.GetType. Through an object-typed reference the call returns System.Type
        /// instead of VIdentValueType.
        /// </summary>
        public new VIdentValueType GetType() { return mType; }
        public void SetType(VIdentValueType iType) { mType = iType; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitIdentValue(this); }
    }
}
