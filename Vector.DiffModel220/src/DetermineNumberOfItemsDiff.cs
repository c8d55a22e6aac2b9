/*
 * Holds the comparison of two VDetermineNumberOfItems elements, a left one and a right one, and
 * exposes the per-property diffs that the base class keeps in its mProperties map. Each typed
 * property reads or writes one named entry of that map, so whatever code fills the map decides
 * which properties come back non-null. The two Accept overloads send either this diff or one of
 * the compared elements to a visitor.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class DetermineNumberOfItemsDiff : OdxElementDiff, IDiffElement
    {
        #region Properties
        public PrimitiveTypeDiff<UInt32> BytePosition
        {
            get
            {
                // Returns null when the map is absent, when the key is missing, or when the stored
                // entry is not a PrimitiveTypeDiff<UInt32>, so callers must check for null.
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BytePosition", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<UInt32>)
                {
                    return (PrimitiveTypeDiff<UInt32>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                // Writes the entry directly; storing null leaves a null entry, which the getter
                // then reports as null.
                mProperties["BytePosition"] = value;
            }
        }

        public PrimitiveTypeDiff<UInt32> BitPosition
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BitPosition", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<UInt32>)
                {
                    return (PrimitiveTypeDiff<UInt32>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["BitPosition"] = value;
            }
        }

        public DataObjectPropLinkDiff DataObjectPropRef
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DataObjectPropRef", out lPropertyTemp);
                }
                if (lPropertyTemp is DataObjectPropLinkDiff)
                {
                    return (DataObjectPropLinkDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["DataObjectPropRef"] = value;
            }
        }
        #endregion
        #region Database Accessor
        public new VDetermineNumberOfItems Left
        {
            // The as cast yields null when the stored left element is not a
            // VDetermineNumberOfItems.
            get { return mLeft as VDetermineNumberOfItems; }
            set { mLeft = value; }
        }

        public new VDetermineNumberOfItems Right
        {
            get { return mRight as VDetermineNumberOfItems; }
        set { mRight = value; }
    }
        #endregion
        #region Constructors

        public DetermineNumberOfItemsDiff (VDetermineNumberOfItems left, VDetermineNumberOfItems right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Defaults the result to DiffResult.Unknown.
        /// </summary>
        public DetermineNumberOfItemsDiff (VDetermineNumberOfItems left, VDetermineNumberOfItems right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Builds a diff with both sides null and an Unknown result.
        /// </summary>
        private DetermineNumberOfItemsDiff ()
            : this(null, null, DiffResult.Unknown)
        {
        }
        #endregion
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDetermineNumberOfItems(this);
        }
    
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added diff hands the right element to the visitor; every other result, Unknown
            // included, hands over the left one.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDetermineNumberOfItems(this.Right);
            }
            else
            {
                visitor.VisitDetermineNumberOfItems(this.Left);
            }
        }
    }
}
