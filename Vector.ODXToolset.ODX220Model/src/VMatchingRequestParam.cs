/*
 * Positionable parameter for MATCHING-REQUEST-PARAM. It adds a byte length and a request byte
 * position, both plain values that are zero until set and have no clone step of their own.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element MATCHING-REQUEST-PARAM.
    /// </summary>
    public class VMatchingRequestParam : VPositionableParam
    {
        protected uint mByteLength;
        /// <summary>
        /// This field is signed, unlike the unsigned byte length, so a negative position can be
        /// stored, and no range check is made.
        /// </summary>
        protected int mRequestBytePos;

        public VMatchingRequestParam(VOdxElement iParent)
            : base(iParent)
        {
        }

        public uint GetByteLength() { return mByteLength; }
        public void SetByteLength(uint iByteLength) { mByteLength = iByteLength; }

        public int GetRequestBytePos() { return mRequestBytePos; }
        public void SetRequestBytePos(int iRequestBytePos) { mRequestBytePos = iRequestBytePos; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMatchingRequestParam(this); }
    }
}
