/*
 * Holds the comparison result between two ODX root elements, a left and a right VOdx, and exposes
 * the diff of each top-level part as a typed property: the model version string and the eight
 * collections. Each such property reads and writes one entry of the inherited mProperties map,
 * under a string key equal to the property name, so a part that was never set simply reads as
 * null. Left and Right reinterpret the inherited mLeft and mRight slots as VOdx. The two Accept
 * overloads pass either this diff itself or one of its compared sides to a visitor, choosing the
 * side from Result.
 */
namespace Vector.DiffModel220
{
using Vector.ODXToolset.ODX220Model;



/// <summary>

/// OEM-DIFF for ODX

/// </summary>

public class OdxDiff : OdxElementDiff, IDiffElement

{
    #region Properties

    /// <summary>

    /// DIFF for MODEL-VERSION

    /// </summary>

    public PrimitiveTypeDiff<string> ModelVersion

    { 

        // Looks the key up without throwing. A missing map, a missing key and an entry of another
        // type all end as null, because TryGetValue leaves idiffelem null on a miss and the as
        // cast yields null on a type mismatch.
        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("ModelVersion", out idiffelem);

            return idiffelem as PrimitiveTypeDiff<string>;

        }

        // Writes through the indexer, so a second assignment replaces the earlier entry instead of
        // adding another one. Assigning null stores null, which the getter then also reports as
        // null.
        set

        {

            mProperties["ModelVersion"] = value;

        }

    }

    /// <summary>

    /// DIFF for DIAG-LAYER-CONTAINER-COLLECTION

    /// </summary>

    public DiagLayerContainerCollectionDiff DiagLayerContainerCollection

    { 

        get

        {

            IDiffElement idiffelem = null;

            // The key string must stay identical in the getter and the setter; a typo on one side
            // would make values set there invisible to the read.
            if (mProperties != null) mProperties.TryGetValue("DiagLayerContainerCollection", out idiffelem);

            return idiffelem as DiagLayerContainerCollectionDiff;

        }

        set

        {

            mProperties["DiagLayerContainerCollection"] = value;

        }

    }

    /// <summary>

    /// DIFF for COMPARAM-SPEC-COLLECTION

    /// </summary>

    public ComparamSpecCollectionDiff ComparamSpecCollection

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("ComparamSpecCollection", out idiffelem);

            return idiffelem as ComparamSpecCollectionDiff;

        }

        set

        {

            mProperties["ComparamSpecCollection"] = value;

        }

    }

    /// <summary>

    /// DIFF for VEHICLE-INFO-SPEC-COLLECTION

    /// </summary>

    public VehicleInfoSpecCollectionDiff VehicleInfoSpecCollection

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("VehicleInfoSpecCollection", out idiffelem);

            return idiffelem as VehicleInfoSpecCollectionDiff;

        }

        set

        {

            mProperties["VehicleInfoSpecCollection"] = value;

        }

    }

    /// <summary>

    /// DIFF for FLASH-COLLECTION

    /// </summary>

    public FlashCollectionDiff FlashCollection

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("FlashCollection", out idiffelem);

            return idiffelem as FlashCollectionDiff;

        }

        set

        {

            mProperties["FlashCollection"] = value;

        }

    }

    /// <summary>

    /// DIFF for ECU-CONFIG-COLLECTION

    /// </summary>

    public EcuConfigCollectionDiff EcuConfigCollection

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("EcuConfigCollection", out idiffelem);

            return idiffelem as EcuConfigCollectionDiff;

        }

        set

        {

            mProperties["EcuConfigCollection"] = value;

        }

    }

    /// <summary>

    /// DIFF for MULTIPLE-ECU-JOB-SPEC-COLLECTION

    /// </summary>

    public MultipleEcuJobSpecCollectionDiff MultipleEcuJobSpecCollection

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("MultipleEcuJobSpecCollection", out idiffelem);

            return idiffelem as MultipleEcuJobSpecCollectionDiff;

        }

        set

        {

            mProperties["MultipleEcuJobSpecCollection"] = value;

        }

    }

    /// <summary>

    /// DIFF for COMPARAM-SUBSET-COLLECTION

    /// </summary>

    public ComparamSubsetCollectionDiff ComparamSubsetCollection

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("ComparamSubsetCollection", out idiffelem);

            return idiffelem as ComparamSubsetCollectionDiff;

        }

        set

        {

            mProperties["ComparamSubsetCollection"] = value;

        }

    }

    /// <summary>

    /// DIFF for FUNCTION-DICTIONARY-COLLECTION

    /// </summary>

    public FunctionDictionaryCollectionDiff FunctionDictionaryCollection

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("FunctionDictionaryCollection", out idiffelem);

            return idiffelem as FunctionDictionaryCollectionDiff;

        }

        set

        {

            mProperties["FunctionDictionaryCollection"] = value;

        }

    }

    /// <summary>

    /// Link to left ODX

    /// </summary>

    public VOdx Left

    {

        // The as cast returns null when mLeft holds an element of another type, so callers cannot
        // tell that case apart from an absent left side.
        get => mLeft as VOdx;

        set
        {
            mLeft = value;
        }
    }

    /// <summary>

    /// Link to right ODX

    /// </summary>

    public VOdx Right

    {

        // Like Left, this yields null for a missing or differently typed mRight.
        get => mRight as VOdx;

        set
        {
            mRight = value;
        }
    }

    #endregion Properties

    #region Constructors

    /// <summary>

    /// OEM-DIFF constructor with additional diff result information

    /// </summary>

    public OdxDiff(VOdx left, VOdx right, DiffResult result)

    : base(left, right, result)

    { }

    /// <summary>

    /// OEM-DIFF constructor

    /// </summary>

    public OdxDiff(VOdx left, VOdx right)

        : this(left, right, DiffResult.Unknown)

    { }

    /// <summary>
    /// Creates an empty diff with neither side set and Result Unknown; it is private, so only code
    /// inside the class can call it.
    /// </summary>
    private OdxDiff() : this(null, null, DiffResult.Unknown) { }

    #endregion Constructors

    #region Methods

        /// <summary>

        /// Accept an OdxDiffModelVisitor

        /// </summary>

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitOdx(this); }

        /// <summary>

        /// Accept an VOdxElementVisitor

        /// </summary>

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result takes the right side. Every other result, Unknown included,
            // hands the left element to the visitor, which is null when no VOdx was stored as
            // left.
            if (Result == DiffResult.Added) visitor.VisitOdx(this.Right);
            else visitor.VisitOdx(this.Left);
        }

    #endregion Methods

    }

}
