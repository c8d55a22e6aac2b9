/*
 * Holds the comparison of two group-member ODX elements, a left and a right, together with the
 * result of that comparison. Child diffs for the base variant reference and for the functional and
 * physical resolution link references are kept in the inherited property table, each under its
 * property name. Visitors reach it in two ways: a diff-model visitor receives this diff object,
 * while an ODX element visitor receives one of the two compared elements, picked by the result.
 */
using odx = Vector.ODXToolset.ODX220Model;
using dif = Vector.DiffModel220;

namespace Vector.DiffModel220
{
    public class GroupMemberDiff : OdxElementDiff, IDiffElement
    {
        public BaseVariantLinkDiff BaseVariantRef
        {
            get
            {
                // Yields null when the property table is missing, when no entry was stored under
                // this key, or when the stored entry is not a base variant link diff.
                IDiffElement elem = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("BaseVariantRef", out elem);
                }
                return elem as BaseVariantLinkDiff;
            }
            set
            {
                // Writes under the same key string the getter reads, so the two strings must stay
                // identical or the value cannot be read back.
                this.mProperties["BaseVariantRef"] = value;
            }
        }

        public LogicalLinkLinkDiff FunctResolutionLinkRef
        {
            get
            {
                IDiffElement elem = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("FunctResolutionLinkRef", out elem);
                }
                return elem as LogicalLinkLinkDiff;
            }
            set
            {
                this.mProperties["FunctResolutionLinkRef"] = value;
            }
        }

        public LogicalLinkLinkDiff PhysResolutionLinkRef
        {
            get
            {
                IDiffElement elem = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("PhysResolutionLinkRef", out elem);
                }
                return elem as LogicalLinkLinkDiff;
            }
            set
            {
                this.mProperties["PhysResolutionLinkRef"] = value;
            }
        }

        public odx.VGroupMember Left
        {
            get { return this.mLeft as odx.VGroupMember; }
            set { this.mLeft = value as odx.VGroupMember; }
        }

        public odx.VGroupMember Right
        {
            get { return this.mRight as odx.VGroupMember; }
            set { this.mRight = value as odx.VGroupMember; }
        }

        public GroupMemberDiff(odx.VGroupMember left, odx.VGroupMember right, DiffResult result)
            : base(left, right, result)
        {

        }

        public GroupMemberDiff(odx.VGroupMember left, odx.VGroupMember right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private GroupMemberDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitGroupMember(this);
        }

        /// <summary>
        /// An Added result visits Right, and every other result, Unknown included, visits Left.
        /// </summary>
        public override void Accept(odx.VOdxElementVisitor visitor)
        {
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitGroupMember(this.Right);
                return;
            }
            visitor.VisitGroupMember(this.Left);
        }

    }

}
