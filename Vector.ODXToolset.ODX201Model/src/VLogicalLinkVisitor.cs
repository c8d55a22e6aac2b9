/*
 * Abstract visitor with one Visit method for each kind of logical link. DispatchLogicalLink starts
 * a visit by handing this visitor to the link's own Accept.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.ODXToolset.ODX201Model
{
	public abstract class VLogicalLinkVisitor
	{
		public abstract void VisitGatewayLogicalLink(VGatewayLogicalLink visited);
		public abstract void VisitMemberLogicalLink(VMemberLogicalLink visited);
		public void DispatchLogicalLink(VLogicalLink iLogicalLink)
		{
			iLogicalLink.Accept(this);
		}
	}
}
