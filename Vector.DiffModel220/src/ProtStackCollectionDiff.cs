/*
 * Compares two ProtStack collections on top of OdxElementDiff, holding the per-item diffs in a
 * DiffList stored under the "ProtStackCollection" key of the inherited property dictionary. The
 * list is created in the constructor, sized from the inputs, and filled later by the comparing
 * code. Left and Right hide the base members with typed views cast back from the stored objects.
 * The ODX element visitor receives Right for an Added result and Left in every other case.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ProtStackCollectionDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Reads the "ProtStackCollection" key even though the property is named ProtStack; null is
        /// returned if the entry is missing, of another type, or the dictionary was cleared.
        /// </summary>
        public Vector.DiffModel220.DiffList<Vector.DiffModel220.OdxElementDiff> ProtStack
        {
            get
            {
                IDiffElement storage = null;

                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("ProtStackCollection", out storage);
                }

                return storage as Vector.DiffModel220.DiffList<Vector.DiffModel220.OdxElementDiff>;
            }
            set { this.mProperties["ProtStackCollection"] = value; }
        }

        /// <summary>
        /// The 'as' cast gives null rather than throwing when the stored left object is not a
        /// VProtStackCollection.
        /// </summary>
        public new Vector.ODXToolset.ODX220Model.VProtStackCollection Left
        {
            get
            {
                return this.mLeft as Vector.ODXToolset.ODX220Model.VProtStackCollection;
            }
            set
            {
                this.mLeft = value;
            }
        }

        public new Vector.ODXToolset.ODX220Model.VProtStackCollection Right
        {
            get
            {
                return this.mRight as Vector.ODXToolset.ODX220Model.VProtStackCollection;
            }
            set
            {
                this.mRight = value;
            }
        }

        /// <summary>
        /// Relies on the base constructor having created mProperties. The list length is the larger
        /// count, e.g. left 2 and right 6 gives 6; with only one side present it is that side's
        /// count, and with neither it is 0.
        /// </summary>
        public ProtStackCollectionDiff(VProtStackCollection left, VProtStackCollection right, DiffResult result)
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

            this.mProperties["ProtStackCollection"] = new Vector.DiffModel220.DiffList<Vector.DiffModel220.OdxElementDiff>(length);
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProtStackCollection(this);
        }

        /// <summary>
        /// If new element has been added only Right branch is visited.
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result routes to Right; Deleted, Identical and Unknown all visit Left,
            // which may be null if no left side was given.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitProtStackCollection(this.Right);
            }
            else
            {
                visitor.VisitProtStackCollection(this.Left);
            }
        }

        public ProtStackCollectionDiff(VProtStackCollection left, VProtStackCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Yields an Unknown diff with no sides and an empty list of length 0.
        /// </summary>
        private ProtStackCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

    }
}
