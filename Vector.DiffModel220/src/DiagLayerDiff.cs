/*
 * Records, for one pair of compared VDiagLayer objects, a child diff per layer member in the
 * inherited string-keyed mProperties map, with one typed property per member. Every getter looks
 * up its own name as the key and casts the entry to the expected diff type; every setter writes
 * the value back under that same key. Left and Right read and write the shared mLeft and mRight
 * fields, cast to VDiagLayer. The class is abstract, so instances come from derived types such as
 * HierarchyElementDiff, which in turn is the base of BaseVariantDiff; these add their own keys to
 * the same map and redeclare Left and Right over the same fields.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff element for <see cref="VDiagLayer"/>
    /// </summary>
    public abstract class DiagLayerDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.ResponseCollection"/>
        /// </summary>
        public ResponseCollectionDiff ResponseCollection
        {
            get
            {
                // Starting at null makes the getter return null whenever no lookup happens, which
                // is the case when mProperties itself is null.
                IDiffElement diffElement = null;
                // This check guards reads only, so a diff with no property map can still be
                // queried without throwing.
                if (mProperties != null)
                {
                    // The key is the property name as a string literal, and the setter below
                    // writes under the same literal, so the two must stay identical if either
                    // changes.
                    mProperties.TryGetValue("ResponseCollection", out diffElement);
                }
                // The as cast gives null instead of throwing when the stored entry has another
                // type, so a caller cannot tell a missing entry from a mismatched one.
                return diffElement as ResponseCollectionDiff;
            }
            set
            {
                // Indexer assignment adds the key or replaces the entry already stored under it;
                // unlike the getter, nothing here checks mProperties for null first.
                mProperties["ResponseCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.AdminData"/>
        /// </summary>
        public AdminDataDiff AdminData
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    // As in each getter here, null means either that no diff is recorded for this
                    // member or that the entry is of another type.
                    mProperties.TryGetValue("AdminData", out diffElement);
                }
                return diffElement as AdminDataDiff;
            }
            set
            {
                // Assigning null stores a null entry under the key, and the getter then returns
                // null exactly as if the key were absent.
                mProperties["AdminData"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.CompanyDataCollection"/>
        /// </summary>
        public CompanyDataCollectionDiff CompanyDataCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("CompanyDataCollection", out diffElement);
                }
                // For example, after CompanyDataCollection = d, the lookup finds d and the cast
                // returns it unchanged, because d already is a CompanyDataCollectionDiff.
                return diffElement as CompanyDataCollectionDiff;
            }
            set
            {
                mProperties["CompanyDataCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.FunctClassCollection"/>
        /// </summary>
        public FunctClassCollectionDiff FunctClassCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FunctClassCollection", out diffElement);
                }
                return diffElement as FunctClassCollectionDiff;
            }
            set
            {
                mProperties["FunctClassCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.DiagDataDictionarySpec"/>
        /// </summary>
        public DiagDataDictionarySpecDiff DiagDataDictionarySpec
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DiagDataDictionarySpec", out diffElement);
                }
                return diffElement as DiagDataDictionarySpecDiff;
            }
            set
            {
                mProperties["DiagDataDictionarySpec"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.DiagCommProxyCollection"/>
        /// </summary>
        public DiagCommProxyCollectionDiff DiagCommProxyCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    // Each key is used by one property of this class, so each member owns one slot
                    // in the shared map; a derived class using the same string would read and
                    // write that same slot.
                    mProperties.TryGetValue("DiagCommProxyCollection", out diffElement);
                }
                return diffElement as DiagCommProxyCollectionDiff;
            }
            set
            {
                mProperties["DiagCommProxyCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.RequestCollection"/>
        /// </summary>
        public RequestCollectionDiff RequestCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("RequestCollection", out diffElement);
                }
                return diffElement as RequestCollectionDiff;
            }
            set
            {
                mProperties["RequestCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.EcuSharedDataLinkCollection"/>
        /// </summary>
        public EcuSharedDataLinkCollectionDiff EcuSharedDataLinkCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    // Link collections are stored like any other member: only the diff object is
                    // kept, and the linked data itself is not read here.
                    mProperties.TryGetValue("EcuSharedDataLinkCollection", out diffElement);
                }
                return diffElement as EcuSharedDataLinkCollectionDiff;
            }
            set
            {
                mProperties["EcuSharedDataLinkCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.StateChartCollection"/>
        /// </summary>
        public StateChartCollectionDiff StateChartCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("StateChartCollection", out diffElement);
                }
                return diffElement as StateChartCollectionDiff;
            }
            set
            {
                mProperties["StateChartCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.AdditionalAudienceCollection"/>
        /// </summary>
        public AdditionalAudienceCollectionDiff AdditionalAudienceCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("AdditionalAudienceCollection", out diffElement);
                }
                return diffElement as AdditionalAudienceCollectionDiff;
            }
            set
            {
                mProperties["AdditionalAudienceCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.SubComponentCollection"/>
        /// </summary>
        public SubComponentCollectionDiff SubComponentCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SubComponentCollection", out diffElement);
                }
                return diffElement as SubComponentCollectionDiff;
            }
            set
            {
                mProperties["SubComponentCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.LibraryCollection"/>
        /// </summary>
        public LibraryCollectionDiff LibraryCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("LibraryCollection", out diffElement);
                }
                return diffElement as LibraryCollectionDiff;
            }
            set
            {
                mProperties["LibraryCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.SdgCollection"/>
        /// </summary>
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
        /// Diff element for property <see cref="VDiagLayer.Id"/>
        /// </summary>
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    // A PrimitiveTypeDiff with a type argument other than string stored under this
                    // key fails the cast and reads as null.
                    mProperties.TryGetValue("Id", out diffElement);
                }
                return diffElement as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Id"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VDiagLayer.Oid"/>
        /// </summary>
        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    // "Oid" is a separate key from "Id", so the two identifiers are tracked and
                    // replaced independently.
                    mProperties.TryGetValue("Oid", out diffElement);
                }
                return diffElement as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Oid"] = value;
            }
        }

        /// <summary>
        /// Left VDiagLayer-element.
        /// </summary>
        public VDiagLayer Left
        {
            // HierarchyElementDiff and BaseVariantDiff declare their own Left over this same mLeft
            // field, so which object is seen depends only on the cast applied, not on which
            // property stored it.
            get { return mLeft as VDiagLayer; }
            // Setting here also changes what the derived Left properties return; they give null if
            // the stored VDiagLayer is not of their narrower type.
            set { mLeft = value; }
        }
        /// <summary>
        /// Right VDiagLayer-element.
        /// </summary>
        public VDiagLayer Right
        {
            // Returns null when the right side is absent or the stored object is not a VDiagLayer.
            get { return mRight as VDiagLayer; }
            // Writes the same mRight field that the base and derived Right properties read.
            set { mRight = value; }
        }
        /// <summary> 
        /// Creates a new DiagLayerDiff.
        /// </summary>
        /// <param name="left"> The left VDiagLayer being compared. </param>
        /// <param name="right"> The right VDiagLayer being compared. </param>
        /// <param name="result"> The semantic DiffResult of the comparison. </param>
        public DiagLayerDiff(VDiagLayer left, VDiagLayer right, DiffResult result)
            : base(left, right, result)
        {
        }
        /// <summary> 
        /// Creates a new DiagLayerDiff.
        /// </summary>
        /// <param name="left"> The left VDiagLayer being compared. </param>
        /// <param name="right"> The right VDiagLayer being compared. </param>
        public DiagLayerDiff(VDiagLayer left, VDiagLayer right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains to the three-argument constructor with both sides null and DiffResult.Unknown;
        /// being private, it can be called only from inside this class.
        /// </summary>
        private DiagLayerDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }


    }
}
