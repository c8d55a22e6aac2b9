/*
 * Holds a left and a right VRequestLink with their DiffResult on top of OdxElementDiff. Diff-model
 * visitors receive the diff through VisitRequestLink, and element visitors receive one side chosen
 * by the result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for request link
    /// </summary>
    public class RequestLinkDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left; a stored object that is not a VRequestLink reads as null here,
        /// though the setter accepts it.
        /// </summary>
        public new VRequestLink Left
        {
            get { return mLeft as VRequestLink; }
            set { mLeft = value; }
        }

        public new VRequestLink Right
        {
            get { return mRight as VRequestLink; }
            set { mRight = value; }
        }

        /// <summary>
        /// The result passes unchanged to OdxElementDiff; the two-argument overload supplies
        /// Unknown.
        /// </summary>
        public RequestLinkDiff(VRequestLink left, VRequestLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public RequestLinkDiff(VRequestLink left, VRequestLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private RequestLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitRequestLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added sends Right; any other result sends Left, which may be null.
            if (Result == DiffResult.Added)
            {
                visitor.VisitRequestLink(Right);
            }
            else
            {
                visitor.VisitRequestLink(Left);
            }
        }
    }
}
