/*
 * Compares two VPosResponseLink elements and keeps two child diffs in the inherited mProperties
 * dictionary: an ILinkDiff under "Link" and a PosResponseDiff under "PosResponse". Typed
 * properties reach these entries, and visitor dispatch goes to VisitPosResponseLink.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class PosResponseLinkDiff : OdxElementDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement child = null;

                // The null check on mProperties guards only the read; a missing key also leaves
                // child null, so callers cannot tell an absent entry from one of another type.
                if(mProperties != null)
                {
                    mProperties.TryGetValue("Link", out child);
                }

                return child as ILinkDiff;
            }
            set
            {
                mProperties["Link"] = value;
            }
        }
        public PosResponseDiff PosResponse
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("PosResponse", out child);
                }

                return child as PosResponseDiff;
            }
            set
            {
                // The setter replaces any earlier PosResponse child, so the last assignment wins.
                mProperties["PosResponse"] = value;
            }
        }
        public new VPosResponseLink Left
        {
            get{return mLeft as VPosResponseLink;}
            set{mLeft = value;}
        }
        public new VPosResponseLink Right
        {
            get{return mRight as VPosResponseLink;}
            set{mRight = value;}
        }
        public PosResponseLinkDiff(VPosResponseLink left, VPosResponseLink right, DiffResult result) : base(left, right, result)
        {
        }
        public PosResponseLinkDiff(VPosResponseLink left, VPosResponseLink right) :
            this(left, right, DiffResult.Unknown)
        {
        }	
        private PosResponseLinkDiff() :
            this(null, null, DiffResult.Unknown)
        {
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPosResponseLink(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right, otherwise Left; a result left at Unknown by the two-argument
            // constructor therefore visits Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitPosResponseLink(this.Right);
            }
            else
            {
                visitor.VisitPosResponseLink(this.Left);
            }
        }
    }
}
