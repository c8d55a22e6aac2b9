/*
 * Represents the diff of an additional-audience link pair: the left and right link objects, a
 * DiffResult, and two sub-diffs stored in the inherited mProperties dictionary under the keys
 * "Link" and "AdditionalAudience". The getters look those keys up and cast, so a caller gets null
 * for a missing entry or for one of another type. The setters overwrite the entry under the same
 * key. Accept either hands this diff to a diff-model visitor, or passes an element visitor the
 * right object when the result is Added and the left object otherwise.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class AdditionalAudienceLinkDiff : OdxElementDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out result);
                }
                // The entry is typed only as ILinkDiff, so any implementation of that interface
                // stored under "Link" is returned as is.
                return result as ILinkDiff;
            }
            set { mProperties["Link"] = value; }
        }
        public AdditionalAudienceDiff AdditionalAudience
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("AdditionalAudience", out result);
                }
                return result as AdditionalAudienceDiff;
            }
            set { mProperties["AdditionalAudience"] = value; }
        }
        public new VAdditionalAudienceLink Left
        {
            get { return mLeft as VAdditionalAudienceLink; }
            set { mLeft = value; }
        }
        public new VAdditionalAudienceLink Right
        {
            get { return mRight as VAdditionalAudienceLink; }
            set { mRight = value; }
        }
        public AdditionalAudienceLinkDiff(VAdditionalAudienceLink left, VAdditionalAudienceLink right, DiffResult result)
            : base(left, right, result)
        {
        }
        /// <summary>
        /// Leaves the result Unknown, so the element-visitor Accept visits the left link.
        /// </summary>
        public AdditionalAudienceLinkDiff(VAdditionalAudienceLink left, VAdditionalAudienceLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        AdditionalAudienceLinkDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitAdditionalAudienceLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (this.Result == DiffResult.Added)
                visitor.VisitAdditionalAudienceLink(Right);
            else
                visitor.VisitAdditionalAudienceLink(Left);
        }        
    }
}
