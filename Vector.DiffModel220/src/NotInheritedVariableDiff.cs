namespace Vector.DiffModel220
{
using Vector.ODXToolset.ODX220Model;



/// <summary>

/// OEM-DIFF for NOT-INHERITED-VARIABLE

/// </summary>

public class NotInheritedVariableDiff : OdxElementDiff, IDiffElement

{
    #region Properties

    /// <summary>

    /// DIFF for DIAG-VARIABLE-SNREF

    /// </summary>

    public DiagVariableLinkDiff DiagVariableSnref

    { 

        get

        {

            IDiffElement idiffelem = null;

            // A missing table or a missing key leaves idiffelem null, so the property reads as
            // null instead of throwing.
            if (mProperties != null) mProperties.TryGetValue("DiagVariableSnref", out idiffelem);

            return idiffelem as DiagVariableLinkDiff;

        }

        set

        {

            // Unlike the getter, this writes without a null check, so mProperties must already
            // exist. The key must match the getter's string exactly.
            mProperties["DiagVariableSnref"] = value;

        }

    }

    /// <summary>

    /// Link to left NOT-INHERITED-VARIABLE

    /// </summary>

    public VNotInheritedVariable Left

    {

        get => mLeft as VNotInheritedVariable;

        set
        {
            mLeft = value;
        }
    }

    /// <summary>

    /// Link to right NOT-INHERITED-VARIABLE

    /// </summary>

    public VNotInheritedVariable Right

    {

        get => mRight as VNotInheritedVariable;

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

    public NotInheritedVariableDiff(VNotInheritedVariable left, VNotInheritedVariable right, DiffResult result)

    : base(left, right, result)

    { }

    /// <summary>

    /// OEM-DIFF constructor

    /// </summary>

    public NotInheritedVariableDiff(VNotInheritedVariable left, VNotInheritedVariable right)

        : this(left, right, DiffResult.Unknown)

    { }

    /// <summary>
    /// Private: yields a diff with both sides null and result Unknown.
    /// </summary>
    private NotInheritedVariableDiff() : this(null, null, DiffResult.Unknown) { }

    #endregion Constructors

    #region Methods

        /// <summary>

        /// Accept an OdxDiffModelVisitor

        /// </summary>

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitNotInheritedVariable(this); }

        /// <summary>

        /// Accept an VOdxElementVisitor

        /// </summary>

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added uses the right element. Every other result, Unknown included, passes the left
            // one, which may be null.
            if (Result == DiffResult.Added) visitor.VisitNotInheritedVariable(this.Right);
            else visitor.VisitNotInheritedVariable(this.Left);
        }

    #endregion Methods

    }

}
