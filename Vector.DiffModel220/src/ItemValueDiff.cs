/*
 * Holds the differences between two VItemValue elements. Each compared part is a separate diff
 * element in the inherited mProperties table under its own key. These parts are the constant
 * value, the meaning, the key, the rule, the description, the SDG collection and the audience.
 * Text parts use TextDiff and plain values use PrimitiveTypeDiff<string>. Left and Right narrow
 * the stored sides to VItemValue, and the Accept overloads send either this diff or the model
 * element to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ItemValueDiff : OdxElementDiff
    {
        public PrimitiveTypeDiff<string> PhysConstantValue
        {
            get
            {
                IDiffElement result = null;
                // Null comes back when the table is null, when "PhysConstantValue" was never set,
                // or when the stored entry is of another diff type.
                mProperties?.TryGetValue("PhysConstantValue", out result);
                return result as PrimitiveTypeDiff<string>;
            }
            // Assigning again with the same key overwrites the earlier diff for this part.
            set { mProperties["PhysConstantValue"] = value; }
        }

        public TextDiff Meaning
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("Meaning", out result);
                return result as TextDiff;
            }
            set { mProperties["Meaning"] = value; }
        }

        public PrimitiveTypeDiff<string> Key
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("Key", out result);
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Key"] = value; }
        }

        public PrimitiveTypeDiff<string> Rule
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("Rule", out result);
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Rule"] = value; }
        }

        public TextDiff Description
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("Description", out result);
                return result as TextDiff;
            }
            set { mProperties["Description"] = value; }
        }

        public SdgCollectionDiff SdgCollection
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("SdgCollection", out result);
                return result as SdgCollectionDiff;
            }
            set { mProperties["SdgCollection"] = value; }
        }

        public AudienceDiff Audience
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("Audience", out result);
                return result as AudienceDiff;
            }
            set { mProperties["Audience"] = value; }
        }

        public VItemValue Left
        {
            // If mLeft holds something other than a VItemValue, the as cast makes this null.
            get { return mLeft as VItemValue; }
            set { mLeft = value; }
        }

        public VItemValue Right
        {
            get { return mRight as VItemValue; }
            set { mRight = value; }
        }

        public ItemValueDiff(VItemValue left, VItemValue right, DiffResult result) : base(left, right, result) { }
        /// <summary>
        /// Defaults the result to DiffResult.Unknown.
        /// </summary>
        public ItemValueDiff(VItemValue left, VItemValue right) : this(left, right, DiffResult.Unknown) { }
        private ItemValueDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitItemValue(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an added item is visited through Right, and all other results use Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitItemValue(Right);
            }
            else
            {
                visitor.VisitItemValue(Left);
            }
        }
    }
}
