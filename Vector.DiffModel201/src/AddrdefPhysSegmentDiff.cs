using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for addrdef phys segment
    /// </summary>
    public class AddrdefPhysSegmentDiff : PhysSegmentDiff, IDiffElement
    {
        /// <summary>
        /// A memory segment's END-ADDRESS, to use with addrdef filters. This is the address
        /// of the memory segment's last data byte.
        ///
        /// As an special case, the value 0 means that this segment extends to the end
        /// of the entity's address space. This must only occur in the last physical
        /// segments of an entity.
        /// </summary>
        public ByteStreamDiff EndAddress { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("EndAddress", out diff); return diff as ByteStreamDiff; } set { mProperties["EndAddress"] = value; } }

        /// <summary>
        /// Left element to be diffed
        /// </summary>
        new public VAddrdefPhysSegment Left
        {
            // Hides PhysSegmentDiff.Left over the same field; a VPhysSegment of another kind set
            // through the base type makes this return null.
            get { return mLeft as VAddrdefPhysSegment; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Right element to be diffed
        /// </summary>
        new public VAddrdefPhysSegment Right
        {
            // Returns null unless the stored right element is a VAddrdefPhysSegment.
            get { return mRight as VAddrdefPhysSegment; }
            set { mRight = value; }
        }

        /// <summary>
        /// Result of the diff
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="right">Right</param>
        /// <param name="result">Diff result</param>
        public AddrdefPhysSegmentDiff(VAddrdefPhysSegment left, VAddrdefPhysSegment right, DiffResult result)
             : base(left, right, result)
        {
        }

        /// <summary>
        /// Result starts as Unknown, so an element visitor is given the left side.
        /// </summary>
        public AddrdefPhysSegmentDiff(VAddrdefPhysSegment left, VAddrdefPhysSegment right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides null and result Unknown; only reachable from inside this class or via
        /// reflection.
        /// </summary>
        private AddrdefPhysSegmentDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Passes the diff itself, so the handler can read EndAddress and the inherited segment
            // sub-differences.
            visitor.VisitAddrdefPhysSegment(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added segment has only its right side visited; removed, changed and unknown
            // results visit the left side, which may be null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitAddrdefPhysSegment(Right as VAddrdefPhysSegment);
            }
            else
            {
                visitor.VisitAddrdefPhysSegment(Left as VAddrdefPhysSegment);
            }
        }
    }
}
