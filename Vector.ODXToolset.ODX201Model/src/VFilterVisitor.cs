/*
 * Visitor over the two filter kinds; DispatchFilter lets the filter's own Accept pick which Visit
 * method runs.
 */
namespace Vector.ODXToolset.ODX201Model
{
public abstract class VFilterVisitor
{
	public abstract void VisitAddrdefFilter (VAddrdefFilter visited);
	public abstract void VisitSizedefFilter (VSizedefFilter visited);
	
	public void DispatchFilter (VFilter iFilter) 
	{
		iFilter.Accept(this);
	}
}

}
