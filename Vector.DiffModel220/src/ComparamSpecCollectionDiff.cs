/*
 * Models how two VComparamSpecCollection objects differ: the sides and DiffResult go to the
 * OdxElementDiff base, and a DiffList<OdxElementDiff> for per-element diffs is kept in mProperties
 * under "ComparamSpecCollection". Construction creates that list, ComparamSpec exposes it for
 * reading or replacement, and the Accept methods route a visitor to this diff or to one of the
 * compared collections.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ComparamSpecCollectionDiff : OdxElementDiff
    {
        #region Properties

        public DiffList<OdxElementDiff> ComparamSpec
        {
            get
            {
                IDiffElement d = null;

                if (this.mProperties != null)
                    this.mProperties.TryGetValue("ComparamSpecCollection", out d);

                return d as DiffList<OdxElementDiff>;
            }
            set
            {
                this.mProperties["ComparamSpecCollection"] = value;
            }
        }

        public VComparamSpecCollection Left 
        {
            // Narrows mLeft with an as-cast, giving null for a null or differently typed value.
            get { return mLeft as VComparamSpecCollection; }
            set { mLeft = value; }
        }

        public VComparamSpecCollection Right 
        {
            get { return mRight as VComparamSpecCollection; }
            set { mRight = value; }
        }  
        #endregion //Properties

        #region Constructors

        public ComparamSpecCollectionDiff(VComparamSpecCollection left, VComparamSpecCollection right,
            DiffResult result)
            : base(left, right, result)
        { 
            int cnt = 0;

            // For example, left 0 and right 3 give 3, while a null left with right 2 takes the
            // else-if branch and gives 2.
            if (left != null)
                if (right != null)
                    cnt = Math.Max(left.Count(), right.Count());
                else
                    // Right is null, so Max not necessary.
                    cnt = left.Count();
            else if (right != null)
                cnt = right.Count();

            this.mProperties["ComparamSpecCollection"] = new DiffList<OdxElementDiff>(cnt);
        }

        #endregion //Constructors

        #region Methods

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComparamSpecCollection(this);
        }

        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Added visits Right; any other result, including Unknown from the two-argument
            // constructor, visits Left.
            if (this.Result == DiffResult.Added)
                visitor.VisitComparamSpecCollection(this.Right);
           else
                visitor.VisitComparamSpecCollection(this.Left);
        }

        #endregion //Methods
   
        #region Constructors

        public ComparamSpecCollectionDiff(VComparamSpecCollection left, VComparamSpecCollection right)
            : this(left, right, DiffResult.Unknown)
        { }

        /// <summary>
        /// Gives both sides null and Result Unknown, so the list is created with a count of 0.
        /// </summary>
        private ComparamSpecCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        { }
        #endregion //Constructors
    }
}
