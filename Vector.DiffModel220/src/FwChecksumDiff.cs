/*
 * Holds the diff between two VFwChecksum elements. Typed Left and Right views sit over the
 * inherited mLeft and mRight fields. Two child diffs live in the mProperties map by name:
 * BaseMember as a string comparison and Type as a VSessionSubElemType comparison. Unlike the
 * qualified diffs, it derives directly from OdxElementDiff.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class FwChecksumDiff : OdxElementDiff, IDiffElement
    {
        public PrimitiveTypeDiff<string> BaseMember
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("BaseMember", out element);
                // Returns null when mProperties is null, lacks the key, or holds an entry that is
                // not a string PrimitiveTypeDiff.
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
                // The cast must name the same VSessionSubElemType argument the setter stores; a
                // PrimitiveTypeDiff with any other type argument reads as null.
                return element as PrimitiveTypeDiff<VSessionSubElemType>;
            }
            set
            {
                mProperties["Type"] = value;
            }
        }

        public VFwChecksum Left
        {
            get
            {
                // Returns null whenever mLeft holds something other than a VFwChecksum.
                return mLeft as VFwChecksum;
            }
            set
            {
                mLeft = value;
            }
        }

        public VFwChecksum Right
        {
            get
            {
                return mRight as VFwChecksum;
            }
            set
            {
                mRight = value;
            }
        }

        public FwChecksumDiff(VFwChecksum left, VFwChecksum right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FwChecksumDiff(VFwChecksum left, VFwChecksum right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Builds an empty diff with null sides and an Unknown result.
        /// </summary>
        private FwChecksumDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            visitor.VisitFwChecksum(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited only for Added results; all other results pass Left to
            // VisitFwChecksum.
            if(this.Result == DiffResult.Added)
                visitor.VisitFwChecksum(this.Right);
            else
                visitor.VisitFwChecksum(this.Left);
        }
    }
}
