/*
 * Abstract base for diffs of two VDiagCodedType elements, holding the encoding, data type and
 * byte-order diffs that its subclasses share. The nested VDataType and VEncoding enums are aliased
 * at the top so the generic property types stay short. Each property is one keyed entry in the
 * inherited mProperties map. The class defines no Accept, so routing to a visitor is left to the
 * derived types.
 */
using Vector.ODXToolset.ODX220Model;
using VDataType = Vector.ODXToolset.ODX220Model.VDiagCodedType.VDataType;
using VEncoding = Vector.ODXToolset.ODX220Model.VDiagCodedType.VEncoding;

namespace Vector.DiffModel220
{
    public abstract class DiagCodedTypeDiff : OdxElementDiff, IDiffElement
    {
        #region Properties
        public PrimitiveTypeDiff<VEncoding> BaseTypeEncoding
        {
            get
            {
                // Returns null if the map is missing, if the BaseTypeEncoding key is absent, or if
                // its value is not a PrimitiveTypeDiff<VEncoding>.
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BaseTypeEncoding", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<VEncoding>)
                {
                    return (PrimitiveTypeDiff<VEncoding>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["BaseTypeEncoding"] = value;
            }
        }

        public PrimitiveTypeDiff<VDataType> BaseDataType
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BaseDataType", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<VDataType>)
                {
                    return (PrimitiveTypeDiff<VDataType>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["BaseDataType"] = value;
            }
        }

        public PrimitiveTypeDiff<bool> IsHighlowByteOrder
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsHighlowByteOrder", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<bool>)
                {
                    return (PrimitiveTypeDiff<bool>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                // Storing a value replaces any earlier entry for this key.
                mProperties["IsHighlowByteOrder"] = value;
            }
        }
        #endregion
        #region Database Accessor
        public new VDiagCodedType Left
        {
            // Returns null when the stored left element is not a VDiagCodedType, as the as cast
            // dictates.
            get { return mLeft as VDiagCodedType; }
            set { mLeft = value; }
        }

        public new VDiagCodedType Right
        {
            get { return mRight as VDiagCodedType; }
            set { mRight = value; }
        }
        #endregion
        #region Constructors

        public DiagCodedTypeDiff (VDiagCodedType left, VDiagCodedType right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Chains to the three-argument form with DiffResult.Unknown.
        /// </summary>
        public DiagCodedTypeDiff (VDiagCodedType left, VDiagCodedType right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Being private, it cannot be called from outside the class; it passes null for both
        /// elements.
        /// </summary>
        private DiagCodedTypeDiff ()
            : this(null, null, DiffResult.Unknown)
        {
        }
        #endregion
    }
}
