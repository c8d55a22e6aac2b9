namespace Vector.ODXToolset.ODX201Model
{
    #region VTargetAddrOffsetVisitor
    /// <summary>
    /// Implements the visitor pattern for the subtypes of VTargetAddrOffset.
    /// Lets you dispatch substitution group members (on concrete classes to methods.
    /// </summary>
    public abstract class VTargetAddrOffsetVisitor
    {
        public abstract void VisitNegOffset(VNegOffset visited);
        public abstract void VisitPosOffset(VPosOffset visited);
        
        /// <summary>
        /// Dispatcher: Calls Accept on the given TargetAddrOffset.
        /// </summary>
        /// <param name="iTargetAddrOffset">TargetAddrOffset upon whichs concrete class Accept is to be called.</param>
        public void DispatchTargetAddrOffset( VTargetAddrOffset iTargetAddrOffset )
        {
            // Double dispatch: the offset's own Accept calls the visit method that matches its
            // concrete type.
            iTargetAddrOffset.Accept( this );
        }
    };
    #endregion	
}
