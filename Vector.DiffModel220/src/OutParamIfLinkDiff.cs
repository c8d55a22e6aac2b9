namespace Vector.DiffModel220
{
using System.Linq;



using Vector.ODXToolset.ODX220Model;



/// <summary>

/// OEM-DIFF for OUT-PARAM-IF-LINK

/// </summary>

public class OutParamIfLinkDiff : OdxElementDiff, IInParamIfLinkOutParamIfLinkChoiceDiff, IDiffElement

{
    #region Properties

    /// <summary>

    /// DIFF for LINK

    /// </summary>

    public ILinkDiff Link

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("Link", out idiffelem);

            // Link is typed as the interface ILinkDiff, so any stored ILinkDiff implementation is
            // accepted.
            return idiffelem as ILinkDiff;

        }

        set

        {

            // Changing Link changes what the choice tests below report.
            mProperties["Link"] = value;

        }

    }

    /// <summary>

    /// DIFF for OUT-PARAM-IF

    /// </summary>

    public IOutParamIfDiff Outparamif

    { 

        get

        {

            IDiffElement idiffelem = null;

            if (mProperties != null) mProperties.TryGetValue("Outparamif", out idiffelem);

            // Outparamif holds the interface IOutParamIfDiff. A stored value that does not
            // implement it reads as null.
            return idiffelem as IOutParamIfDiff;

        }

        set

        {

            mProperties["Outparamif"] = value;

        }

    }

    /// <summary>

    /// Link to left OUT-PARAM-IF-LINK

    /// </summary>

    public VOutParamIfLink Left

    {

        get => mLeft as VOutParamIfLink;

        set
        {
            mLeft = value;
        }
    }

    /// <summary>

    /// Link to right OUT-PARAM-IF-LINK

    /// </summary>

    public VOutParamIfLink Right

    {

        get => mRight as VOutParamIfLink;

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

    public OutParamIfLinkDiff(VOutParamIfLink left, VOutParamIfLink right, DiffResult result)

    : base(left, right, result)

    { }

    /// <summary>

    /// OEM-DIFF constructor

    /// </summary>

    public OutParamIfLinkDiff(VOutParamIfLink left, VOutParamIfLink right)

        : this(left, right, DiffResult.Unknown)

    { }

    private OutParamIfLinkDiff() : this(null, null, DiffResult.Unknown) { }

    #endregion Constructors

    #region Methods

        /// <summary>

        /// Accept an OdxDiffModelVisitor

        /// </summary>

        public override void Accept(OdxDiffModelVisitor visitor) { visitor.VisitOutParamIfLink(this); }

        /// <summary>

        /// Accept an VOdxElementVisitor

        /// </summary>

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; other results visit Left.
            if (Result == DiffResult.Added) visitor.VisitOutParamIfLink(this.Right);
            else visitor.VisitOutParamIfLink(this.Left);
        }

        /// <summary>

        /// if the current choice options are InParamIfSnref

        /// </summary>

        public bool IsInParamIfSnref()

        {

            // This class is only ever an OutParamIf option of the choice, so both InParamIf
            // options are fixed at false.
            return false;

        }

        /// <summary>

        /// obtain InParamIfSnref from current choice options, if OK -> cast will succeed

        /// </summary>

        public InParamIfLinkDiff GetAsInParamIfSnref()

        {

            // Always null, since neither InParamIf option applies to this type.
            return null;

        }

        /// <summary>

        /// if the current choice options are InParamIfSnpathref

        /// </summary>

        public bool IsInParamIfSnpathref()

        {

            return false;

        }

        /// <summary>

        /// obtain InParamIfSnpathref from current choice options, if OK -> cast will succeed

        /// </summary>

        public InParamIfLinkDiff GetAsInParamIfSnpathref()

        {

            return null;

        }

        /// <summary>

        /// if the current choice options are OutParamIfSnref

        /// </summary>

        public bool IsOutParamIfSnref()

        {

            // Which OutParamIf option applies depends on the kind of Link. A missing Link makes
            // both tests false.
            return Link != null && Link.IsSnref();

        }

        /// <summary>

        /// obtain OutParamIfSnref from current choice options, if OK -> cast will succeed

        /// </summary>

        public OutParamIfLinkDiff GetAsOutParamIfSnref()

        {

            // Returns null whenever the test fails, including when Link is absent.
            if (!IsOutParamIfSnref())

            {

                return null;

            }

            // Returns the same instance that GetAsOutParamIfSnpathref returns. Only the check
            // differs.
            return this;

        }

        /// <summary>

        /// if the current choice options are OutParamIfSnpathref

        /// </summary>

        public bool IsOutParamIfSnpathref()

        {

            // Link.IsSnpathref decides this. A null Link short-circuits to false without calling
            // it.
            return Link != null && Link.IsSnpathref();

        }

        /// <summary>

        /// obtain OutParamIfSnpathref from current choice options, if OK -> cast will succeed

        /// </summary>

        public OutParamIfLinkDiff GetAsOutParamIfSnpathref()

        {

            // Null unless Link is an snpathref link.
            if (!IsOutParamIfSnpathref())

            {

                return null;

            }

            return this;

        }

    #endregion Methods

    }

}
