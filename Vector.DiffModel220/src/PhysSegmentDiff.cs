/*
 * Abstract base for physical-segment diffs that extends the qualified-name entries from
 * QualifiedDiff with diffs for fill byte, block size, start address, Id and Oid. All five are
 * stored in the inherited mProperties dictionary under keys equal to the property names. Each
 * getter returns null instead of throwing when the dictionary or the entry is absent or of another
 * type. Derived classes such as AddrdefPhysSegmentDiff add their own keys to the same dictionary
 * and hide Left and Right again with narrower casts.
 */
using Vector.ODXToolset.ODX220Model;
namespace Vector.DiffModel220
{
    public abstract class PhysSegmentDiff : QualifiedDiff
    {
        public ByteStreamDiff Fillbyte
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Fillbyte", out result);
                }
                return result as ByteStreamDiff;
            }
            set { mProperties["Fillbyte"] = value; }
        }
        /// <summary>
        /// Block size is compared as an unsigned integer diff, while the fill byte and the
        /// addresses are byte-stream diffs; an entry of any other type under "BlockSize" reads back
        /// as null.
        /// </summary>
        public PrimitiveTypeDiff<uint> BlockSize
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BlockSize", out result);
                }
                return result as PrimitiveTypeDiff<uint>;
            }
            set { mProperties["BlockSize"] = value; }
        }
        public ByteStreamDiff StartAddress
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("StartAddress", out result);
                }
                return result as ByteStreamDiff;
            }
            set { mProperties["StartAddress"] = value; }
        }
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Id", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Id"] = value; }
        }
        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Oid"] = value; }
        }
        /// <summary>
        /// Hides the base Left, and a subclass's Left hides this one in turn; all of them read the
        /// single mLeft field.
        /// </summary>
        public new VPhysSegment Left
        {
            get { return mLeft as VPhysSegment; }
            set { mLeft = value; }
        }
        public new VPhysSegment Right
        {
            get { return mRight as VPhysSegment; }
            set { mRight = value; }
        }
        public PhysSegmentDiff(VPhysSegment left, VPhysSegment right, DiffResult result)
            : base(left, right, result)
        {
        }

        public PhysSegmentDiff(VPhysSegment left, VPhysSegment right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        PhysSegmentDiff() : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
