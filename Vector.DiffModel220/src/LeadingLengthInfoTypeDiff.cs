/*
 * Compares a VLeadingLengthInfoType on the left with any VDiagCodedType on the right, and keeps
 * the BitLength diff in the inherited mProperties table. Only Left is narrowed in this class.
 * Accept narrows the right side itself when it has to visit it.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class LeadingLengthInfoTypeDiff : DiagCodedTypeDiff
    {
        public PrimitiveTypeDiff<uint> BitLength
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("BitLength", out result);
                return result as PrimitiveTypeDiff<uint>;
            }
            set { mProperties["BitLength"] = value; }
        }

        public VLeadingLengthInfoType Left
        {
            get { return mLeft as VLeadingLengthInfoType; }
            set { mLeft = value; }
        }

        /// <summary>
        /// The right side may be any diag coded type, so a change of coded type can still be
        /// recorded here.
        /// </summary>
        public LeadingLengthInfoTypeDiff(VLeadingLengthInfoType left, VDiagCodedType right, DiffResult result) : base(left, right, result) { }
        public LeadingLengthInfoTypeDiff(VLeadingLengthInfoType left, VDiagCodedType right) : this(left, right, DiffResult.Unknown) { }
        private LeadingLengthInfoTypeDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLeadingLengthInfoType(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                // If the right element is not a leading-length type, the as cast hands the visitor
                // null.
                visitor.VisitLeadingLengthInfoType(Right as VLeadingLengthInfoType);
            }
            else
            {
                visitor.VisitLeadingLengthInfoType(Left);
            }
        }
    }
}
