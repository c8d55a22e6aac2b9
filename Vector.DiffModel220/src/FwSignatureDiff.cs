/*
 * Pairs a left and a right VFwSignature with a DiffResult and keeps child comparisons for
 * BaseMember and Type in the inherited mProperties map. Its layout matches the checksum diff
 * member for member; only the element type and the visitor methods it calls differ. Getters cast
 * the stored entry and yield null when it is absent or of another type.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class FwSignatureDiff : OdxElementDiff, IDiffElement
    {
        public PrimitiveTypeDiff<string> BaseMember
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("BaseMember", out element);
                // Null when the map is missing, the key is absent, or the entry is not a string
                // PrimitiveTypeDiff.
                return element as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["BaseMember"] = value;
            }
        }

        public PrimitiveTypeDiff<VSessionSubElemType> Type
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("Type", out element);
                return element as PrimitiveTypeDiff<VSessionSubElemType>;
            }
            set
            {
                // Setting replaces the "Type" entry, and the getter above reads back the same key.
                mProperties["Type"] = value;
            }
        }

        public VFwSignature Left
        {
            get
            {
                // Null when mLeft holds no VFwSignature.
                return mLeft as VFwSignature;
            }
            set
            {
                mLeft = value;
            }
        }

        public VFwSignature Right
        {
            get
            {
                return mRight as VFwSignature;
            }
            set
            {
                mRight = value;
            }
        }

        public FwSignatureDiff(VFwSignature left, VFwSignature right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FwSignatureDiff(VFwSignature left, VFwSignature right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Leaves both sides null and the result Unknown.
        /// </summary>
        private FwSignatureDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            visitor.VisitFwSignature(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Chooses Right for Added and Left otherwise, then hands that element to the model
            // visitor.
            if(this.Result == DiffResult.Added)
                visitor.VisitFwSignature(this.Right);
            else
                visitor.VisitFwSignature(this.Left);
        }
    }
}
