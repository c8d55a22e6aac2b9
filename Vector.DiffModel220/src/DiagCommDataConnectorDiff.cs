/*
 * Compares two VDiagCommDataConnector elements and keeps the diffs of their uncompressed size,
 * source start address and read and write connector parts as named entries in the inherited
 * mProperties map. Getters look up their key and return the entry only if it has the expected diff
 * type, otherwise null; setters overwrite the entry. A visitor receives either this diff through
 * VisitDiagCommDataConnector or, through the element visitor, the right or left compared element,
 * depending on whether the result is Added.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class DiagCommDataConnectorDiff : OdxElementDiff, IDiffElement
    {
        #region Properties
        public PrimitiveTypeDiff<UInt32> UncompressedSize
        {
            get
            {
                // Null is returned for a missing map, a missing UncompressedSize key, or an entry
                // of another type.
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("UncompressedSize", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<UInt32>)
                {
                    return (PrimitiveTypeDiff<UInt32>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["UncompressedSize"] = value;
            }
        }

        /// <summary>
        /// The start address is compared as a byte stream, not as a number.
        /// </summary>
        public ByteStreamDiff SourceStartAddress
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SourceStartAddress", out lPropertyTemp);
                }
                if (lPropertyTemp is ByteStreamDiff)
                {
                    return (ByteStreamDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["SourceStartAddress"] = value;
            }
        }

        /// <summary>
        /// Nested connector diffs are stored as whole diff objects under their own keys, so a tree
        /// of diffs hangs off this one.
        /// </summary>
        public ReadDiagCommConnectorDiff ReadDiagCommConnector
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ReadDiagCommConnector", out lPropertyTemp);
                }
                if (lPropertyTemp is ReadDiagCommConnectorDiff)
                {
                    return (ReadDiagCommConnectorDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                // Overwrites any earlier ReadDiagCommConnector entry; the only type check is the
                // setter's parameter type.
                mProperties["ReadDiagCommConnector"] = value;
            }
        }

        public WriteDiagCommConnectorDiff WriteDiagCommConnector
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("WriteDiagCommConnector", out lPropertyTemp);
                }
                if (lPropertyTemp is WriteDiagCommConnectorDiff)
                {
                    return (WriteDiagCommConnectorDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["WriteDiagCommConnector"] = value;
            }
        }
        #endregion
        #region Database Accessor
        public new VDiagCommDataConnector Left
        {
            // Yields null whenever the stored left side is not a VDiagCommDataConnector.
            get { return mLeft as VDiagCommDataConnector; }
            set { mLeft = value; }
        }

        public new VDiagCommDataConnector Right
        {
            get { return mRight as VDiagCommDataConnector; }
            set { mRight = value; }
        }
        #endregion
        #region Constructors

        public DiagCommDataConnectorDiff (VDiagCommDataConnector left, VDiagCommDataConnector right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Uses DiffResult.Unknown as the result.
        /// </summary>
        public DiagCommDataConnectorDiff (VDiagCommDataConnector left, VDiagCommDataConnector right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private DiagCommDataConnectorDiff ()
            : this(null, null, DiffResult.Unknown)
        {
        }
        #endregion
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Hands the diff itself, not either compared element, to the diff-model visitor.
            visitor.VisitDiagCommDataConnector(this);
        }
    
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result selects the right element; all other results fall back to the
            // left one.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagCommDataConnector(this.Right);
            }
            else
            {
                visitor.VisitDiagCommDataConnector(this.Left);
            }
        }
    }
}
