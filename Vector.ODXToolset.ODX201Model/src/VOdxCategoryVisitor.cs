namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// One abstract method per top-level category that VOdx.HandleTag accepts; a new category needs
    /// a method here and in every visitor.
    /// </summary>
    public abstract class VOdxCategoryVisitor
    {
        public abstract void VisitComparamSpec(VComparamSpec visited);

        public abstract void VisitDiagLayerContainer(VDiagLayerContainer visited);

        public abstract void VisitFlash(VFlash visited);

        public abstract void VisitMultipleEcuJobSpec(VMultipleEcuJobSpec visited);

        public abstract void VisitVehicleInfoSpec(VVehicleInfoSpec visited);
        
        /// <summary>
        /// Dispatcher Method for Visitor
        /// </summary>
        /// <param name="iOdxCategory">OdxElement for which the followed class method is to called</param>
        public void DispatchOdxCategory(VOdxCategory iOdxCategory)
        {
            // Double dispatch: the category's Accept picks the matching Visit overload; a null
            // category throws NullReferenceException.
            iOdxCategory.Accept(this);
        }
    }
}
