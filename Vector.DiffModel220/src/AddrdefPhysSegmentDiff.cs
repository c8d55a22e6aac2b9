/*
 * Diff of an address-defined physical segment pair. On top of Fillbyte, BlockSize, StartAddress,
 * Id and Oid from PhysSegmentDiff and the names from QualifiedDiff, it stores the end address as a
 * byte-stream diff under "EndAddress". Left and Right cast the shared mLeft and mRight fields to
 * VAddrdefPhysSegment, and the Accept overloads dispatch to the VisitAddrdefPhysSegment methods.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class AddrdefPhysSegmentDiff : PhysSegmentDiff, IDiffElement
    {
        public ByteStreamDiff EndAddress
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EndAddress", out result);
                }
                return result as ByteStreamDiff;
            }
            set { mProperties["EndAddress"] = value; }
        }
        public new VAddrdefPhysSegment Left
        {
            get { return mLeft as VAddrdefPhysSegment; }
            set { mLeft = value; }
        }
        public new VAddrdefPhysSegment Right
        {
            get { return mRight as VAddrdefPhysSegment; }
            set { mRight = value; }
        }
        public AddrdefPhysSegmentDiff(VAddrdefPhysSegment left, VAddrdefPhysSegment right, DiffResult result)
            : base(left, right, result)
        {
        }

        public AddrdefPhysSegmentDiff(VAddrdefPhysSegment left, VAddrdefPhysSegment right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        AddrdefPhysSegmentDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitAddrdefPhysSegment(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Any result other than Added, including Unknown from the two-argument constructor,
            // sends the left object, which is null if mLeft holds no VAddrdefPhysSegment.
            if (this.Result == DiffResult.Added)
                visitor.VisitAddrdefPhysSegment(Right);
            else
                visitor.VisitAddrdefPhysSegment(Left);
        }
    }
}
