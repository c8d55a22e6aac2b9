/*
 * Holds the comparison of two info-component-link ODX elements and its result. The child diffs for
 * the link and for the linked info component are kept in the inherited property table by property
 * name. Getters return null when the table is absent, the key is unset or the entry has another
 * type. A diff-model visitor receives this diff, and an ODX element visitor receives one compared
 * element.
 */
using odx = Vector.ODXToolset.ODX220Model;
using dif = Vector.DiffModel220;

namespace Vector.DiffModel220
{
    public class InfoComponentLinkDiff : OdxElementDiff, IDiffElement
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


        public InfoComponentDiff InfoComponent
        {
            get
            {
                IDiffElement elem = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("InfoComponent", out elem);
                }
                return elem as InfoComponentDiff;
            }
            set
            {
                // Stored under the same key string the getter reads.
                this.mProperties["InfoComponent"] = value;
            }
        }


        public odx.VInfoComponentLink Left
        {
            get { return this.mLeft as odx.VInfoComponentLink; }
            set { this.mLeft = value as odx.VInfoComponentLink; }
        }

        public odx.VInfoComponentLink Right
        {
            get { return this.mRight as odx.VInfoComponentLink; }
            set { this.mRight = value as odx.VInfoComponentLink; }
        }

        public InfoComponentLinkDiff(odx.VInfoComponentLink left, odx.VInfoComponentLink right, DiffResult result)
            : base(left, right, result)
        {

        }

        /// <summary>
        /// Defaults the result to Unknown by chaining to the three-argument constructor.
        /// </summary>
        public InfoComponentLinkDiff(odx.VInfoComponentLink left, odx.VInfoComponentLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private InfoComponentLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInfoComponentLink(this);
        }

        public override void Accept(odx.VOdxElementVisitor visitor)
        {
            // Only Added selects Right; Unknown and any other result select Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitInfoComponentLink(this.Right);
                return;
            }
            visitor.VisitInfoComponentLink(this.Left);
        }
    }

}
