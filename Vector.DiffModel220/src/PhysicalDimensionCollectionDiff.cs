/*
 * Describes how two physical-dimension collections differ, holding a list of element diffs under
 * the "PhysicalDimensionCollection" key of the inherited property dictionary. The three-argument
 * constructor fills that key, and the two-argument and private constructors chain to it with
 * DiffResult.Unknown. Accept routes either this node or one original side to a visitor, depending
 * on the overload.
 */
namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    public class PhysicalDimensionCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> PhysicalDimension
        {
            get
            {
                IDiffElement element = null;
                // Without a dictionary the getter returns null instead of reading.
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("PhysicalDimensionCollection", out element);
                }
                return (element as DiffList<OdxElementDiff>);
            }
            set
            {
                this.mProperties["PhysicalDimensionCollection"] = value;
            }
        }

        public VPhysicalDimensionCollection Left
        {
            get
            {
                return (this.mLeft as VPhysicalDimensionCollection);
            }
            set
            {
                this.mLeft = value;
            }
        }

        public VPhysicalDimensionCollection Right
        {
            get
            {
                return (this.mRight as VPhysicalDimensionCollection);
            }
            set
            {
                this.mRight = value;
            }
        }

        public PhysicalDimensionCollectionDiff(VPhysicalDimensionCollection left, VPhysicalDimensionCollection right, DiffResult result) : base(left, right, result)
        {
            // Stays 0 when both sides are null, so an empty count reaches the list constructor.
            int num = 0;
            if (left == null)
            {
                if (right != null)
                {
                    num = right.Count();
                }
            }
            else if (right == null)
            {
                num = left.Count();
            }
            else
            {
                num = (left.Count() < right.Count()) ? right.Count() : left.Count();
            }
            // The larger side's count goes to the DiffList constructor, for example 4 when left
            // has 2 and right has 4; this type adds no entries itself.
            this.mProperties["PhysicalDimensionCollection"] = new DiffList<OdxElementDiff>(num);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Passes this diff node itself, unlike the other overload, which passes an original
            // collection.
            visitor.VisitPhysicalDimensionCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added selects Right; any other result selects Left, which is null if left was null
            // at construction.
            if (base.Result == DiffResult.Added)
            {
                visitor.VisitPhysicalDimensionCollection(this.Right);
            }
            else
            {
                visitor.VisitPhysicalDimensionCollection(this.Left);
            }
        }

        public PhysicalDimensionCollectionDiff(VPhysicalDimensionCollection left, VPhysicalDimensionCollection right) : this(left, right, DiffResult.Unknown)
        {
        }

        private PhysicalDimensionCollectionDiff() : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
