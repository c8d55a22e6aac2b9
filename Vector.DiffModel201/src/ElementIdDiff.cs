/*
 * Typed diff node for a pair of VElementId elements, derived from OdxElementDiff. It narrows Left
 * and Right to VElementId and sends visitors either to itself or to one of the two elements.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for element id
    /// </summary>
    public class ElementIdDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Reads the base field with as, so an object of another type reads back as null.
        /// </summary>
        public new VElementId Left
        {
            get { return mLeft as VElementId; }
            set { mLeft = value; }
        }

        public new VElementId Right
        {
            get { return mRight as VElementId; }
            set { mRight = value; }
        }

        public ElementIdDiff(VElementId left, VElementId right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ElementIdDiff(VElementId left, VElementId right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ElementIdDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitElementId(this);
        }

        /// <summary>
        /// Added selects Right; every other result, Unknown included, selects Left, which can be
        /// null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitElementId(Right);
            }
            else
            {
                visitor.VisitElementId(Left);
            }
        }
    }
}
