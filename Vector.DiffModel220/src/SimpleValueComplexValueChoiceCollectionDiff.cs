/*
 * Represents the comparison of two collections of simple-or-complex value choices. Its per-item
 * list is typed as DiffList of IDiffElement rather than OdxElementDiff, so its entries need only
 * implement IDiffElement. The constructor stores the two sides and the result through the base
 * class. It then places that list, sized for the longer side, in the property map under the key
 * used by the SimpleValueComplexValueChoice property. Visitors are dispatched through the Accept
 * overloads, either to this node or to one of the compared collections.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class SimpleValueComplexValueChoiceCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<IDiffElement> SimpleValueComplexValueChoice
        {
            get
            {
                // Returns null when the map is missing, the key is absent, or the stored value is
                // not a DiffList of IDiffElement; a list typed for OdxElementDiff would also fail
                // the cast.
                IDiffElement member = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SimpleValueComplexValueChoiceCollection", out member);
                }
                return member as DiffList<IDiffElement>;
            }
            set
            {
                // Stores under the key the getter reads, replacing the list that the constructor
                // created.
                mProperties["SimpleValueComplexValueChoiceCollection"] = value;
            }
        }
        public VSimpleValueComplexValueChoiceCollection Left
        {
            get
            {
                // The as cast returns null if the left side is not of this collection type.
                return mLeft as VSimpleValueComplexValueChoiceCollection;
            }
            set
            {
                mLeft = value;
            }
        }
        public VSimpleValueComplexValueChoiceCollection Right
        {
            get
            {
                return mRight as VSimpleValueComplexValueChoiceCollection;
            }
            set
            {
                mRight = value;
            }
        }
        public SimpleValueComplexValueChoiceCollectionDiff(VSimpleValueComplexValueChoiceCollection left, VSimpleValueComplexValueChoiceCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The size follows the longer side: left 1 and right 3 give 3, left 5 and right null
            // give 5, and no sides give 0.
            int max = 0;
            if (left != null)
            {
                if (right != null)
                {
                    max = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    max = left.Count();
                }
            }
            else if (right != null)
            {
                max = right.Count();
            }
            // The element type here must match the getter's cast to DiffList of IDiffElement, or
            // the property would read back null.
            mProperties["SimpleValueComplexValueChoiceCollection"] = new DiffList<IDiffElement>(max);
        }
        public SimpleValueComplexValueChoiceCollectionDiff(VSimpleValueComplexValueChoiceCollection left, VSimpleValueComplexValueChoiceCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Chains to the main constructor with null sides and an Unknown result, giving an empty
        /// list of size 0.
        /// </summary>
        private SimpleValueComplexValueChoiceCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSimpleValueComplexValueChoiceCollection(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added means only the right collection is visited; any other result, Unknown
            // included, visits the left collection, which is null if none was given.
            if (Result == Vector.DiffModel220.DiffResult.Added)
            {
                visitor.VisitSimpleValueComplexValueChoiceCollection(Right);
                return; 
            }
            visitor.VisitSimpleValueComplexValueChoiceCollection(Left);
        }
    }
}
