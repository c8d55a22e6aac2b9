/*
 * Typed diff node for a pair of VEcuMemLink elements, built on OdxElementDiff. It adds no state of
 * its own: it narrows Left and Right to the link type and routes the two visitor kinds.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for ecu mem link
    /// </summary>
    public class EcuMemLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// The getter uses an as-cast, so a base-level value of another type reads back as null
        /// instead of throwing.
        /// </summary>
        public new VEcuMemLink Left
        {
            get { return mLeft as VEcuMemLink; }
            set { mLeft = value; }
        }

        public new VEcuMemLink Right
        {
            get { return mRight as VEcuMemLink; }
            set { mRight = value; }
        }

        public EcuMemLinkDiff(VEcuMemLink left, VEcuMemLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public EcuMemLinkDiff(VEcuMemLink left, VEcuMemLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private EcuMemLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitEcuMemLink(this);
        }

        /// <summary>
        /// With Added the visitor gets Right. With any other result it gets Left, so a diff built
        /// with a null left and a non-Added result passes null.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            if (Result == DiffResult.Added)
            {
                visitor.VisitEcuMemLink(Right);
            }
            else
            {
                visitor.VisitEcuMemLink(Left);
            }
        }
    }
}
