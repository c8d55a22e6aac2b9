/*
 * Compares two VPosResponseSuppressable elements and stores two child diffs in the inherited
 * mProperties dictionary: a ByteStreamDiff under "BitMask" and a choice diff under a key identical
 * to its property name. The typed properties read and write those entries, and the Accept
 * overloads route the diff or one of its sides to VisitPosResponseSuppressable.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class PosResponseSuppressableDiff : OdxElementDiff, IDiffElement
    {
        public ByteStreamDiff BitMask
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("BitMask", out child);
                }

                // Null when the entry is missing or holds something other than a ByteStreamDiff.
                return child as ByteStreamDiff;
            }
            set
            {
                mProperties["BitMask"] = value;
            }
        }
        public ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoiceDiff CodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("CodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice", out child);
                }

                // The cast targets an interface, so any diff class implementing it is returned as
                // is; this key string must stay character-for-character equal to the setter's.
                return child as ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoiceDiff;
            }
            set
            {
                mProperties["CodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice"] = value;
            }
        }
        public new VPosResponseSuppressable Left
        {
            get{return mLeft as VPosResponseSuppressable;}
            set{mLeft = value;}
        }
        public new VPosResponseSuppressable Right
        {
            get{return mRight as VPosResponseSuppressable;}
            set{mRight = value;}
        }
        public PosResponseSuppressableDiff(VPosResponseSuppressable left, VPosResponseSuppressable right, DiffResult result) : base(left, right, result)
        {
        }
        public PosResponseSuppressableDiff(VPosResponseSuppressable left, VPosResponseSuppressable right) :
            this(left, right, DiffResult.Unknown)
        {
        }	
        /// <summary>
        /// Reachable only inside the class or through reflection; it passes null for both sides.
        /// </summary>
        private PosResponseSuppressableDiff() :
            this(null, null, DiffResult.Unknown)
        {
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPosResponseSuppressable(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // For Added the visitor receives Right, otherwise Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitPosResponseSuppressable(this.Right);
            }
            else
            {
                visitor.VisitPosResponseSuppressable(this.Left);
            }
        }
    }
}
