/*
 * Holds the child comparisons shared by configuration item diffs: byte and bit position, data
 * object property link, SDG collection and the semantic string. Being abstract, it is created only
 * through derived classes such as ConfigIdItemDiff, which add the visitor Accept methods. Every
 * child diff lives in the inherited mProperties map under a key equal to the property name. The
 * getters return null when the map is null, lacks the key or holds another type.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public abstract class ConfigItemDiff : QualifiedDiff, IDiffElement
    {
        public PrimitiveTypeDiff<uint> BytePosition
        {
            get
            {
                // Starting from null keeps the result null when mProperties itself is null and
                // TryGetValue is never called.
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BytePosition", out diffElement);
                }
                // The cast must match the type that was stored. A PrimitiveTypeDiff with another
                // type argument, such as string, would come back as null.
                return diffElement as PrimitiveTypeDiff<uint>;
            }
            set
            {
                mProperties["BytePosition"] = value;
            }
        }
        
        public PrimitiveTypeDiff<uint> BitPosition
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BitPosition", out diffElement);
                }
                return diffElement as PrimitiveTypeDiff<uint>;
            }
            set
            {
                mProperties["BitPosition"] = value;
            }
        }
        
        public DataObjectPropLinkDiff DataObjectPropLink
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DataObjectPropLink", out diffElement);
                }
                return diffElement as DataObjectPropLinkDiff;
            }
            set
            {
                mProperties["DataObjectPropLink"] = value;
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
        
        public PrimitiveTypeDiff<string> Semantic
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Semantic", out diffElement);
                }
                return diffElement as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Semantic"] = value;
            }
        }
        
        /// <summary>
        /// Typed view of mLeft. Derived classes may hide it with a narrower type while sharing the
        /// same field.
        /// </summary>
        public VConfigItem Left
        {
            get
            {
                return mLeft as VConfigItem;
            }
            set
            {
                mLeft = value;
            }
        }
        
        public VConfigItem Right
        {
            get
            {
                return mRight as VConfigItem;
            }
            set
            {
                mRight = value;
            }
        }
        
        public ConfigItemDiff(VConfigItem left, VConfigItem right, DiffResult result) : base(left, right, result)
        {
        }
        
        /// <summary>
        /// Defaults the result to Unknown when no outcome is given.
        /// </summary>
        public ConfigItemDiff(VConfigItem left, VConfigItem right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Leaves both sides null; only code inside the class can call it.
        /// </summary>
        private ConfigItemDiff() : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
