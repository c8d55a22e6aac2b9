/*
 * Visitor over the eleven parameter kinds: DispatchParam calls the parameter's Accept, which calls
 * back the one Visit method for its concrete type. These are the same kinds that
 * VParamCollection.HandleTag accepts.
 */
namespace Vector.ODXToolset.ODX201Model
{
    public abstract class VParamVisitor
    {
        public void DispatchParam(VParam iParam)
        {
            iParam.Accept(this);
        }
        public abstract void VisitCodedConst(VCodedConst visited);
        public abstract void VisitDynamic(VDynamic visited);
        public abstract void VisitLengthKey(VLengthKey visited);
        public abstract void VisitMatchingRequestParam(VMatchingRequestParam visited);
        public abstract void VisitPhysConst(VPhysConst visited);
        public abstract void VisitReserved(VReserved visited);
        public abstract void VisitSystem(VSystem visited);
        public abstract void VisitTableKey(VTableKey visited);
        public abstract void VisitTableStruct(VTableStruct visited);
        public abstract void VisitValue(VValue visited);
        public abstract void VisitTableEntry(VTableEntry visited);
    }
}
