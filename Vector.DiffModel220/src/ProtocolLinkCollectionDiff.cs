/*
 * Compares two ProtocolLink collections on top of OdxElementDiff, keeping the per-item diffs in a
 * DiffList under the "ProtocolLinkCollection" key of the inherited property dictionary. The
 * constructor creates that list from the two inputs before the comparing code fills it. Typed Left
 * and Right hide the base members and cast the stored objects back to the collection type. For the
 * ODX element visitor it hands on the right version of an added collection and the left version
 * otherwise.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ProtocolLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter uses the "ProtocolLinkCollection" key, not the property name ProtocolLink,
        /// and returns null when the entry is absent, of another type, or the dictionary was
        /// cleared.
        /// </summary>
        public Vector.DiffModel220.DiffList<Vector.DiffModel220.OdxElementDiff> ProtocolLink
        {
            get
            {
                IDiffElement storage = null;

                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("ProtocolLinkCollection", out storage);
                }

                return storage as Vector.DiffModel220.DiffList<Vector.DiffModel220.OdxElementDiff>;
            }
            set { this.mProperties["ProtocolLinkCollection"] = value; }
        }

        /// <summary>
        /// The 'as' cast yields null, not an exception, when the stored left object is some other
        /// element type.
        /// </summary>
        public new Vector.ODXToolset.ODX220Model.VProtocolLinkCollection Left
        {
            get
            {
                return this.mLeft as Vector.ODXToolset.ODX220Model.VProtocolLinkCollection;
            }
            set
            {
                this.mLeft = value;
            }
        }

        public new Vector.ODXToolset.ODX220Model.VProtocolLinkCollection Right
        {
            get
            {
                return this.mRight as Vector.ODXToolset.ODX220Model.VProtocolLinkCollection;
            }
            set
            {
                this.mRight = value;
            }
        }

        /// <summary>
        /// Needs mProperties from the base constructor, as it is indexed below. The list length
        /// takes the larger count, e.g. left 7 and right 3 gives 7; one missing side uses the
        /// other's count, and two missing sides give 0.
        /// </summary>
        public ProtocolLinkCollectionDiff(VProtocolLinkCollection left, VProtocolLinkCollection right, DiffResult result)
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

            this.mProperties["ProtocolLinkCollection"] = new Vector.DiffModel220.DiffList<Vector.DiffModel220.OdxElementDiff>(length);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProtocolLinkCollection(this);
        }

        /// <summary>
        /// If new element has been added only Right branch is visited.
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right; Deleted, Identical and Unknown visit Left, which can be
            // null when only a right collection was supplied.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitProtocolLinkCollection(this.Right);
            }
            else
            {
                visitor.VisitProtocolLinkCollection(this.Left);
            }
        }

        public ProtocolLinkCollectionDiff(VProtocolLinkCollection left, VProtocolLinkCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Yields an Unknown diff with both sides null and a list of length 0.
        /// </summary>
        private ProtocolLinkCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

    }
}
