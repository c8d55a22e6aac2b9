using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for admin data
    /// </summary>
    public class AdminDataDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The language of longnames and descriptions. This is intended to be the RFC3066
        /// language code of the language the "human-readable" text is written in. E.g.
        /// 'de' or 'en-CA'.
        /// </summary>
        public PrimitiveTypeDiff<string> Language { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("Language", out diff); return diff as PrimitiveTypeDiff<string>; } set { mProperties["Language"] = value; } }

        /// <summary>
        /// Information about companies that have contributed to the creation and modification
        /// of the DIAG-LAYER element (or specialized element).
        /// </summary>
        public CompanyDocInfoCollectionDiff CompanyDocInfoCollection { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("CompanyDocInfoCollection", out diff); return diff as CompanyDocInfoCollectionDiff; } set { mProperties["CompanyDocInfoCollection"] = value; } }

        /// <summary>
        /// The list of the revisions and modifications of this DIAG-LAYER element (or
        /// the variant it is contained in).
        /// </summary>
        public DocRevisionCollectionDiff DocRevisionCollection { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("DocRevisionCollection", out diff); return diff as DocRevisionCollectionDiff; } set { mProperties["DocRevisionCollection"] = value; } }

        /// <summary>
        /// Left element to be diffed
        /// </summary>
        public VAdminData Left
        {
            // Returns null when no left element is set or it is not a VAdminData.
            get { return mLeft as VAdminData; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Right element to be diffed
        /// </summary>
        public VAdminData Right
        {
            // Returns null when no right element is set or it is not a VAdminData.
            get { return mRight as VAdminData; }
            set { mRight = value; }
        }

        /// <summary>
        /// Result of the diff
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="right">Right</param>
        /// <param name="result">Diff result</param>
        public AdminDataDiff(VAdminData left, VAdminData right, DiffResult result)
             : base(left, right, result)
        {
        }

        /// <summary>
        /// Result starts as Unknown; until it changes, element visitors see the left admin data.
        /// </summary>
        public AdminDataDiff(VAdminData left, VAdminData right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Yields a diff with both sides null and result Unknown; private, so only this class or
        /// reflection can use it.
        /// </summary>
        private AdminDataDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Hands over the diff itself so the visitor can reach the language, company and
            // revision sub-differences.
            visitor.VisitAdminData(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Admin data marked Added is visited through its right side; any other result,
            // including Unknown, visits the left side, and a null left element is passed on as
            // null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitAdminData(Right as VAdminData);
            }
            else
            {
                visitor.VisitAdminData(Left as VAdminData);
            }
        }
    }
}
