/*
 * Visitor over the four parent-reference kinds; DispatchParentRef lets the reference's Accept
 * choose the matching Visit method, mirroring VParentRefCollection.HandleTag's four tags.
 */
namespace Vector.ODXToolset.ODX201Model
{
    public abstract class VParentRefVisitor
    {
        public void DispatchParentRef(VParentRef iParentRef)
        {
            iParentRef.Accept(this);
        }

        public abstract void VisitBaseVariantRef(VBaseVariantRef visited);
        public abstract void VisitEcuSharedDataRef(VEcuSharedDataRef visited);
        public abstract void VisitFunctionalGroupRef(VFunctionalGroupRef visited);
        public abstract void VisitProtocolRef(VProtocolRef visited);
    }
}
