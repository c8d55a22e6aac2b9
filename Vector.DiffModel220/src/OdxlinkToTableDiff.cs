namespace Vector.DiffModel220
{
using System.Linq;



using Vector.ODXToolset.ODX220Model;



/// <summary>

/// OEM-DIFF for ODXLINK-TO-TABLE

/// </summary>

public class OdxlinkToTableDiff : OdxElementDiff, IOdxlinkToTableSnrefToTableTableRowLinkChoiceDiff, IDiffElement

{
    #region Properties

    /// <summary>

    /// DIFF for TABLE-REF

    /// </summary>

    public TableLinkDiff TableRef

    { 

        get

        {

            IDiffElement idiffelem = null;

            // TableRef and TableRowSnref use separate keys. Either may be absent and read as null.
            if (mProperties != null) mProperties.TryGetValue("TableRef", out idiffelem);

            return idiffelem as TableLinkDiff;

        }

        set

        {

            // Requires mProperties to exist, and replaces any previous TableRef entry.
            mProperties["TableRef"] = value;

        }

    }

    /// <summary>

    /// DIFF for TABLE-ROW-SNREF

    /// </summary>

    public TableRowLinkDiff TableRowSnref

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("TableRowSnref", out idiffelem);

            return idiffelem as TableRowLinkDiff;

        }

        set

        {

            mProperties["TableRowSnref"] = value;

        }

    }

    /// <summary>

    /// Link to left ODXLINK-TO-TABLE

    /// </summary>

    public VOdxlinkToTable Left

    {

        get => mLeft as VOdxlinkToTable;

        set
        {
            mLeft = value;
        }
    }

    /// <summary>

    /// Link to right ODXLINK-TO-TABLE

    /// </summary>

    public VOdxlinkToTable Right

    {

        get => mRight as VOdxlinkToTable;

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

    public OdxlinkToTableDiff(VOdxlinkToTable left, VOdxlinkToTable right, DiffResult result)

    : base(left, right, result)

    { }

    /// <summary>

    /// OEM-DIFF constructor

    /// </summary>

    public OdxlinkToTableDiff(VOdxlinkToTable left, VOdxlinkToTable right)

        : this(left, right, DiffResult.Unknown)

    { }

    /// <summary>
    /// Private: both sides null, result Unknown.
    /// </summary>
    private OdxlinkToTableDiff() : this(null, null, DiffResult.Unknown) { }

    #endregion Constructors

    #region Methods

        /// <summary>

        /// Accept an OdxDiffModelVisitor

        /// </summary>

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitOdxlinkToTable(this); }

        /// <summary>

        /// Accept an VOdxElementVisitor

        /// </summary>

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right. Every other result visits Left, even when Left is null.
            if (Result == DiffResult.Added) visitor.VisitOdxlinkToTable(this.Right);
            else visitor.VisitOdxlinkToTable(this.Left);
        }

        /// <summary>

        /// if the current choice options are OdxlinkToTable

        /// </summary>

        public bool IsOdxlinkToTable()

        

        {

            // This type is the OdxlinkToTable option of the choice, so the test is fixed at true
            // regardless of content.
            return true;

        }

        /// <summary>

        /// obtain OdxlinkToTable from current choice options, if OK -> cast will succeed

        /// </summary>

        public OdxlinkToTableDiff GetAsOdxlinkToTable()

        

        {

            // Returns this instance itself, with no copy made.
            return this;

        }

        /// <summary>

        /// if the current choice options are SnrefToTable

        /// </summary>

        public bool IsSnrefToTable()

        {

            // Fixed at false, because this class can never stand for the SnrefToTable option.
            return false;

        }

        /// <summary>

        /// obtain SnrefToTable from current choice options, if OK -> cast will succeed

        /// </summary>

        public SnrefToTableDiff GetAsSnrefToTable()

        {

            // Null, matching IsSnrefToTable being false. Callers must test before use.
            return null;

        }

        /// <summary>

        /// if the current choice options are TableRowRef

        /// </summary>

        public bool IsTableRowRef()

        {

            // The TableRowRef option is never this type, so this is always false.
            return false;

        }

        /// <summary>

        /// obtain TableRowRef from current choice options, if OK -> cast will succeed

        /// </summary>

        public TableRowLinkDiff GetAsTableRowRef()

        {

            // Always null, in step with IsTableRowRef.
            return null;

        }

    #endregion Methods

    }

}
