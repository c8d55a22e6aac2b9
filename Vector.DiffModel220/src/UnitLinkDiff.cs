/*
 * Compares two VUnitLink references and keeps two child diffs in the base's mProperties store: the
 * link's own diff under "Link" and the diff of the referenced unit under "Unit". A diff-model
 * visitor receives this object; an element visitor receives the left or right VUnitLink, chosen by
 * the result.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Differences between two unit references (UNIT-REF).
    /// </summary>
    public class UnitLinkDiff : OdxElementDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement diff = null;
                // The guard lets the getter return null rather than throw when no property store
                // exists; a value that is not an ILinkDiff is also turned into null by the as
                // cast.
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out diff);
                }
                return diff as ILinkDiff;
            }
            // Writes under the same "Link" key that the getter reads, so the two stay paired;
            // unlike the getter, it relies on mProperties being present.
            set { mProperties["Link"] = value; }
        }

        public UnitDiff Unit
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Unit", out diff);
                }
                return diff as UnitDiff;
            }
            set { mProperties["Unit"] = value; }
        }

        public new VUnitLink Left
        {
            get { return mLeft as VUnitLink; }
            set { mLeft = value; }
        }

        public new VUnitLink Right
        {
            get { return mRight as VUnitLink; }
            set { mRight = value; }
        }

        public UnitLinkDiff(VUnitLink left, VUnitLink right, DiffResult result)
            : base(left, right, result)
        { }

        public UnitLinkDiff(VUnitLink left, VUnitLink right)
            : this(left, right, DiffResult.Unknown)
        { }

        private UnitLinkDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitUnitLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitUnitLink(Right);
            }
            else
            {
                visitor.VisitUnitLink(Left);
            }
        }
    }
}
