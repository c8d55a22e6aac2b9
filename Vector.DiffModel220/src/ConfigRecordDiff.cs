/*
 * Describes how two VConfigRecord elements differ and groups the comparisons of the record's
 * parts. Its children cover the config item collection, the config ID item and data ID item, the
 * connector and data record collections, the config ID value, audience, a default data record
 * reference and SDGs. All of them are stored in the inherited mProperties map keyed by property
 * name. A builder fills them through the setters, and readers get null for any child that was not
 * recorded. Accept dispatches either to a diff-model visitor with this object or to an element
 * visitor with one side.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ConfigRecordDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Each property is a thin accessor over one map entry and computes nothing itself. A null
        /// result means nothing of the expected type was stored for that key.
        /// </summary>
        public ConfigItemCollectionDiff ConfigItemCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ConfigItemCollection", out diffElement);
                }
                return diffElement as ConfigItemCollectionDiff;
            }
            set
            {
                mProperties["ConfigItemCollection"] = value;
            }
        }
        
        /// <summary>
        /// Typed as ConfigIdItemDiff, a concrete subclass of ConfigItemDiff, so a stored
        /// ConfigItemDiff of any other subclass reads back as null.
        /// </summary>
        public ConfigIdItemDiff ConfigIdItem
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ConfigIdItem", out diffElement);
                }
                return diffElement as ConfigIdItemDiff;
            }
            set
            {
                mProperties["ConfigIdItem"] = value;
            }
        }
        
        public DiagCommDataConnectorCollectionDiff DiagCommDataConnectorCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DiagCommDataConnectorCollection", out diffElement);
                }
                return diffElement as DiagCommDataConnectorCollectionDiff;
            }
            set
            {
                mProperties["DiagCommDataConnectorCollection"] = value;
            }
        }
        
        /// <summary>
        /// This is an IdentValueDiff, not a primitive diff, so the getter returns null if a
        /// PrimitiveTypeDiff was put under this key.
        /// </summary>
        public IdentValueDiff ConfigId
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ConfigId", out diffElement);
                }
                return diffElement as IdentValueDiff;
            }
            set
            {
                mProperties["ConfigId"] = value;
            }
        }
        
        public DataRecordCollectionDiff DataRecordCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DataRecordCollection", out diffElement);
                }
                return diffElement as DataRecordCollectionDiff;
            }
            set
            {
                mProperties["DataRecordCollection"] = value;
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
        
        public DataIdItemDiff DataIdItem
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DataIdItem", out diffElement);
                }
                return diffElement as DataIdItemDiff;
            }
            set
            {
                mProperties["DataIdItem"] = value;
            }
        }
        
        /// <summary>
        /// The key and property name end in Snref while the stored type is DataRecordLinkDiff. The
        /// getter and setter use the same key.
        /// </summary>
        public DataRecordLinkDiff DefaultDataRecordSnref
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DefaultDataRecordSnref", out diffElement);
                }
                return diffElement as DataRecordLinkDiff;
            }
            set
            {
                mProperties["DefaultDataRecordSnref"] = value;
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
        
        /// <summary>
        /// Yields null whenever mLeft is null or is not a VConfigRecord.
        /// </summary>
        public VConfigRecord Left
        {
            get
            {
                return mLeft as VConfigRecord;
            }
            set
            {
                mLeft = value;
            }
        }
        
        public VConfigRecord Right
        {
            get
            {
                return mRight as VConfigRecord;
            }
            set
            {
                mRight = value;
            }
        }
        
        /// <summary>
        /// Passes both sides and the result on to the base; this constructor adds no state of its
        /// own.
        /// </summary>
        public ConfigRecordDiff(VConfigRecord left, VConfigRecord right, DiffResult result) : base(left, right, result)
        {
        }
        
        public ConfigRecordDiff(VConfigRecord left, VConfigRecord right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        private ConfigRecordDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Double dispatch: the visitor's VisitConfigRecord overload for diffs receives this whole
        /// diff, children included.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitConfigRecord(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added records have only a right side, so the element visitor gets Right. For every
            // other result it gets Left, which is null if the diff was built without one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitConfigRecord(Right);
            }
            else
            {
                visitor.VisitConfigRecord(Left);
            }
        }
    }
}
