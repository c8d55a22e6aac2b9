/*
 * Represents the comparison of two VConfigData elements, a left one and a right one, with the
 * outcome held as a DiffResult. Child comparisons live in the inherited mProperties map under
 * string keys, and each typed property reads or writes one key of that map. Left and Right give
 * typed views of the inherited mLeft and mRight fields. The two Accept overloads let a diff-model
 * visitor walk the diff itself, or let an element visitor walk one of the compared elements.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ConfigDataDiff : QualifiedDiff, IDiffElement
    {
        public ValidBaseVariantCollectionDiff ValidBaseVariantCollection
        {
            get
            {
                // Starts as null so the getter returns null when the map is missing or has no
                // entry for the key. The as cast also yields null if the entry is of another diff
                // type.
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ValidBaseVariantCollection", out diffElement);
                }
                return diffElement as ValidBaseVariantCollectionDiff;
            }
            set
            {
                // Uses the same key as the getter; if the two keys differed, a value set here
                // could not be read back through the property.
                mProperties["ValidBaseVariantCollection"] = value;
            }
        }
        
        public ConfigRecordCollectionDiff ConfigRecordCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ConfigRecordCollection", out diffElement);
                }
                return diffElement as ConfigRecordCollectionDiff;
            }
            set
            {
                mProperties["ConfigRecordCollection"] = value;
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
        
        public VConfigData Left
        {
            get
            {
                // Reads the shared base field, so a non-VConfigData object assigned there through
                // the base type shows up here as null.
                return mLeft as VConfigData;
            }
            set
            {
                mLeft = value;
            }
        }
        
        public VConfigData Right
        {
            get
            {
                return mRight as VConfigData;
            }
            set
            {
                mRight = value;
            }
        }
        
        public ConfigDataDiff(VConfigData left, VConfigData right, DiffResult result) : base(left, right, result)
        {
        }
        
        public ConfigDataDiff(VConfigData left, VConfigData right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        /// <summary>
        /// Builds an empty diff with both sides null and an Unknown result. Because it is private,
        /// only code inside the class can call it.
        /// </summary>
        private ConfigDataDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitConfigData(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added element exists only on the right, so Right is visited. Every other result,
            // Unknown included, visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitConfigData(Right);
            }
            else
            {
                visitor.VisitConfigData(Left);
            }
        }
    }
}
