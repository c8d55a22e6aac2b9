/*
 * Holds the diff between two VStateLink objects. The diffs of the link itself and of the linked
 * state are entries of the inherited mProperties table under the keys "Link" and "State". Left and
 * Right give the compared objects typed as VStateLink, and the two Accept overloads pass either
 * this diff or one compared link to VisitStateLink.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class StateLinkDiff : OdxElementDiff, IDiffElement
    {
        #region automatically generated

        #region properties

        public ILinkDiff Link
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out diff);
                }
                // The as-cast gives null rather than throwing when the entry under "Link" is of
                // another type.
                return diff as ILinkDiff; 
            }
            set { mProperties["Link"] = value; }
        }
        
        public StateDiff State
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("State", out diff);
                }
                return diff as StateDiff; 
            }
            set { mProperties["State"] = value; }
        }
        
        /// <summary>
        /// Hides the base Left; reading it gives null if the stored object is not a VStateLink.
        /// </summary>
        public new VStateLink Left
        {
            get { return mLeft as VStateLink; }
            set { mLeft = value; }
        }

        public new VStateLink Right
        {
            get { return mRight as VStateLink; }
            set { mRight = value; }
        }

        #endregion properties

        public StateLinkDiff(VStateLink left, VStateLink right, DiffResult result)
            : base(left, right, result)
        { }

        /// <summary>
        /// With no result given, DiffResult.Unknown is handed to the base.
        /// </summary>
        public StateLinkDiff(VStateLink left, VStateLink right)
            : this(left, right, DiffResult.Unknown)
        { }

        private StateLinkDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStateLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; all other results select Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitStateLink(Right);
            }
            else
            {
                visitor.VisitStateLink(Left);
            }
        }
        #endregion automatically generated
    }
}
