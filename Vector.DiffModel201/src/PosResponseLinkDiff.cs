/*
 * Records how one positive-response link differs between two compared ODX models. Besides the
 * typed Left and Right elements, it keeps two child diffs in the inherited mProperties map under
 * fixed string keys: one for the link itself and one for the referenced positive response. Their
 * getters read that map and their setters write it. Visitors reach either this diff or, through
 * the element visitor, one side's VPosResponseLink.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for several kinds of objects:
    /// Gen: PosResponseLinkDiff (VPosResponseLink, VPosResponseLink)
    /// </summary>
    public class PosResponseLinkDiff : OdxElementDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get 
            {
                IDiffElement diff = null;
                // A missing map and a missing Link key both leave diff null, and the as cast turns
                // an entry of another type into null, so null means no usable child diff in every
                // case.
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out diff);
                }
                
                return diff as ILinkDiff;
            }
            set
            {
                // The setter needs mProperties to be non-null. It stores under the same key the
                // getter reads, and storing null makes the getter return null.
                mProperties["Link"] = value;	
            }
        }
        
        public PosResponseDiff PosResponse
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("PosResponse", out diff);
                }
                
                return diff as PosResponseDiff;
            }
            set
            {
                // The key must stay identical to the PosResponse literal in the getter, or values
                // written here would never be read back.
                mProperties["PosResponse"] = value;	
            }
        }

        public new VPosResponseLink Left
        {
            get
            {
                return mLeft as VPosResponseLink;
            }
            set
            {
                mLeft = value;
            }
        }
		
		public new VPosResponseLink Right
        {
            get
            {
                return mRight as VPosResponseLink;
            }
            set
            {
                mRight = value;
            }
        }
		
        /// <summary>
        /// Creates a new instance for PosResponseLinkDiff
        /// </summary>
        public PosResponseLinkDiff(VPosResponseLink left,
                                     VPosResponseLink right,
                                     DiffResult result)
            :base(left, right, result)
        {

        }

        public PosResponseLinkDiff(VPosResponseLink left,
                                     VPosResponseLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private PosResponseLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }


        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPosResponseLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added diff visits the right link; any other result visits Left.
            if (DiffResult.Added == this.Result)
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
