/*
 * Holds the difference between two VComparamComplexComparamChoiceCollection objects. The sides and
 * DiffResult are kept by the OdxElementDiff base, and a list of element diffs is kept in
 * mProperties under "ComparamComplexComparamChoiceCollection". The constructor places that list
 * there before any caller can reach it through the ComparamComplexComparamChoice property, and
 * Accept hands a visitor either this diff or the side the result picks.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ComparamComplexComparamChoiceCollectionDiff : OdxElementDiff
    {
        #region Properties

        /// <summary>
        /// Typed as DiffList&lt;IDiffElement&gt;, so entries may be any IDiffElement rather than
        /// only OdxElementDiff. The getter finds a list only if the stored object is a
        /// DiffList&lt;IDiffElement&gt;; a DiffList&lt;OdxElementDiff&gt; under the same key would
        /// read as null, since C# generic classes are not covariant.
        /// </summary>
        public DiffList<IDiffElement> ComparamComplexComparamChoice
        {
            get
            {
                IDiffElement d = null;

                if (this.mProperties != null)
                    this.mProperties.TryGetValue("ComparamComplexComparamChoiceCollection", out d);

                return d as DiffList<IDiffElement>;
            }
            set
            {
                this.mProperties["ComparamComplexComparamChoiceCollection"] = value;
            }
        }

        public VComparamComplexComparamChoiceCollection Left 
        {
            get { return mLeft as VComparamComplexComparamChoiceCollection; }
            set { mLeft = value; }
        }

        public VComparamComplexComparamChoiceCollection Right 
        {
            get { return mRight as VComparamComplexComparamChoiceCollection; }
            set { mRight = value; }
        }  
        #endregion //Properties

        #region Constructors

        public ComparamComplexComparamChoiceCollectionDiff(VComparamComplexComparamChoiceCollection left, VComparamComplexComparamChoiceCollection right,
            DiffResult result)
            : base(left, right, result)
        { 
            int cnt = 0;

            // Picks the larger count when both sides exist; for example, left 6 and right 4 give
            // 6. A null side is skipped, and both null leave 0.
            if (left != null)
                if (right != null)
                    cnt = Math.Max(left.Count(), right.Count());
                else
                    // Right is null, so Max not necessary.
                    cnt = left.Count();
            else if (right != null)
                cnt = right.Count();

            this.mProperties["ComparamComplexComparamChoiceCollection"] = new DiffList<IDiffElement>(cnt);
        }

        #endregion //Constructors

        #region Methods

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitComparamComplexComparamChoiceCollection(this);
        }

        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // An Added result hands Right to the model visitor; all other results hand over Left.
            if (this.Result == DiffResult.Added)
                visitor.VisitComparamComplexComparamChoiceCollection(this.Right);
           else
                visitor.VisitComparamComplexComparamChoiceCollection(this.Left);
        }

        #endregion //Methods
   
        #region Constructors

        public ComparamComplexComparamChoiceCollectionDiff(VComparamComplexComparamChoiceCollection left, VComparamComplexComparamChoiceCollection right)
            : this(left, right, DiffResult.Unknown)
        { }

        private ComparamComplexComparamChoiceCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        { }
        #endregion //Constructors
    }
}
