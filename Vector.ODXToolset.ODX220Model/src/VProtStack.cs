/*
 * A named protocol stack element. VQualified supplies the short name, long name and description,
 * and this class adds the PDU protocol type and the physical link type as plain strings with no
 * presence checks.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element PROT-STACK.
    /// </summary>
    public class VProtStack : VQualified
    {
        protected string mPduProtocolType;
        protected string mPhysicalLinkType;

        public VProtStack(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetPduProtocolType() { return mPduProtocolType; }
        public void SetPduProtocolType(string iPduProtocolType) { mPduProtocolType = iPduProtocolType; }

        public string GetPhysicalLinkType() { return mPhysicalLinkType; }
        public void SetPhysicalLinkType(string iPhysicalLinkType) { mPhysicalLinkType = iPhysicalLinkType; }

        /// <summary>
        /// The visitor chooses its handler from the concrete type, which here is VisitProtStack.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitProtStack(this); }
    }
}
