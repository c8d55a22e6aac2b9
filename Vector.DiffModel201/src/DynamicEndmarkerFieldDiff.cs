/*
 * Holds a left and right VDynamicEndmarkerField with a DiffResult on a QualifiedDiff base and
 * dispatches visitors: the diff itself goes to a diff-model visitor, one side to an element
 * visitor.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for dynamic endmarker field
    /// </summary>
    public class DynamicEndmarkerFieldDiff : QualifiedDiff, IDiffElement
    {
        public new VDynamicEndmarkerField Left
        {
            get { return mLeft as VDynamicEndmarkerField; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Typed view over mRight; the as cast returns null for any other stored type.
        /// </summary>
        public new VDynamicEndmarkerField Right
        {
            get { return mRight as VDynamicEndmarkerField; }
            set { mRight = value; }
        }

        public DynamicEndmarkerFieldDiff(VDynamicEndmarkerField left, VDynamicEndmarkerField right, DiffResult result)
            : base(left, right, result)
        {
        }

        public DynamicEndmarkerFieldDiff(VDynamicEndmarkerField left, VDynamicEndmarkerField right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private; reachable only inside the class, it leaves both sides null and the result
        /// Unknown.
        /// </summary>
        private DynamicEndmarkerFieldDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDynamicEndmarkerField(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added is the only result that selects Right; all others pass Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDynamicEndmarkerField(Right);
            }
            else
            {
                visitor.VisitDynamicEndmarkerField(Left);
            }
        }
    }
}
