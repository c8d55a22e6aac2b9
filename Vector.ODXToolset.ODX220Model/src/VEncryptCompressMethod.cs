/*
 * Records an encryption or compression method as a base member string and a data type from the
 * nested enum.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ENCRYPT-COMPRESS-METHOD.
    /// </summary>
    public class VEncryptCompressMethod : VOdxElement
    {
        /// <summary>
        /// Data type of an encryption or compression method.
        /// </summary>
        public enum VEncryptCompressMethodType
        {
            EC_AUint32,
            EC_ABytefield,
            endEncryptCompressMethodType
        }

        protected string mBaseMember;
        protected VEncryptCompressMethodType mType;

        public VEncryptCompressMethod(VOdxElement iParent)
            : base(iParent)
        {
            // The end marker is the starting value and means no type has been set yet.
            mType = VEncryptCompressMethodType.endEncryptCompressMethodType;
        }

        public string GetBaseMember() { return mBaseMember; }
        public void SetBaseMember(string iBaseMember) { mBaseMember = iBaseMember; }

        /// <summary>
        /// Hides object.GetType with new, so the enum comes back only through a
        /// VEncryptCompressMethod-typed reference; through an object or base reference the runtime
        /// System.Type is returned.
        /// </summary>
        public new VEncryptCompressMethodType GetType() { return mType; }
        public void SetType(VEncryptCompressMethodType iType) { mType = iType; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEncryptCompressMethod(this); }
    }
}
