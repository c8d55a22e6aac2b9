/*
 * Diffs two VRelatedDiagCommRefCollection objects. The constructor stores an empty DiffList of
 * item diffs in mProperties under the key "RelatedDiagCommRefCollection", and the
 * RelatedDiagCommRef property later reads or replaces that entry, so all three places must use the
 * same key string. Visitors reach VisitRelatedDiagCommRefCollection with either the diff or one
 * side.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff of two related diag comm ref collections; the item diffs are kept under the key
    /// "RelatedDiagCommRefCollection".
    /// </summary>
    public class RelatedDiagCommRefCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter tolerates a null mProperties and a missing key. It returns null in both
        /// cases, and also when the stored entry is not a DiffList&lt;OdxElementDiff&gt;.
        /// </summary>
        public DiffList<OdxElementDiff> RelatedDiagCommRef
        {
            get
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("RelatedDiagCommRefCollection", out diff);
                }
                return diff as DiffList<OdxElementDiff>;
            }
            // The setter indexes mProperties without a null check and overwrites the list created
            // by the constructor.
            set { mProperties["RelatedDiagCommRefCollection"] = value; }
        }

        public new VRelatedDiagCommRefCollection Left
        {
            get { return mLeft as VRelatedDiagCommRefCollection; }
            set { mLeft = value; }
        }

        public new VRelatedDiagCommRefCollection Right
        {
            get { return mRight as VRelatedDiagCommRefCollection; }
            set { mRight = value; }
        }

        public RelatedDiagCommRefCollectionDiff(VRelatedDiagCommRefCollection left, VRelatedDiagCommRefCollection right, DiffResult result)
            : base(left, right, result)
        {
            // The count takes the larger side if both exist, otherwise the side present. For
            // example, 2 and 7 give 7, 6 and null give 6, and both null give 0.
            int count = 0;
            if (left != null)
            {
                count = right != null ? Math.Max(left.Count(), right.Count()) : left.Count();
            }
            else if (right != null)
            {
                count = right.Count();
            }
            // The body runs after the base constructor and indexes mProperties directly, so the
            // base must already have created it.
            mProperties["RelatedDiagCommRefCollection"] = new DiffList<OdxElementDiff>(count);
        }

        public RelatedDiagCommRefCollectionDiff(VRelatedDiagCommRefCollection left, VRelatedDiagCommRefCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private RelatedDiagCommRefCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitRelatedDiagCommRefCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added routes Right to the visitor; any other result routes Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitRelatedDiagCommRefCollection(Right);
            }
            else
            {
                visitor.VisitRelatedDiagCommRefCollection(Left);
            }
        }
    }
}
