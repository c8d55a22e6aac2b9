namespace Vector.ODXToolset.ODX201Model
{
	/// <summary>
	/// Double-dispatch base: each concrete segment calls the Visit method that matches its own
	/// type.
	/// </summary>
	public abstract class VPhysSegmentVisitor
	{
		// ---start of differentiated derivatives 
		public abstract void VisitAddrdefPhysSegment(VAddrdefPhysSegment visited);
		public abstract void VisitSizedefPhysSegment(VSizedefPhysSegment visited);
		// ---end of differentiated derivatives 
		/// <summary>
		/// Enables type safe dispatching from VPhysSegment level.
		/// </summary>
		/// <param name="iPhysSegment">Interface VPhysSegment::*->Accept()</param>
		public void DispatchPhysSegment(VPhysSegment iPhysSegment)
		{
			iPhysSegment.Accept(this);
		}
	} //class VPhysSegmentVisitor
}
