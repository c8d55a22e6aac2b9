/*
 * Compares two VLengthKey elements, storing the data object property link diff and the Id diff in
 * the inherited mProperties table by key. Left and Right narrow the base sides to VLengthKey. One
 * Accept overload visits this diff and the other visits the model element on the side picked by
 * Result.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class LengthKeyDiff : PositionableParamDiff
    {
        public DataObjectPropLinkDiff DataObjectPropLink
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("DataObjectPropLink", out result);
                return result as DataObjectPropLinkDiff;
            }
            set { mProperties["DataObjectPropLink"] = value; }
        }

        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement result = null;
                // Null comes back if the table is null, if "Id" is absent, or if the entry is not
                // a string diff.
                mProperties?.TryGetValue("Id", out result);
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Id"] = value; }
        }

        public VLengthKey Left
        {
            get { return mLeft as VLengthKey; }
            set { mLeft = value; }
        }

        public VLengthKey Right
        {
            get { return mRight as VLengthKey; }
            set { mRight = value; }
        }

        public LengthKeyDiff(VLengthKey left, VLengthKey right, DiffResult result) : base(left, right, result) { }
        public LengthKeyDiff(VLengthKey left, VLengthKey right) : this(left, right, DiffResult.Unknown) { }
        private LengthKeyDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLengthKey(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added length key is visited through Right, and any other result is visited
            // through Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitLengthKey(Right);
            }
            else
            {
                visitor.VisitLengthKey(Left);
            }
        }
    }
}
