/*
 * Holds the diff between a left and a right environment data connector collection. The child diffs
 * live in a DiffList kept in the inherited property map under one fixed key. The constructor
 * creates that list with room for the larger side. The typed Left and Right properties cast the
 * inherited sides and yield null for a side of another type.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class EnvDataConnectorCollectionDiff : OdxElementDiff
    {
        public DiffList<OdxElementDiff> EnvDataConnector
        {
            get
            {
                // The getter yields null when the map is absent, the key is absent, or the stored
                // value has a different list type; the key must match the setter and constructor.
                IDiffElement child = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("EnvDataConnectorCollection", out child);
                }

                return child as DiffList<OdxElementDiff>;
            }

            set { this.mProperties["EnvDataConnectorCollection"] = value; }

        }

        public VEnvDataConnectorCollection Left
        {
            get { return this.mLeft as VEnvDataConnectorCollection; }
            set { this.mLeft = value; }
        }

        public VEnvDataConnectorCollection Right
        {
            get { return this.mRight as VEnvDataConnectorCollection; }
            set { this.mRight = value; }
        }

        public EnvDataConnectorCollectionDiff(VEnvDataConnectorCollection left, VEnvDataConnectorCollection right, DiffResult result)
            : base(left, right, result)
        {
            // For example, 4 connectors on the left and 1 on the right gives capacity 4; with no
            // sides the list starts empty.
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

            this.mProperties["EnvDataConnectorCollection"] = new DiffList<OdxElementDiff>(capacity);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEnvDataConnectorCollection(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an added element lacks a left side, so it is the one case that visits the
            // right; removed, unknown and other results use the left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitEnvDataConnectorCollection(this.Right);
            }
            else
            {
                visitor.VisitEnvDataConnectorCollection(this.Left);
            }
        }

        public EnvDataConnectorCollectionDiff(VEnvDataConnectorCollection left, VEnvDataConnectorCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides null gives an empty child list and an Unknown result.
        /// </summary>
        private EnvDataConnectorCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
