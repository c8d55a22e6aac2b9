/*
 * Abstract QualifiedDiff base that types Left and Right as VLogicalLink. It overrides neither
 * Accept overload, and MemberLogicalLinkDiff supplies them.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for logical link
    /// </summary>
    public abstract class LogicalLinkDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The getter returns null if mLeft is not a VLogicalLink.
        /// </summary>
        public new VLogicalLink Left
        {
            get { return mLeft as VLogicalLink; }
            set { mLeft = value; }
        }

        public new VLogicalLink Right
        {
            get { return mRight as VLogicalLink; }
            set { mRight = value; }
        }

        public LogicalLinkDiff(VLogicalLink left, VLogicalLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public LogicalLinkDiff(VLogicalLink left, VLogicalLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Being private, this constructor is out of reach of derived classes, which chain to a
        /// public constructor instead.
        /// </summary>
        private LogicalLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
