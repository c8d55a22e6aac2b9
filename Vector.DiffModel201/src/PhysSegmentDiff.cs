using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for phys segment
    /// </summary>
    public abstract class PhysSegmentDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The value used to fill unused bytes of the memory segment
        /// </summary>
        public ByteStreamDiff Fillbyte { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("Fillbyte", out diff); return diff as ByteStreamDiff; } set { mProperties["Fillbyte"] = value; } }

        /// <summary>
        /// An address filter's block size property. This property can be used to specify
        /// the block size(s) to use when communicating with the physical layer. If not
        /// set, the logical link specific default value of the filter chosen for communication
        /// is used. A value of 0 disables all block size specific functionality of the
        /// filter; this means that access to a memory segment is performed in one block
        /// regardless of how big the memory segment is.
        /// </summary>
        public PrimitiveTypeDiff<uint> BlockSize { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("BlockSize", out diff); return diff as PrimitiveTypeDiff<uint>; } set { mProperties["BlockSize"] = value; } }

        /// <summary>
        /// A memory segment's START-ADDRESS, to use with addrdef filters
        /// </summary>
        public ByteStreamDiff StartAddress { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("StartAddress", out diff); return diff as ByteStreamDiff; } set { mProperties["StartAddress"] = value; } }

        /// <summary>
        /// The ID is used to address a phys segment from other objects (the referencing
        /// object uses an ID-REF to its target object).
        /// </summary>
        public PrimitiveTypeDiff<string> Id { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("Id", out diff); return diff as PrimitiveTypeDiff<string>; } set { mProperties["Id"] = value; } }

        /// <summary>
        /// The object identifier of the PHYS-SEGMENT element; phys segment objects that shall/can
        /// be referred to by the team engineering environmnet must have an OID which is
        /// unique. This
        ///   identifier may e.g. be used to refer to the object from an external documentation
        /// generator.
        /// </summary>
        public PrimitiveTypeDiff<string> Oid { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("Oid", out diff); return diff as PrimitiveTypeDiff<string>; } set { mProperties["Oid"] = value; } }

        /// <summary>
        /// Left element to be diffed
        /// </summary>
        public VPhysSegment Left
        {
            // Hides QualifiedDiff.Left over the same field; through a QualifiedDiff reference the
            // base getter runs. Returns null when the stored element is not a VPhysSegment.
            get { return mLeft as VPhysSegment; }
            // Writes the field that QualifiedDiff.Left and AddrdefPhysSegmentDiff.Left also read.
            set { mLeft = value; }
        }

        /// <summary>
        /// Right element to be diffed
        /// </summary>
        public VPhysSegment Right
        {
            // Returns null when no right segment is set or the stored element is not a
            // VPhysSegment.
            get { return mRight as VPhysSegment; }
            // Writes the field shared with the base and derived Right properties.
            set { mRight = value; }
        }

        /// <summary>
        /// Result of the diff
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="right">Right</param>
        /// <param name="result">Diff result</param>
        public PhysSegmentDiff(VPhysSegment left, VPhysSegment right, DiffResult result)
             : base(left, right, result)
        {
        }

        /// <summary>
        /// Result starts as Unknown; callable only from derived constructors since the class is
        /// abstract, and Accept is left to the concrete segment diff.
        /// </summary>
        public PhysSegmentDiff(VPhysSegment left, VPhysSegment right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides null and result Unknown; private, so derived classes cannot chain to it.
        /// </summary>
        private PhysSegmentDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
