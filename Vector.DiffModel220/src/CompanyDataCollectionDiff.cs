/*
 * Records how two company-data collections compare. The constructor gives both sides and the
 * result to the base class and stores an empty DiffList, sized from the larger side, under
 * "CompanyDataCollection". The CompanyData property reads and replaces that entry, and Accept
 * passes either this diff or one side's collection to a visitor.
 */
using System;
using System.Linq;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class CompanyDataCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Returns null when the properties map is null, the key is absent, or the entry holds
        /// another type.
        /// </summary>
        public DiffList<OdxElementDiff> CompanyData
        {
            get
            {
                IDiffElement element = null;

                if (mProperties != null)
                {
                    mProperties.TryGetValue("CompanyDataCollection", out element);
                }

                return element as DiffList<OdxElementDiff>;
            }
            set
            {
                mProperties["CompanyDataCollection"] = value;
            }
        }

        public VCompanyDataCollection Left
        {
            get { return mLeft as VCompanyDataCollection; }
            set { mLeft = value; }
        }

        public VCompanyDataCollection Right
        {
            get { return mRight as VCompanyDataCollection; }
            set { mRight = value; }
        }

        public CompanyDataCollectionDiff(VCompanyDataCollection left, VCompanyDataCollection right, DiffResult result)
            : base(left, right, result)
        {
            // A left of 4 items with a null right gives 4, and two null sides give capacity 0.
            int capacity = 0;

            if (left != null)
            {
                if (right != null)
                {
                    capacity = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    capacity = left.Count();
                }
            }
            else if (right != null)
            {
                capacity = right.Count();
            }

            mProperties["CompanyDataCollection"] =
                new DiffList<OdxElementDiff>(capacity);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitCompanyDataCollection(this);
        }

        /// <summary>
        /// Right is visited only for an Added result, and any other result visits Left.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitCompanyDataCollection(Right);
            }
            else
            {
                visitor.VisitCompanyDataCollection(Left);
            }
        }
        
        public CompanyDataCollectionDiff(VCompanyDataCollection left, VCompanyDataCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Yields a diff with no sides, an Unknown result and an empty list of capacity 0.
        /// </summary>
        private CompanyDataCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
