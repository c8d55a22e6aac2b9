/*
 * Represents the comparison between two VComparamRefCollection objects together with a
 * DiffList<OdxElementDiff> of item-level diffs stored in mProperties under
 * "ComparamRefCollection". The constructor sizes and stores that list, and the ComparamRef
 * property gets or replaces it. The Accept overloads let an OdxDiffModelVisitor visit the diff
 * itself or let a VOdxElementVisitor visit one of the compared collections.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ComparamRefCollectionDiff : OdxElementDiff
    {
        #region Properties

        public DiffList<OdxElementDiff> ComparamRef
        {
            get
            {
                IDiffElement d = null;

                if (this.mProperties != null)
                    this.mProperties.TryGetValue("ComparamRefCollection", out d);

                // Returns null if mProperties is null, nothing is stored under the key, or the
                // value is not a DiffList<OdxElementDiff>.
                return d as DiffList<OdxElementDiff>;
            }
            set
            {
                this.mProperties["ComparamRefCollection"] = value;
            }
        }

        public VComparamRefCollection Left 
        {
            get { return mLeft as VComparamRefCollection; }
            set { mLeft = value; }
        }

        public VComparamRefCollection Right 
        {
            get { return mRight as VComparamRefCollection; }
            set { mRight = value; }
        }  
        #endregion //Properties

        #region Constructors

        public ComparamRefCollectionDiff(VComparamRefCollection left, VComparamRefCollection right,
            DiffResult result)
            : base(left, right, result)
        { 
            int cnt = 0;

            if (left != null)
                if (right != null)
                    cnt = Math.Max(left.Count(), right.Count());
                else
                    // Right is null, so Max not necessary.
                    cnt = left.Count();
            else if (right != null)
                cnt = right.Count();

            // The key written here is the one the ComparamRef getter reads, so a freshly
            // constructed diff returns this list until the setter replaces it.
            this.mProperties["ComparamRefCollection"] = new DiffList<OdxElementDiff>(cnt);
        }

        #endregion //Constructors

        #region Methods

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComparamRefCollection(this);
        }

        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // When Result is Added the Right collection is visited; otherwise Left is, even if
            // Left is null.
            if (this.Result == DiffResult.Added)
                visitor.VisitComparamRefCollection(this.Right);
           else
                visitor.VisitComparamRefCollection(this.Left);
        }

        #endregion //Methods
   
        #region Constructors

        public ComparamRefCollectionDiff(VComparamRefCollection left, VComparamRefCollection right)
            : this(left, right, DiffResult.Unknown)
        { }

        private ComparamRefCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        { }
        #endregion //Constructors
    }
}
