namespace Vector.ODXToolset.ODX201Model
{

    /// <summary>
    /// Provides all the functions to visit an InfoComponent object
    /// </summary>
    public abstract class VInfoComponentVisitor
    {
        /// <summary>
        /// This function visits InfoComponent.
        /// </summary>
        /// <param name="iInfoComponent">InfoComponent type object to visit.</param>
        public void DispatchInfoComponent(VInfoComponent iInfoComponent)
        {
            // Double dispatch: the component calls back the Visit method that matches its own
            // kind.
            iInfoComponent.Accept(this);
        }

        /// <summary>
        /// This function visits EcuProxy.
        /// </summary>
        /// <param name="visited">EcuProxy.</param>
        public abstract void VisitEcuProxy(VEcuProxy visited);

        /// <summary>
        /// This function visits ModelYear.
        /// </summary>
        /// <param name="visited">ModelYear.</param>
        public abstract void VisitModelYear(VModelYear visited);

        /// <summary>
        /// This function visits Oem.
        /// </summary>
        /// <param name="visited">Oem.</param>
        public abstract void VisitOem(VOem visited);

        /// <summary>
        /// This function visits VehicleModel.
        /// </summary>
        /// <param name="visited">VehicleModel.</param>
        public abstract void VisitVehicleModel(VVehicleModel visited);

        /// <summary>
        /// This function visits VehicleType.
        /// </summary>
        /// <param name="visited">VehicleType.</param>
        public abstract void VisitVehicleType(VVehicleType visited);
	}
}
