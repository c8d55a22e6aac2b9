/*
 * Holds the comparison of two ident-if-link ODX elements and its result. Child diffs for the link
 * and for its ident-if target are stored in the inherited property table by property name. A
 * diff-model visitor gets this diff, while an ODX element visitor gets the right element when the
 * result is Added and the left element in every other case.
 */
using odx = Vector.ODXToolset.ODX220Model;
using dif = Vector.DiffModel220;

namespace Vector.DiffModel220
{
    public class IdentIfLinkDiff : OdxElementDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get
            {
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

        public IIdentIfDiff Identif
        {
            get
            {
                IDiffElement elem = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Identif", out elem);
                }
                // The target is typed by interface, so any stored diff implementing it is returned
                // and any other entry yields null.
                return elem as IIdentIfDiff;
            }
            set
            {
                // Assignment goes through the indexer under the same key the getter reads.
                this.mProperties["Identif"] = value;
            }
        }

        public odx.VIdentIfLink Left
        {
            get { return this.mLeft as odx.VIdentIfLink; }
            set { this.mLeft = value as odx.VIdentIfLink; }
        }

        public odx.VIdentIfLink Right
        {
            get { return this.mRight as odx.VIdentIfLink; }
            set { this.mRight = value as odx.VIdentIfLink; }
        }

        /// <summary>
        /// Passes both sides and the result unchanged to the base constructor.
        /// </summary>
        public IdentIfLinkDiff(odx.VIdentIfLink left, odx.VIdentIfLink right, DiffResult result)
            : base(left, right, result)
        {

        }

        public IdentIfLinkDiff(odx.VIdentIfLink left, odx.VIdentIfLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private IdentIfLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitIdentIfLink(this);
        }

        public override void Accept(odx.VOdxElementVisitor visitor)
        {
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitIdentIfLink(this.Right);
                return;
            }
            visitor.VisitIdentIfLink(this.Left);
        }
    }

}
