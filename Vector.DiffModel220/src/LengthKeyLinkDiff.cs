/*
 * Records how two VLengthKeyLink elements differ. The diff of the link itself and the diff of the
 * referenced LengthKey are each kept under their own key in the inherited mProperties table. Left
 * and Right narrow the base sides to the link type, and Accept forwards either the diff or the
 * model element to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class LengthKeyLinkDiff: OdxElementDiff
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("Link", out result);
                // A null table, an absent "Link" entry or an entry that is not an ILinkDiff all
                // give null.
                return result as ILinkDiff;
            }
            set { mProperties["Link"] = value; }
        }

        public LengthKeyDiff LengthKey
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("LengthKey", out result);
                return result as LengthKeyDiff;
            }
            set { mProperties["LengthKey"] = value; }
        }

        public VLengthKeyLink Left
        {
            get { return mLeft as VLengthKeyLink; }
            set { mLeft = value; }
        }

        public VLengthKeyLink Right
        {
            get { return mRight as VLengthKeyLink; }
            set { mRight = value; }
        }

        public LengthKeyLinkDiff(VLengthKeyLink left, VLengthKeyLink right, DiffResult result) : base(left, right, result) { }
        public LengthKeyLinkDiff(VLengthKeyLink left, VLengthKeyLink right) : this(left, right, DiffResult.Unknown) { }
        private LengthKeyLinkDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLengthKeyLink(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited only for an added link, and Left is visited for every other result.
            if (Result == DiffResult.Added)
            {
                visitor.VisitLengthKeyLink(Right);
            }
            else
            {
                visitor.VisitLengthKeyLink(Left);
            }
        }
    }
}
