/*
 * A protocol element in the hierarchy that points to a comparam spec and to a protocol stack. Each
 * target is held in its own link child, read and written through plain accessors.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element PROTOCOL.
    /// </summary>
    public class VProtocol : VHierarchyElement
    {
        protected VComparamSpecLink mComparamSpecRef;
        protected VProtStackLink mProtStackSnref;

        public VProtocol(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VComparamSpecLink GetComparamSpecRef() { return mComparamSpecRef; }
        public void SetComparamSpecRef(VComparamSpecLink iComparamSpecRef) { mComparamSpecRef = iComparamSpecRef; }

        public VProtStackLink GetProtStackSnref() { return mProtStackSnref; }
        public void SetProtStackSnref(VProtStackLink iProtStackSnref) { mProtStackSnref = iProtStackSnref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitProtocol(this); }

        /// <summary>
        /// The base step runs first so inherited children are handled. Then each of the two link
        /// fields is replaced by what CloneChild returns for it, in field order.
        /// </summary>
        internal override void CloneChildren()
        {
            base.CloneChildren();
            mComparamSpecRef = CloneChild(mComparamSpecRef);
            mProtStackSnref = CloneChild(mProtStackSnref);
        }
    }
}
