namespace Vector.DiffModel220
{
using System.Linq;



using Vector.ODXToolset.ODX220Model;



/// <summary>

/// OEM-DIFF for OUTPUT-PARAM

/// </summary>

public class OutputParamDiff : QualifiedDiff, IOutParamIfDiff, IDiffElement

{
    #region Properties

    /// <summary>

    /// DIFF for DOP-BASE-REF

    /// </summary>

    public DopBaseLinkDiff DopBaseRef

    { 

        get

        {

            IDiffElement idiffelem = null;

            // A missing table or a missing entry gives null. Callers must check before using
            // DopBaseRef.
            if (mProperties != null) mProperties.TryGetValue("DopBaseRef", out idiffelem);

            return idiffelem as DopBaseLinkDiff;

        }

        set

        {

            // Assumes mProperties exists, and replaces any earlier DopBaseRef entry.
            mProperties["DopBaseRef"] = value;

        }

    }

    /// <summary>

    /// DIFF for ID

    /// </summary>

    public PrimitiveTypeDiff<string> Id

    { 

        get

        {

            IDiffElement idiffelem = null;

            // Id and Oid are separate string diffs under their own keys. Each can be absent and
            // read as null.
            if (mProperties != null) mProperties.TryGetValue("Id", out idiffelem);

            return idiffelem as PrimitiveTypeDiff<string>;

        }

        set

        {

            mProperties["Id"] = value;

        }

    }

    /// <summary>

    /// DIFF for OID

    /// </summary>

    public PrimitiveTypeDiff<string> Oid

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("Oid", out idiffelem);

            return idiffelem as PrimitiveTypeDiff<string>;

        }

        set

        {

            mProperties["Oid"] = value;

        }

    }

    /// <summary>

    /// DIFF for SEMANTIC

    /// </summary>

    public PrimitiveTypeDiff<string> Semantic

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("Semantic", out idiffelem);

            return idiffelem as PrimitiveTypeDiff<string>;

        }

        set

        {

            // The key must match the getter's string exactly, or Semantic reads as null.
            mProperties["Semantic"] = value;

        }

    }

    /// <summary>

    /// Link to left OUTPUT-PARAM

    /// </summary>

    public VOutputParam Left

    {

        // Null when mLeft is not a VOutputParam.
        get => mLeft as VOutputParam;

        set
        {
            mLeft = value;
        }
    }

    /// <summary>

    /// Link to right OUTPUT-PARAM

    /// </summary>

    public VOutputParam Right

    {

        get => mRight as VOutputParam;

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

    public OutputParamDiff(VOutputParam left, VOutputParam right, DiffResult result)

    : base(left, right, result)

    { }

    /// <summary>

    /// OEM-DIFF constructor

    /// </summary>

    public OutputParamDiff(VOutputParam left, VOutputParam right)

        : this(left, right, DiffResult.Unknown)

    { }

    /// <summary>
    /// Private; both sides null and result Unknown.
    /// </summary>
    private OutputParamDiff() : this(null, null, DiffResult.Unknown) { }

    #endregion Constructors

    #region Methods

        /// <summary>

        /// Accept an OdxDiffModelVisitor

        /// </summary>

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitOutputParam(this); }

        /// <summary>

        /// Accept an VOdxElementVisitor

        /// </summary>

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right. Every other result, including Unknown, visits Left.
            if (Result == DiffResult.Added) visitor.VisitOutputParam(this.Right);
            else visitor.VisitOutputParam(this.Left);
        }

        /// <summary>

        /// if the current choice options are OutputParam

        /// </summary>

        public bool IsOutputParam()

        

        {

            // OutputParam is one option of the IOutParamIfDiff choice, and this type always is
            // that option.
            return true;

        }

        /// <summary>

        /// obtain OutputParam from current choice options, if OK -> cast will succeed

        /// </summary>

        public OutputParamDiff GetAsOutputParam()

        

        {

            // Returns the same instance, so callers get no copy.
            return this;

        }

        /// <summary>

        /// if the current choice options are Value

        /// </summary>

        public bool IsValue()

        {

            // Value is the other option of the choice and is never this type.
            return false;

        }

        /// <summary>

        /// obtain Value from current choice options, if OK -> cast will succeed

        /// </summary>

        public ValueDiff GetAsValue()

        {

            // Always null, paired with IsValue returning false.
            return null;

        }

    #endregion Methods

    }

}
