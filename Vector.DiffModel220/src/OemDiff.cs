namespace Vector.DiffModel220
{
using Vector.ODXToolset.ODX220Model;



/// <summary>

/// OEM-DIFF for OEM

/// </summary>

public class OemDiff : InfoComponentDiff, IDiffElement

{
    #region Properties

    /// <summary>

    /// Link to left OEM

    /// </summary>

    public VOem Left

    {

        // OemDiff adds no diff properties of its own. Everything else is reached through the
        // InfoComponentDiff base.
        get => mLeft as VOem;

        set
        {
            mLeft = value;
        }
    }

    /// <summary>

    /// Link to right OEM

    /// </summary>

    public VOem Right

    {

        // Null when mRight holds a type other than VOem.
        get => mRight as VOem;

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

    public OemDiff(VOem left, VOem right, DiffResult result)

    : base(left, right, result)

    { }

    /// <summary>

    /// OEM-DIFF constructor

    /// </summary>

    public OemDiff(VOem left, VOem right)

        : this(left, right, DiffResult.Unknown)

    { }

    /// <summary>
    /// Private; gives null sides and result Unknown.
    /// </summary>
    private OemDiff() : this(null, null, DiffResult.Unknown) { }

    #endregion Constructors

    #region Methods

        /// <summary>

        /// Accept an OdxDiffModelVisitor

        /// </summary>

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitOem(this); }

        /// <summary>

        /// Accept an VOdxElementVisitor

        /// </summary>

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits the right OEM. Any other result, Unknown included, visits the left.
            if (Result == DiffResult.Added) visitor.VisitOem(this.Right);
            else visitor.VisitOem(this.Left);
        }

    #endregion Methods

    }

}
