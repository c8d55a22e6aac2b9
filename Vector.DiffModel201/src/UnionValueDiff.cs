/*
 * Compares a union value by its left and right VUnionValue objects alone, declaring no typed
 * accessors for entries of the inherited mProperties map. Accept lets a visitor reach either this
 * diff or the compared value chosen by Result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class UnionValueDiff : OdxElementDiff
    {
        public VUnionValue Left
        {
            get
            {
                return mLeft as VUnionValue;
            }
            set
            {
                mLeft = value;
            }
        }

        public VUnionValue Right
        {
            get
            {
                return mRight as VUnionValue;
            }
            set
            {
                mRight = value;
            }
        }


        public UnionValueDiff(VUnionValue left, VUnionValue right, DiffResult result) 
            : base(left, right, result)
        {

        }

        public UnionValueDiff(VUnionValue left, VUnionValue right) 
            : this(left, right, DiffResult.Unknown)
        {

        }

        /// <summary>
        /// Yields a diff with both sides null and DiffResult.Unknown; Accept with an element
        /// visitor then passes null to VisitUnionValue.
        /// </summary>
        private UnionValueDiff() 
            : this(null, null, DiffResult.Unknown)
        {

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitUnionValue(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
                visitor.VisitUnionValue(Right);
            else
                visitor.VisitUnionValue(Left);
        }
    }
}
