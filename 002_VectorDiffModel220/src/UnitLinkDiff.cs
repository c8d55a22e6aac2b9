using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Differences between two unit references (UNIT-REF).
    /// </summary>
    public class UnitLinkDiff : OdxElementDiff, IDiffElement
    {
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
    }
}
