/*
 * Holds the diff between two security collections, keeping per-entry diffs in a DiffList of
 * OdxElementDiff under the "SecurityCollection" key of the inherited property map. The constructor
 * sizes that list from whichever inputs are present, and the Security property gives typed access
 * to it. The Accept overloads visit the diff node itself, or the source collection chosen by
 * Result.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class SecurityCollectionDiff : OdxElementDiff, IDiffElement
    {
        #region P R O P E R T I E S
        public DiffList<OdxElementDiff> Security
        {
            get
            {
                // outValue stays null when the map is null or holds no entry for the key.
                IDiffElement outValue = null;
                if (mProperties != null) { mProperties.TryGetValue("SecurityCollection", out outValue); }

                return (outValue as DiffList<OdxElementDiff>); 
            }
            set { mProperties["SecurityCollection"] = value; }
        }

        public VSecurityCollection Left { get { return mLeft as VSecurityCollection; } set { mLeft = value; } }
        public VSecurityCollection Right { get { return mRight as VSecurityCollection; } set { mRight = value; } }
        #endregion

        #region OdxElementDiff
        public SecurityCollectionDiff(VSecurityCollection left, VSecurityCollection right, DiffResult result)

            : base(left, right, result)
        {
            // Stays 0 when both sides are null, so the list is then created with count 0.
            int myCount = 0;

            if (left != null)
            {
                if (right != null)
                {
                    myCount = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    myCount = left.Count();
                }
            }
            else if (right != null)
            {
                myCount = right.Count();
            }

            // Stored under the same key the Security property reads, so the two must keep
            // matching.
            mProperties["SecurityCollection"] = new DiffList<OdxElementDiff>(myCount);
        }

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitSecurityCollection(this); }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result sends Right to the visitor and every other result sends Left.
            if (Result == DiffResult.Added) {  visitor.VisitSecurityCollection(Right); }
            else { visitor.VisitSecurityCollection(Left); }
        }


        /// <summary>
        /// Defaults the result to Unknown.
        /// </summary>
        public SecurityCollectionDiff(VSecurityCollection left, VSecurityCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SecurityCollectionDiff()
        :this(null, null, DiffResult.Unknown)
        {
        }

        #endregion
    }
}
