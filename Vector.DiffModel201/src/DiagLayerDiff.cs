using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for diag layer
    /// </summary>
    public abstract class DiagLayerDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Contains the ECU responses.
        /// </summary>
        public ResponseCollectionDiff ResponseCollection { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("ResponseCollection", out diff); return diff as ResponseCollectionDiff; } set { mProperties["ResponseCollection"] = value; } }

        /// <summary>
        /// Administrative information about the DIAG-LAYER element (or a specialized element).
        /// </summary>
        public AdminDataDiff AdminData { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("AdminData", out diff); return diff as AdminDataDiff; } set { mProperties["AdminData"] = value; } }

        /// <summary>
        /// Contains data about the company that the DIAG-LAYER element was (is) created
        /// by.
        /// </summary>
        public CompanyDataCollectionDiff CompanyDataCollection { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("CompanyDataCollection", out diff); return diff as CompanyDataCollectionDiff; } set { mProperties["CompanyDataCollection"] = value; } }

        /// <summary>
        /// contains a list of functional classes to be used by the diagnostic services
        /// of the layer.
        /// </summary>
        public FunctClassCollectionDiff FunctClassCollection { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("FunctClassCollection", out diff); return diff as FunctClassCollectionDiff; } set { mProperties["FunctClassCollection"] = value; } }

        /// <summary>
        /// Specification of the diagnostic data dictionary (mainly its structures) for
        /// this diagnostic layer.
        /// </summary>
        public DiagDataDictionarySpecDiff DiagDataDictionarySpec { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("DiagDataDictionarySpec", out diff); return diff as DiagDataDictionarySpecDiff; } set { mProperties["DiagDataDictionarySpec"] = value; } }

        /// <summary>
        /// Contains the proxies of diagnostic services and jobs.
        /// </summary>
        public DiagCommProxyCollectionDiff DiagCommProxyCollection { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("DiagCommProxyCollection", out diff); return diff as DiagCommProxyCollectionDiff; } set { mProperties["DiagCommProxyCollection"] = value; } }

        /// <summary>
        /// Contains the requests to the ECU.
        /// </summary>
        public RequestCollectionDiff RequestCollection { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("RequestCollection", out diff); return diff as RequestCollectionDiff; } set { mProperties["RequestCollection"] = value; } }

        /// <summary>
        /// Id of the DIAG-LAYER element (or a specialized element) which may be used to
        /// address the element within the database.
        /// </summary>
        public PrimitiveTypeDiff<string> Id { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("Id", out diff); return diff as PrimitiveTypeDiff<string>; } set { mProperties["Id"] = value; } }

        /// <summary>
        /// The object identifier of the DIAG-LAYER element (or a specialized element);
        /// Objects that shall/can be referred to by the team engineering environment must
        /// have an OID which is unique. This
        ///   identifier may e.g. be used to refer to the object from an external documentation
        /// generator.
        /// </summary>
        public PrimitiveTypeDiff<string> Oid { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("Oid", out diff); return diff as PrimitiveTypeDiff<string>; } set { mProperties["Oid"] = value; } }

        /// <summary>
        /// Left element to be diffed
        /// </summary>
        public VDiagLayer Left
        {
            // This hides QualifiedDiff.Left rather than overriding it: through a QualifiedDiff
            // reference the base getter runs, but both read the same field. A VQualified that is
            // not a VDiagLayer set through the base type makes this getter return null.
            get { return mLeft as VDiagLayer; }
            // Writes the field shared with QualifiedDiff.Left, so the base view sees the same
            // element.
            set { mLeft = value; }
        }

        /// <summary>
        /// Right element to be diffed
        /// </summary>
        public VDiagLayer Right
        {
            // Returns null when no right layer is set or the stored element is not a VDiagLayer;
            // the same hiding rule as Left applies.
            get { return mRight as VDiagLayer; }
            // Writes the field shared with QualifiedDiff.Right.
            set { mRight = value; }
        }

        /// <summary>
        /// Result of the diff
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="right">Right</param>
        /// <param name="result">Diff result</param>
        public DiagLayerDiff(VDiagLayer left, VDiagLayer right, DiffResult result)
             : base(left, right, result)
        {
        }

        /// <summary>
        /// Result starts as Unknown. As the class is abstract, this is reachable only from a
        /// derived constructor, and no Accept is defined here, so visiting depends on the concrete
        /// layer diff.
        /// </summary>
        public DiagLayerDiff(VDiagLayer left, VDiagLayer right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides null and result Unknown; private, so no derived class can chain to it and it
        /// is reachable only through reflection.
        /// </summary>
        private DiagLayerDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
