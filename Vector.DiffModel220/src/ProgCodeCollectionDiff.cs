/*
 * Compares two ProgCode collections on top of OdxElementDiff, keeping the per-item diffs in a
 * DiffList under the "ProgCodeCollection" key of the inherited property dictionary. The
 * constructor sizes that list from the two inputs before anyone fills it. Typed Left and Right
 * hide the base members and cast the stored objects back to the collection type. For the ODX
 * element visitor it passes on one side, chosen from Result, so an added collection is seen
 * through its new version.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ProgCodeCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The property is named ProgCode but reads the "ProgCodeCollection" key, which the
        /// constructor fills; a cleared dictionary or a different stored type gives null.
        /// </summary>
        public Vector.DiffModel220.DiffList<Vector.DiffModel220.OdxElementDiff> ProgCode
        {
            get
            {
                IDiffElement storage = null;

                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("ProgCodeCollection", out storage);
                }

                return storage as Vector.DiffModel220.DiffList<Vector.DiffModel220.OdxElementDiff>;
            }
            set { this.mProperties["ProgCodeCollection"] = value; }
        }

        /// <summary>
        /// The 'as' cast returns null when the stored object is not a VProgCodeCollection, for
        /// example if the base Left was set to another element.
        /// </summary>
        public new Vector.ODXToolset.ODX220Model.VProgCodeCollection Left
        {
            get
            {
                return this.mLeft as Vector.ODXToolset.ODX220Model.VProgCodeCollection;
            }
            set
            {
                this.mLeft = value;
            }
        }

        public new Vector.ODXToolset.ODX220Model.VProgCodeCollection Right
        {
            get
            {
                return this.mRight as Vector.ODXToolset.ODX220Model.VProgCodeCollection;
            }
            set
            {
                this.mRight = value;
            }
        }

        /// <summary>
        /// The base constructor must have created mProperties, since it is indexed below. The list
        /// takes the larger count, e.g. left 4 and right 1 gives 4; a single side gives its own
        /// count and no sides gives 0.
        /// </summary>
        public ProgCodeCollectionDiff(VProgCodeCollection left, VProgCodeCollection right, DiffResult result)
            : base(left, right, result)
        {
            int length = 0;
            if (left != null)
            {
                if (right != null)
                {
                    length = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    length = left.Count();
                }
            }
            else if (right != null)
            {
                length = right.Count();
            }

            this.mProperties["ProgCodeCollection"] = new Vector.DiffModel220.DiffList<Vector.DiffModel220.OdxElementDiff>(length);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProgCodeCollection(this);
        }

        /// <summary>
        /// If new element has been added only Right branch is visited.
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Every result other than Added, including Deleted, Identical and Unknown, visits
            // Left, which is null when only a right side was supplied.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitProgCodeCollection(this.Right);
            }
            else
            {
                visitor.VisitProgCodeCollection(this.Left);
            }
        }

        public ProgCodeCollectionDiff(VProgCodeCollection left, VProgCodeCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Yields an Unknown diff with no sides and a list of length 0.
        /// </summary>
        private ProgCodeCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

    }
}
