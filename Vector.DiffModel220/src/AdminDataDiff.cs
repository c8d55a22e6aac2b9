/*
 * Holds the diff between two admin-data objects: a string diff for the language and collection
 * diffs for company document infos and document revisions, each kept in the inherited mProperties
 * dictionary under its own key. Getters return null when the dictionary, the entry or the expected
 * type is missing, and setters replace the entry. Left and Right expose the compared objects as
 * VAdminData. The Accept overloads visit either the diff or one of those objects.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class AdminDataDiff : OdxElementDiff, IDiffElement
    {
        public PrimitiveTypeDiff<string> Language
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Language", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Language"] = value; }
        }
        /// <summary>
        /// The whole collection diff is one dictionary entry; a value of any other diff type under
        /// this key reads back as null.
        /// </summary>
        public CompanyDocInfoCollectionDiff CompanyDocInfoCollection
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("CompanyDocInfoCollection", out result);
                }
                return result as CompanyDocInfoCollectionDiff;
            }
            set { mProperties["CompanyDocInfoCollection"] = value; }
        }
        public DocRevisionCollectionDiff DocRevisionCollection
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DocRevisionCollection", out result);
                }
                return result as DocRevisionCollectionDiff;
            }
            set { mProperties["DocRevisionCollection"] = value; }
        }
        public new VAdminData Left
        {
            get { return mLeft as VAdminData; }
            set { mLeft = value; }
        }
        public new VAdminData Right
        {
            get { return mRight as VAdminData; }
            set { mRight = value; }
        }
        public AdminDataDiff(VAdminData left, VAdminData right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Leaves the result Unknown; with this constructor the element-visitor Accept visits the
        /// left object unless Result is later set to Added.
        /// </summary>
        public AdminDataDiff(VAdminData left, VAdminData right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Private, so only this class can create an instance with both sides null and an Unknown
        /// result.
        /// </summary>
        AdminDataDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitAdminData(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (this.Result == DiffResult.Added)
                visitor.VisitAdminData(Right);
            else
                visitor.VisitAdminData(Left);
        }

        
    }
}
