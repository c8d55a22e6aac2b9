/*
 * Holds the diff between two environment data link collections. The child diffs live in a
 * DiffList<EnvDataLinkDiff> stored in the inherited property map under one key. The constructor
 * creates that list sized from the two sides. The element visitor receives whichever side exists
 * for the result.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class EnvDataLinkCollectionDiff : OdxElementDiff
    {
        public DiffList<EnvDataLinkDiff> EnvDataLink
        {
            get
            {
                // A stored list with any element type other than EnvDataLinkDiff also makes the
                // getter return null, not only a missing map or key.
                IDiffElement child = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("EnvDataLinkCollection", out child);
                }

                return child as DiffList<EnvDataLinkDiff>;
            }

            set { this.mProperties["EnvDataLinkCollection"] = value; }

        }

        public VEnvDataLinkCollection Left
        {
            get { return this.mLeft as VEnvDataLinkCollection; }
            set { this.mLeft = value; }
        }

        public VEnvDataLinkCollection Right
        {
            get { return this.mRight as VEnvDataLinkCollection; }
            set { this.mRight = value; }
        }

        public EnvDataLinkCollectionDiff(VEnvDataLinkCollection left, VEnvDataLinkCollection right, DiffResult result)
            : base(left, right, result)
        {
            // With 0 links on the left and 7 on the right, capacity is 7; a null side counts as
            // absent rather than as zero.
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

            this.mProperties["EnvDataLinkCollection"] = new DiffList<EnvDataLinkDiff>(capacity);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEnvDataLinkCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Visits the right side for Added and the left side for every other result.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitEnvDataLinkCollection(this.Right);
            }
            else
            {
                visitor.VisitEnvDataLinkCollection(this.Left);
            }
        }
        public EnvDataLinkCollectionDiff(VEnvDataLinkCollection left, VEnvDataLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Chains with two null sides, which gives an empty list and an Unknown result.
        /// </summary>
        private EnvDataLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
