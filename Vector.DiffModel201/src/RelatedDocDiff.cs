/*
 * Holds a left and a right VRelatedDoc with a DiffResult on top of OdxElementDiff. Diff-model
 * visitors get the diff via VisitRelatedDoc, and element visitors get the side that the result
 * chooses.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for related doc
    /// </summary>
    public class RelatedDocDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left; the as cast returns null for a stored object of any other type.
        /// </summary>
        public new VRelatedDoc Left
        {
            get { return mLeft as VRelatedDoc; }
            set { mLeft = value; }
        }

        public new VRelatedDoc Right
        {
            get { return mRight as VRelatedDoc; }
            set { mRight = value; }
        }

        public RelatedDocDiff(VRelatedDoc left, VRelatedDoc right, DiffResult result)
            : base(left, right, result)
        {
        }

        public RelatedDocDiff(VRelatedDoc left, VRelatedDoc right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Usable only from inside the class; it creates a diff with null sides and an Unknown
        /// result.
        /// </summary>
        private RelatedDocDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitRelatedDoc(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added hands Right to the visitor; any other result hands Left, possibly null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitRelatedDoc(Right);
            }
            else
            {
                visitor.VisitRelatedDoc(Left);
            }
        }
    }
}
