/*
 * Holds the comparison of two ident-desc ODX elements and its result. Three child diffs, for the
 * diag-comm short-name reference, the ident-if short-name reference and the out-param-if link,
 * live in the inherited property table, each under its own property name. They are read back with
 * a type check, so a mismatched entry comes back as null. Visitors can walk either the diff itself
 * or one of the compared elements.
 */
using odx = Vector.ODXToolset.ODX220Model;
using dif = Vector.DiffModel220;

namespace Vector.DiffModel220
{
    public class IdentDescDiff : OdxElementDiff, IDiffElement
    {
        public DiagCommLinkDiff DiagCommSnref
        {
            get
            {
                IDiffElement elem = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("DiagCommSnref", out elem);
                }
                return elem as DiagCommLinkDiff;
            }
            set
            {
                this.mProperties["DiagCommSnref"] = value;
            }
        }


        public IdentIfLinkDiff IdentIfSnref
        {
            get
            {
                IDiffElement elem = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("IdentIfSnref", out elem);
                }
                return elem as IdentIfLinkDiff;
            }
            set
            {
                this.mProperties["IdentIfSnref"] = value;
            }
        }

        public OutParamIfLinkDiff OutParamIfLink
        {
            get
            {
                IDiffElement elem = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("OutParamIfLink", out elem);
                }
                return elem as OutParamIfLinkDiff;
            }
            set
            {
                this.mProperties["OutParamIfLink"] = value;
            }
        }

        /// <summary>
        /// Reads the inherited left field through a type check, so it returns null if that field
        /// holds no ident-desc element; the right side works the same way.
        /// </summary>
        public odx.VIdentDesc Left
        {
            get { return this.mLeft as odx.VIdentDesc; }
            set { this.mLeft = value as odx.VIdentDesc; }
        }

        public odx.VIdentDesc Right
        {
            get { return this.mRight as odx.VIdentDesc; }
            set { this.mRight = value as odx.VIdentDesc; }
        }

        public IdentDescDiff(odx.VIdentDesc left, odx.VIdentDesc right, DiffResult result)
            : base(left, right, result)
        {

        }

        public IdentDescDiff(odx.VIdentDesc left, odx.VIdentDesc right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Builds an empty diff with no left or right element and an Unknown result.
        /// </summary>
        private IdentDescDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitIdentDesc(this);
        }

        public override void Accept(odx.VOdxElementVisitor visitor)
        {
            // Example: a result of Unknown, as set by the two-argument constructor, fails this
            // test and falls through to visit Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitIdentDesc(this.Right);
                return;
            }
            visitor.VisitIdentDesc(this.Left);
        }

    }

}
