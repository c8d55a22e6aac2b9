/*
 * Compares two VPosOffset elements, extending TargetAddrOffsetDiff with one child diff: a
 * ByteStreamDiff stored under "PositiveOffset" in the inherited mProperties dictionary.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class PosOffsetDiff : TargetAddrOffsetDiff, IDiffElement
    {
        public ByteStreamDiff PositiveOffset
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("PositiveOffset", out child);
                }

                // A child stored under this key that is not a ByteStreamDiff reads back as null,
                // the same as a missing entry.
                return child as ByteStreamDiff;
            }
            set
            {
                mProperties["PositiveOffset"] = value;
            }
        }
        public new VPosOffset Left
        {
            // This property hides the base property with new, so callers holding a
            // TargetAddrOffsetDiff reference see the base property's type instead of VPosOffset.
            get{return mLeft as VPosOffset;}
            set{mLeft = value;}
        }
        public new VPosOffset Right
        {
            get{return mRight as VPosOffset;}
            set{mRight = value;}
        }
        public PosOffsetDiff(VPosOffset left, VPosOffset right, DiffResult result) : base(left, right, result)
        {
        }
        public PosOffsetDiff(VPosOffset left, VPosOffset right) :
            this(left, right, DiffResult.Unknown)
        {
        }	
        private PosOffsetDiff() :
            this(null, null, DiffResult.Unknown)
        {
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPosOffset(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added diff hands Right to VisitPosOffset; every other result hands it Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitPosOffset(this.Right);
            }
            else
            {
                visitor.VisitPosOffset(this.Left);
            }
        }
    }
}
