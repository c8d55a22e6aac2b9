/*
 * Records the comparison of two VDatablock elements. Its children cover the logical block index as
 * a byte stream, a reference to flash data, and the filter, segment, own-ident and security
 * collections. They also cover a target address offset, audience, SDGs and the Id, Oid and Type
 * strings. Each child sits in the inherited mProperties map under a key that matches its property
 * name, and getters fall back to null when the map is null, the key is absent or the entry has
 * another type. Left and Right cast the shared base fields, and the Accept pair routes visitors
 * either to this diff or to one of the compared datablocks.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class DatablockDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Compared as a ByteStreamDiff rather than a primitive diff, so a PrimitiveTypeDiff stored
        /// under this key reads back as null.
        /// </summary>
        public ByteStreamDiff LogicalBlockIndex
        {
            get
            {
                // The null start value covers the case of a null map, where TryGetValue is never
                // called.
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("LogicalBlockIndex", out diffElement);
                }
                return diffElement as ByteStreamDiff;
            }
            set
            {
                // Stores under the same key the getter reads, so the next get returns this value
                // as long as its type is ByteStreamDiff.
                mProperties["LogicalBlockIndex"] = value;
            }
        }
        
        /// <summary>
        /// The property name says Ref, but the stored type is FlashdataLinkDiff, which is what the
        /// getter casts to.
        /// </summary>
        public FlashdataLinkDiff FlashdataRef
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FlashdataRef", out diffElement);
                }
                return diffElement as FlashdataLinkDiff;
            }
            set
            {
                mProperties["FlashdataRef"] = value;
            }
        }
        
        public FilterCollectionDiff FilterCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FilterCollection", out diffElement);
                }
                return diffElement as FilterCollectionDiff;
            }
            set
            {
                mProperties["FilterCollection"] = value;
            }
        }
        
        public SegmentCollectionDiff SegmentCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SegmentCollection", out diffElement);
                }
                return diffElement as SegmentCollectionDiff;
            }
            set
            {
                mProperties["SegmentCollection"] = value;
            }
        }
        
        /// <summary>
        /// TargetAddrOffset has its own diff type, so the as cast hides any entry of another diff
        /// type under this key.
        /// </summary>
        public TargetAddrOffsetDiff TargetAddrOffset
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("TargetAddrOffset", out diffElement);
                }
                return diffElement as TargetAddrOffsetDiff;
            }
            set
            {
                mProperties["TargetAddrOffset"] = value;
            }
        }
        
        /// <summary>
        /// OwnIdentCollection and SecurityCollection follow the same pattern: one map entry each,
        /// null when absent or of another type.
        /// </summary>
        public OwnIdentCollectionDiff OwnIdentCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("OwnIdentCollection", out diffElement);
                }
                return diffElement as OwnIdentCollectionDiff;
            }
            set
            {
                mProperties["OwnIdentCollection"] = value;
            }
        }
        
        public SecurityCollectionDiff SecurityCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SecurityCollection", out diffElement);
                }
                return diffElement as SecurityCollectionDiff;
            }
            set
            {
                mProperties["SecurityCollection"] = value;
            }
        }
        
        public SdgCollectionDiff SdgCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SdgCollection", out diffElement);
                }
                return diffElement as SdgCollectionDiff;
            }
            set
            {
                mProperties["SdgCollection"] = value;
            }
        }
        
        public AudienceDiff Audience
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Audience", out diffElement);
                }
                return diffElement as AudienceDiff;
            }
            set
            {
                mProperties["Audience"] = value;
            }
        }
        
        /// <summary>
        /// Id, Oid and Type are each a PrimitiveTypeDiff&lt;string&gt; under separate keys. Storing
        /// one under another's key would make it appear under the wrong property, since the cast
        /// cannot tell them apart.
        /// </summary>
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Id", out diffElement);
                }
                return diffElement as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Id"] = value;
            }
        }
        
        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out diffElement);
                }
                return diffElement as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Oid"] = value;
            }
        }
        
        public PrimitiveTypeDiff<string> Type
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Type", out diffElement);
                }
                return diffElement as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Type"] = value;
            }
        }
        
        /// <summary>
        /// Returns null when mLeft is null or is not a VDatablock.
        /// </summary>
        public VDatablock Left
        {
            get
            {
                return mLeft as VDatablock;
            }
            set
            {
                mLeft = value;
            }
        }
        
        public VDatablock Right
        {
            get
            {
                return mRight as VDatablock;
            }
            set
            {
                mRight = value;
            }
        }
        
        public DatablockDiff(VDatablock left, VDatablock right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Convenience overload; the outcome starts as Unknown.
        /// </summary>
        public DatablockDiff(VDatablock left, VDatablock right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// The private parameterless form yields a diff with both sides null and an Unknown result.
        /// </summary>
        private DatablockDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Hands this diff to the visitor's datablock method, which can then read any child
            // through the properties above.
            visitor.VisitDatablock(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            // For Added the left side is absent, so Right is visited. Any other result, Unknown
            // included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDatablock(Right);
            }
            else
            {
                visitor.VisitDatablock(Left);
            }
        }
    }
}
