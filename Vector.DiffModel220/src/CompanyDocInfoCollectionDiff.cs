/*
 * Records how two VCompanyDocInfoCollection objects compare, keeping both sides plus a list of
 * per-item diffs in the inherited mProperties map under the key "CompanyDocInfoCollection". The
 * constructor creates that list, the CompanyDocInfo property reads or replaces it, and the two
 * Accept overloads send a visitor either to this diff or to whichever side of the comparison the
 * result selects.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class CompanyDocInfoCollectionDiff : OdxElementDiff
    {
        #region Properties

        public DiffList<OdxElementDiff> CompanyDocInfo
        {
            get
            {
                IDiffElement d = null;

                if (this.mProperties != null)
                    this.mProperties.TryGetValue("CompanyDocInfoCollection", out d);
                
                // Yields null when mProperties is null, the key is absent, or the stored value is
                // not a DiffList<OdxElementDiff>.
                return d as DiffList<OdxElementDiff>;
            }
            set
            {
                this.mProperties["CompanyDocInfoCollection"] = value;
            }
        }

        public VCompanyDocInfoCollection Left 
        {
            get { return mLeft as VCompanyDocInfoCollection; }
            set { mLeft = value; }
        }

        public VCompanyDocInfoCollection Right 
        {
            get { return mRight as VCompanyDocInfoCollection; }
            set { mRight = value; }
        }  
        #endregion //Properties

        #region Constructors

        public CompanyDocInfoCollectionDiff(VCompanyDocInfoCollection left, VCompanyDocInfoCollection right,
            DiffResult result)
            : base(left, right, result)
        { 
            int cnt = 0;

            // The list count follows the larger side: left 3 and right 5 give 5, left 4 with right
            // null gives 4, and both null give 0.
            if (left != null)
                if (right != null)
                    cnt = Math.Max(left.Count(), right.Count());
                else
                    // Right is null, so Max not necessary.
                    cnt = left.Count();
            else if (right != null)
                cnt = right.Count();

            this.mProperties["CompanyDocInfoCollection"] = new DiffList<OdxElementDiff>(cnt);
        }

        #endregion //Constructors

        #region Methods

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompanyDocInfoCollection(this);
        }

        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Only an Added result visits Right; every other result, including the Unknown set by
            // the two-argument constructor, visits Left, which may then be null.
            if (this.Result == DiffResult.Added)
                visitor.VisitCompanyDocInfoCollection(this.Right);
           else
                visitor.VisitCompanyDocInfoCollection(this.Left);
        }

        #endregion //Methods
   
        #region Constructors

        public CompanyDocInfoCollectionDiff(VCompanyDocInfoCollection left, VCompanyDocInfoCollection right)
            : this(left, right, DiffResult.Unknown)
        { }

        private CompanyDocInfoCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        { }
        #endregion //Constructors
    }
}
