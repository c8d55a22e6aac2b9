/*
 * Captures the comparison of two VCompanyRevisionInfoCollection objects. The base class holds the
 * left and right sides and the DiffResult, while a DiffList<OdxElementDiff> of child diffs lives
 * in mProperties under "CompanyRevisionInfoCollection". The constructor stores that list,
 * CompanyRevisionInfo reads or swaps it, and Accept passes either this diff or one side of it to a
 * visitor.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class CompanyRevisionInfoCollectionDiff : OdxElementDiff
    {
        #region Properties

        public DiffList<OdxElementDiff> CompanyRevisionInfo
        {
            get
            {
                IDiffElement d = null;

                if (this.mProperties != null)
                    this.mProperties.TryGetValue("CompanyRevisionInfoCollection", out d);

                // The as-cast turns a missing entry or a value of another type into null rather
                // than an exception.
                return d as DiffList<OdxElementDiff>;
            }
            set
            {
                this.mProperties["CompanyRevisionInfoCollection"] = value;
            }
        }

        public VCompanyRevisionInfoCollection Left 
        {
            // Returns null when mLeft holds anything other than a VCompanyRevisionInfoCollection;
            // the setter stores the value without a type check.
            get { return mLeft as VCompanyRevisionInfoCollection; }
            set { mLeft = value; }
        }

        public VCompanyRevisionInfoCollection Right 
        {
            get { return mRight as VCompanyRevisionInfoCollection; }
            set { mRight = value; }
        }  
        #endregion //Properties

        #region Constructors

        public CompanyRevisionInfoCollectionDiff(VCompanyRevisionInfoCollection left, VCompanyRevisionInfoCollection right,
            DiffResult result)
            : base(left, right, result)
        { 
            int cnt = 0;

            // Count is called only on non-null sides, so a single missing side does not reach a
            // Count call; for example, left 2 with right 7 gives 7.
            if (left != null)
                if (right != null)
                    cnt = Math.Max(left.Count(), right.Count());
                else
                    // Right is null, so Max not necessary.
                    cnt = left.Count();
            else if (right != null)
                cnt = right.Count();

            this.mProperties["CompanyRevisionInfoCollection"] = new DiffList<OdxElementDiff>(cnt);
        }

        #endregion //Constructors

        #region Methods

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompanyRevisionInfoCollection(this);
        }

        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            if (this.Result == DiffResult.Added)
                visitor.VisitCompanyRevisionInfoCollection(this.Right);
           else
                visitor.VisitCompanyRevisionInfoCollection(this.Left);
        }

        #endregion //Methods
   
        #region Constructors

        public CompanyRevisionInfoCollectionDiff(VCompanyRevisionInfoCollection left, VCompanyRevisionInfoCollection right)
            : this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Chains to the main constructor with both sides null, so the stored list is created with
        /// a count of 0 and Result is Unknown.
        /// </summary>
        private CompanyRevisionInfoCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        { }
        #endregion //Constructors
    }
}
