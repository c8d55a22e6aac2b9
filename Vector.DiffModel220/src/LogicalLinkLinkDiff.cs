/*
 * Represents the comparison of two VLogicalLinkLink elements, pairing a generic Link sub-diff with
 * a nested LogicalLinkDiff in the inherited keyed property store. Like the other diff types, it
 * exposes the compared elements as Left and Right and offers two Accept overloads: one passes this
 * diff to a diff-model visitor, the other passes the left or right element to an element visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class LogicalLinkLinkDiff : OdxElementDiff
    {
        /// <summary>
        /// Accepts any ILinkDiff implementation; reads return null when nothing implementing that
        /// interface is stored under "Link".
        /// </summary>
        public ILinkDiff Link
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("Link", out result);
                }
                return result as ILinkDiff;
            }
            set
            {
                mProperties["Link"] = value;
            }
        }
        public LogicalLinkDiff LogicalLink
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("LogicalLink", out result);
                }
                return result as LogicalLinkDiff;
            }
            set
            {
                mProperties["LogicalLink"] = value;
            }
        }
        /// <summary>
        /// The getters cast mLeft and mRight, so they yield null for an unset side.
        /// </summary>
        public VLogicalLinkLink Left { get { return mLeft as VLogicalLinkLink; } set { mLeft = value; } }
        public VLogicalLinkLink Right { get { return mRight as VLogicalLinkLink; } set { mRight = value; } }

        /// <summary>
        /// Creates a new LogicalLinkLinkDiff object.
        /// </summary>
        public LogicalLinkLinkDiff(VLogicalLinkLink left, VLogicalLinkLink right, DiffResult result)
            : base(left, right, result)
        {

        }

        /// <summary>
        /// Creates a LogicalLinkLinkDiff element that has a diff state DiffResult.Unknown
        /// </summary>
        public LogicalLinkLinkDiff(VLogicalLinkLink left, VLogicalLinkLink right)
            : this(left, right, DiffResult.Unknown)
        {

        }

        /// <summary>
        /// Creates an Unknown diff with both sides null; because it is private, it cannot be called
        /// from outside this class.
        /// </summary>
        private LogicalLinkLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Accepts an Odx diff model visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLogicalLinkLink(this);
        }

        /// <summary>
        /// Accepts an Odx element visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is visited only for Added; for Unknown or any other result, the left element
            // goes to the visitor.
            if(Result == DiffResult.Added)
            {
                visitor.VisitLogicalLinkLink(Right);
            }
            else
            {
                visitor.VisitLogicalLinkLink(Left);
            }
        }
    }
}
