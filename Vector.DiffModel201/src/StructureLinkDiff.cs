/*
 * Stores a left and a right structure link together with the DiffResult of comparing them, and
 * derives directly from the element diff. The Left and Right properties cast the base fields to
 * VStructureLink. Accept offers a visitor either the diff itself or one link, selected by the
 * result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for structure link
    /// </summary>
    public class StructureLinkDiff : OdxElementDiff, IDiffElement
    {
        public new VStructureLink Left
        {
            get { return mLeft as VStructureLink; }
            set { mLeft = value; }
        }

        public new VStructureLink Right
        {
            get { return mRight as VStructureLink; }
            set { mRight = value; }
        }

        /// <summary>
        /// All state lives in the base class; this constructor only forwards its arguments.
        /// </summary>
        public StructureLinkDiff(VStructureLink left, VStructureLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public StructureLinkDiff(VStructureLink left, VStructureLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private StructureLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStructureLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitStructureLink(Right);
            }
            else
            {
                visitor.VisitStructureLink(Left);
            }
        }
    }
}
