/*
 * Declares the lookups that turn a short-name reference into the model object it names, searching
 * within a given context element such as a diagnostic layer, a communication object, ECU memory or
 * the ODX root. Every method is abstract, so a concrete subclass supplies all of the lookup rules.
 * Overloads that share a name differ only in the type of context they search.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    using System;

    [Serializable()]
    public abstract class VAbstractSnrefResolver
    {
        /// <summary>
        /// Takes both a layer and a communication context; how the two are combined is left to the
        /// subclass.
        /// </summary>
        public abstract IInParamIf ResolveInParamIfSnref(String iShortName, VDiagLayer iDiagLayerContext, VDiagComm iDiagCommContext);

        public abstract IOutParamIf ResolveOutParamIfSnref(String iShortName, VDiagLayer iDiagLayerContext, VDiagComm iDiagCommContext);

        public abstract IOutParamIf ResolveOutParamIfSnref(String iShortName, VMultipleEcuJob iContext);

        public abstract VSession ResolveSessionSnref(String iShortName, VEcuMem iContext);

        public abstract IIdentIf ResolveIdentIfSnref(String iShortName, VEcuMem iContext);

        public abstract VProtocol ResolveProtocolSnref(String iShortName, VOdx iContext);

        public abstract VDiagVariable ResolveDiagVariableSnref(String iShortName, VDiagLayer iContext);
    
        public abstract VDiagComm ResolveDiagCommSnref(String iShortName, VDiagLayer iContext);
    
        public abstract VDiagComm ResolveDiagCommSnref(String iShortName, VEcuMemConnector iContext);

        public abstract VDopBase ResolveDopBaseSnref(String iShortName, VDiagLayer iContext);
    
        public abstract VDataObjectProp ResolveDataObjectPropSnref(String iShortName, VDiagLayer iContext);
    
        /// <summary>
        /// The three ResolveParamSnref overloads differ only in whether the parameter is sought in
        /// a request, a response or a basic structure. Each overload also receives the layer.
        /// </summary>
        public abstract VParam ResolveParamSnref(String iShortName, VRequest iRequestContext, VDiagLayer iDiagLayerContext);
    	
        public abstract VParam ResolveParamSnref(String iShortName, VResponse iResponseContext, VDiagLayer iDiagLayerContext);
    
        public abstract VParam ResolveParamSnref(String iShortName, VBasicStructure iBasicStructureContext, VDiagLayer iDiagLayerContext);
    
        public abstract VTable ResolveTableSnref(String iShortName, VDiagLayer iContext);
    }
}
