/*
 * Holds the comparison of two hierarchy-element-link ODX elements along with its result. The child
 * diffs for the link itself and for the linked hierarchy element are kept in the inherited
 * property table, keyed by property name. A diff-model visitor is handed this diff, while an ODX
 * element visitor is handed the right element for an Added result and the left one otherwise.
 */
using odx = Vector.ODXToolset.ODX220Model;
using dif = Vector.DiffModel220;

namespace Vector.DiffModel220
{
    public class HierarchyElementLinkDiff : OdxElementDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get
            {
                // The variable stays null, and null is returned, if the table is absent, the key
                // was never set, or the stored entry does not implement the link diff interface.
                IDiffElement elem = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Link", out elem);
                }
                return elem as ILinkDiff;
            }
            set
            {
                this.mProperties["Link"] = value;
            }
        }

        public HierarchyElementDiff HierarchyElement
        {
            get
            {
                IDiffElement elem = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("HierarchyElement", out elem);
                }
                return elem as HierarchyElementDiff;
            }
            set
            {
                this.mProperties["HierarchyElement"] = value;
            }
        }
        public odx.VHierarchyElementLink Left
        {
            get { return this.mLeft as odx.VHierarchyElementLink; }
            set { this.mLeft = value as odx.VHierarchyElementLink; }
        }

        public odx.VHierarchyElementLink Right
        {
            get { return this.mRight as odx.VHierarchyElementLink; }
            set { this.mRight = value as odx.VHierarchyElementLink; }
        }

        public HierarchyElementLinkDiff(odx.VHierarchyElementLink left, odx.VHierarchyElementLink right, DiffResult result)
            : base(left, right, result)
        {

        }

        /// <summary>
        /// Leaves the result as Unknown, which the ODX visitor overload treats like any non-Added
        /// case, so Left is visited.
        /// </summary>
        public HierarchyElementLinkDiff(odx.VHierarchyElementLink left, odx.VHierarchyElementLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private HierarchyElementLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitHierarchyElementLink(this);
        }

        public override void Accept(odx.VOdxElementVisitor visitor)
        {
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitHierarchyElementLink(this.Right);
                return;
            }
            visitor.VisitHierarchyElementLink(this.Left);
        }
    }

}
