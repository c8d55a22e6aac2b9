namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Abstract visitor for diag layers
    /// </summary>
    public abstract class VDiagLayerVisitor
    {
        /// <summary>
        /// See <see cref="VBaseVariant.Accept"/>
        /// </summary>
        /// <param name="visited"></param>
        public abstract void VisitBaseVariant(VBaseVariant visited);

        /// <summary>
        /// See <see cref="VProtocol.Accept"/>
        /// </summary>
        /// <param name="visited"></param>
        public abstract void VisitProtocol(VProtocol visited);

        /// <summary>
        /// See <see cref="VFunctionalGroup.Accept"/>
        /// </summary>
        /// <param name="visited"></param>
        public abstract void VisitFunctionalGroup(VFunctionalGroup visited);

        /// <summary>
        /// See <see cref="VEcuVariant.Accept"/>
        /// </summary>
        /// <param name="visited"></param>
        public abstract void VisitEcuVariant(VEcuVariant visited);

        /// <summary>
        /// See <see cref="VEcuSharedData.Accept"/>
        /// </summary>
        /// <param name="visited"></param>
        public abstract void VisitEcuSharedData(VEcuSharedData visited);

        /// <summary>
        /// Entry point for visiting any diag layer.
        /// </summary>
        /// <param name="iDiagLayer"></param>
        public void DispatchDiagLayer(VDiagLayer iDiagLayer)
        {
            // This is double dispatch: the layer's Accept calls back the matching Visit method for
            // its concrete type.
            iDiagLayer.Accept(this);
        }
    }
}
