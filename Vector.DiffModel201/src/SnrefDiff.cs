/*
 * Compares two snrefs and, through ILinkDiff, reports itself as the snref kind of link diff, so
 * callers can branch without casting. Both sides sit in the base fields, typed here as VSnref.
 * Accept hands a visitor either this diff or one side, and the result chooses the side.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for snref
    /// </summary>
    public class SnrefDiff : OdxElementDiff, ILinkDiff, IDiffElement
    {
        public new VSnref Left
        {
            get { return mLeft as VSnref; }
            set { mLeft = value; }
        }

        public new VSnref Right
        {
            get { return mRight as VSnref; }
            set { mRight = value; }
        }

        public SnrefDiff(VSnref left, VSnref right, DiffResult result)
            : base(left, right, result)
        {
        }

        public SnrefDiff(VSnref left, VSnref right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private SnrefDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSnref(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitSnref(Right);
            }
            else
            {
                visitor.VisitSnref(Left);
            }
        }

        /// <summary>
        /// These answers are fixed: the diff is not an odxlink, so GetAsOdxlink gives null, while
        /// IsSnref is true and GetAsSnref returns this same object.
        /// </summary>
        public bool IsOdxlink()
        {
            return false;
        }

        public OdxlinkDiff GetAsOdxlink()
        {
            return null;
        }

        public bool IsSnref()
        {
            return true;
        }

        public SnrefDiff GetAsSnref()
        {
            return this;
        }
    }
}
