/*
 * Holds the comparison of two VOwnIdentCollection objects together with a DiffResult. The
 * per-entry diffs live in a DiffList stored in the inherited mProperties map under
 * "OwnIdentCollection", which the OwnIdent property reads and writes. The constructor creates that
 * list with a size taken from the larger side, and the Accept overloads route either this diff or
 * one compared collection to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{

    public class OwnIdentCollectionDiff : OdxElementDiff, IDiffElement
    {
        public DiffList<OdxElementDiff> OwnIdent
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("OwnIdentCollection", out element);
                }
            
                // The as-cast turns a value of any other type under this key into null rather than
                // throwing.
                return element as DiffList<OdxElementDiff>;
            }
            set { mProperties["OwnIdentCollection"] = (IDiffElement)value; }
        }

        public VOwnIdentCollection Left
        {
            get { return mLeft as VOwnIdentCollection; }
            set { mLeft = value; }
        }

        public VOwnIdentCollection Right
        {
            get { return mRight as VOwnIdentCollection; }
            set { mRight = value; }
        }

        public OwnIdentCollectionDiff(VOwnIdentCollection left, VOwnIdentCollection right, DiffResult result)
            : base((VOdxElement)left, (VOdxElement)right, result)
        {
            // When only one side exists, its count alone sets the size; for example, left null
            // with right 6 gives 6, and both null give 0.
            int newListSize = 0;
            if (left != null)
            {
                if (right != null)
                {
                    newListSize = System.Math.Max(left.Count(), right.Count());
                }
                else
                {
                    newListSize = left.Count();
                }
            }
            else if (right != null)
            {
                newListSize = right.Count();
            }

            mProperties["OwnIdentCollection"] = new DiffList<OdxElementDiff>(newListSize);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitOwnIdentCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added diff visits Right; any other result visits Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitOwnIdentCollection(Right);
            }
            else
            {
                visitor.VisitOwnIdentCollection(Left);
            }
        }

        public OwnIdentCollectionDiff(VOwnIdentCollection left, VOwnIdentCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains with both sides null and Unknown, so the resulting diff holds an empty list of
        /// size 0.
        /// </summary>
        private OwnIdentCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
