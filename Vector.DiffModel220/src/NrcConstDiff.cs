namespace Vector.DiffModel220
{
using Vector.ODXToolset.ODX220Model;



/// <summary>

/// OEM-DIFF for NRC-CONST

/// </summary>

public class NrcConstDiff : PositionableParamDiff, IDiffElement

{
    #region Properties

    /// <summary>

    /// DIFF for CODED-VALUES

    /// </summary>

    public StringCollectionDiff CodedValues

    { 

        get

        {

            IDiffElement idiffelem = null;

            // An absent entry gives null, and so does an entry of another type, through the as
            // cast.
            if (mProperties != null) mProperties.TryGetValue("CodedValues", out idiffelem);

            return idiffelem as StringCollectionDiff;

        }

        set

        {

            // Overwrites any earlier entry under the same key. mProperties must be non-null here.
            mProperties["CodedValues"] = value;

        }

    }

    /// <summary>

    /// DIFF for DIAG-CODED-TYPE

    /// </summary>

    public DiagCodedTypeDiff DiagCodedType

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("DiagCodedType", out idiffelem);

            return idiffelem as DiagCodedTypeDiff;

        }

        set

        {

            mProperties["DiagCodedType"] = value;

        }

    }

    /// <summary>

    /// Link to left NRC-CONST

    /// </summary>

    public VNrcConst Left

    {

        // Returns null when the stored left element is not a VNrcConst.
        get => mLeft as VNrcConst;

        set
        {
            mLeft = value;
        }
    }

    /// <summary>

    /// Link to right NRC-CONST

    /// </summary>

    public VNrcConst Right

    {

        get => mRight as VNrcConst;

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

    public NrcConstDiff(VNrcConst left, VNrcConst right, DiffResult result)

    : base(left, right, result)

    { }

    /// <summary>

    /// OEM-DIFF constructor

    /// </summary>

    public NrcConstDiff(VNrcConst left, VNrcConst right)

        : this(left, right, DiffResult.Unknown)

    { }

    /// <summary>
    /// Private, so callers must supply sides through a public constructor. This one sets both sides
    /// to null and the result to Unknown.
    /// </summary>
    private NrcConstDiff() : this(null, null, DiffResult.Unknown) { }

    #endregion Constructors

    #region Methods

        /// <summary>

        /// Accept an OdxDiffModelVisitor

        /// </summary>

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitNrcConst(this); }

        /// <summary>

        /// Accept an VOdxElementVisitor

        /// </summary>

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is chosen only for Added. Removed, Unknown and every other result visit Left.
            if (Result == DiffResult.Added) visitor.VisitNrcConst(this.Right);
            else visitor.VisitNrcConst(this.Left);
        }

    #endregion Methods

    }

}
