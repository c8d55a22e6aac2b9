/*
 * Base for operations over the ten concrete DOP kinds, with one abstract Visit method per kind.
 * DispatchDopBase lets callers hold only a VDopBase and still reach the matching method.
 */
namespace Vector.ODXToolset.ODX201Model
{
    public abstract class VDopBaseVisitor
    {
        public abstract void VisitEnvData(VEnvData visited);
        public abstract void VisitStructure(VStructure visited);
        public abstract void VisitEnvDataDesc(VEnvDataDesc visited);
        public abstract void VisitStaticField(VStaticField visited);
        public abstract void VisitDynamicLengthField(VDynamicLengthField visited);
        public abstract void VisitDynamicEndmarkerField(VDynamicEndmarkerField visited);
        public abstract void VisitEndOfPduField(VEndOfPduField visited);
        public abstract void VisitMux(VMux visited);
        public abstract void VisitDataObjectProp(VDataObjectProp visited);
        public abstract void VisitDtcDop(VDtcDop visited);

        /// <summary>
        /// Dispatch goes through the element's own Accept overload taking this visitor, which
        /// selects the Visit method.
        /// </summary>
        public void DispatchDopBase(VDopBase iDopBase)
        {
            iDopBase.Accept(this);
        }
    }
}
