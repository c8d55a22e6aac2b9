/*
 * Gives a traverser that derives from VOdxElementVisitor one protected virtual pre-processing hook
 * for each ODX model element, link, reference and collection type named here. Every hook has the
 * same body, which forwards its argument to DefaultProcess and does nothing else. A derived class
 * can change how one type is handled by overriding only that type's hook, and every other type
 * keeps the shared DefaultProcess path. The hooks keep no state of their own and do not call one
 * another, so they set no call order among themselves; any ordering depends only on how they are
 * invoked.
 */
namespace Vector.ODXToolset.ODX201Model
{
    public partial class VOdxElementTraverser : VOdxElementVisitor
    {
        /// <summary>
        /// An override of this hook replaces the whole default body. If the override should still
        /// get the DefaultProcess behaviour for a VVehicleConnector, it must call
        /// base.PreProcessVehicleConnector(item) itself; if it leaves that call out, DefaultProcess
        /// is skipped for this type only.
        /// </summary>
        protected virtual void PreProcessVehicleConnector(VVehicleConnector item)
        { DefaultProcess(item); }
        /// <summary>
        /// Single pins have their own hook, apart from the pin collection hook below. An override
        /// here receives VVehicleConnectorPin items only, so logic that must see the pin collection
        /// as a whole belongs in PreProcessVehicleConnectorPinCollection.
        /// </summary>
        protected virtual void PreProcessVehicleConnectorPin(VVehicleConnectorPin item)
        { DefaultProcess(item); }
        /// <summary>
        /// Overriding this collection hook has no effect on how the individual VVehicleConnectorPin
        /// items are handled, because those go through their own hook.
        /// </summary>
        protected virtual void PreProcessVehicleConnectorPinCollection(VVehicleConnectorPinCollection item)
        { DefaultProcess(item); }
        /// <summary>
        /// Because the hook is protected, only this class and classes derived from it can call it,
        /// while derived classes can still override it. Outside code cannot trigger the
        /// pre-processing of a single element directly.
        /// </summary>
        protected virtual void PreProcessCompanyRevisionInfo(VCompanyRevisionInfo item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCompanyDataLink(VCompanyDataLink item)
        { DefaultProcess(item); }
        /// <summary>
        /// A VProtocolRef and the VProtocol it names are different types with separate hooks.
        /// Custom handling added for the reference does not reach the protocol object, and the
        /// reverse also holds.
        /// </summary>
        protected virtual void PreProcessProtocolRef(VProtocolRef item)
        { DefaultProcess(item); }
        protected virtual void PreProcessProtocol(VProtocol item)
        { DefaultProcess(item); }
        /// <summary>
        /// The default body reads nothing from the VTable and changes nothing in it, so any effect
        /// for this type comes from DefaultProcess alone.
        /// </summary>
        protected virtual void PreProcessTable(VTable item)
        { DefaultProcess(item); }
        protected virtual void PreProcessAdminData(VAdminData item)
        { DefaultProcess(item); }
        /// <summary>
        /// The link type has a separate hook from PreProcessDataObjectProp, so overriding one
        /// leaves the other on the default path.
        /// </summary>
        protected virtual void PreProcessDataObjectPropLink(VDataObjectPropLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessRowWrapperCollection(VRowWrapperCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDynEndDopRef(VDynEndDopRef item)
        { DefaultProcess(item); }
        /// <summary>
        /// An override must declare exactly a VParamCollection parameter. A derived method that
        /// takes a base type instead counts as a new overload, not an override, and virtual
        /// dispatch to this hook would never reach it.
        /// </summary>
        protected virtual void PreProcessParamCollection(VParamCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEnvDataDesc(VEnvDataDesc item)
        { DefaultProcess(item); }
        protected virtual void PreProcessParamLink(VParamLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessOutParamIfLink(VOutParamIfLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEnvDataProxyCollection(VEnvDataProxyCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessTableStruct(VTableStruct item)
        { DefaultProcess(item); }
        protected virtual void PreProcessTableKeyLink(VTableKeyLink item)
        { DefaultProcess(item); }
        /// <summary>
        /// The item is passed to DefaultProcess without any check. If the argument is null, nothing
        /// here stops it, and the outcome depends on DefaultProcess.
        /// </summary>
        protected virtual void PreProcessModification(VModification item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDynamicEndmarkerField(VDynamicEndmarkerField item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMatchingComponent(VMatchingComponent item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMatchingComponentCollection(VMatchingComponentCollection item)
        { DefaultProcess(item); }
        /// <summary>
        /// In an override, the position of the base call decides the order of steps. Custom code
        /// placed before base.PreProcessSingleEcuJob(item) runs before DefaultProcess sees the job,
        /// and code placed after it runs once DefaultProcess has returned.
        /// </summary>
        protected virtual void PreProcessSingleEcuJob(VSingleEcuJob item)
        { DefaultProcess(item); }
        protected virtual void PreProcessProgCode(VProgCode item)
        { DefaultProcess(item); }
        protected virtual void PreProcessProgCodeCollection(VProgCodeCollection item)
        { DefaultProcess(item); }
        /// <summary>
        /// Input, output and negative output parameters each have an element hook and a collection
        /// hook, six hooks in all. A change meant to cover every parameter kind has to override
        /// each of them, because none of them forwards to another.
        /// </summary>
        protected virtual void PreProcessInputParam(VInputParam item)
        { DefaultProcess(item); }
        protected virtual void PreProcessInputParamCollection(VInputParamCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessOutputParam(VOutputParam item)
        { DefaultProcess(item); }
        protected virtual void PreProcessOutputParamCollection(VOutputParamCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessNegOutputParam(VNegOutputParam item)
        { DefaultProcess(item); }
        protected virtual void PreProcessNegOutputParamCollection(VNegOutputParamCollection item)
        { DefaultProcess(item); }
        /// <summary>
        /// The hook is virtual, so an override in a derived class is the one that runs whenever
        /// this method is called on an instance of that derived class, including calls made from
        /// code in this base class.
        /// </summary>
        protected virtual void PreProcessDataObjectProp(VDataObjectProp item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSdgCaption(VSdgCaption item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSizedefFilter(VSizedefFilter item)
        { DefaultProcess(item); }
        protected virtual void PreProcessAccessLevel(VAccessLevel item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDescription(VDescription item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDiagCommLink(VDiagCommLink item)
        { DefaultProcess(item); }
        /// <summary>
        /// Nothing in the hook catches exceptions. Anything thrown by DefaultProcess, or by an
        /// override, travels straight back to whoever invoked the hook for this VCompuMethod.
        /// </summary>
        protected virtual void PreProcessCompuMethod(VCompuMethod item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPhysicalType(VPhysicalType item)
        { DefaultProcess(item); }
        protected virtual void PreProcessInternalConstr(VInternalConstr item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFlashClassLink(VFlashClassLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFlashClass(VFlashClass item)
        { DefaultProcess(item); }
        /// <summary>
        /// The hook returns void, so it cannot report a result for the VOdx item. Any outcome an
        /// override produces must be kept on the item or in the traverser's own state.
        /// </summary>
        protected virtual void PreProcessOdx(VOdx item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDiagLayerContainer(VDiagLayerContainer item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDiagLayerContainerCollection(VDiagLayerContainerCollection item)
        { DefaultProcess(item); }
        /// <summary>
        /// The spec, its collection and VComparamSpecLink each have their own hook. Overriding this
        /// one changes handling only for VComparamSpec instances.
        /// </summary>
        protected virtual void PreProcessComparamSpec(VComparamSpec item)
        { DefaultProcess(item); }
        protected virtual void PreProcessComparamSpecCollection(VComparamSpecCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVehicleInfoSpec(VVehicleInfoSpec item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVehicleInfoSpecCollection(VVehicleInfoSpecCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFlash(VFlash item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFlashCollection(VFlashCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMultipleEcuJobSpec(VMultipleEcuJobSpec item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMultipleEcuJobSpecCollection(VMultipleEcuJobSpecCollection item)
        { DefaultProcess(item); }
        /// <summary>
        /// A derived class can declare its override of this hook as sealed override, so that
        /// classes further down cannot replace its handling of VEcuGroup.
        /// </summary>
        protected virtual void PreProcessEcuGroup(VEcuGroup item)
        { DefaultProcess(item); }
        protected virtual void PreProcessLogicalLinkLink(VLogicalLinkLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessLogicalLinkLinkCollection(VLogicalLinkLinkCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVehicleType(VVehicleType item)
        { DefaultProcess(item); }
        protected virtual void PreProcessUnitSpec(VUnitSpec item)
        { DefaultProcess(item); }
        protected virtual void PreProcessUnitGroupCollection(VUnitGroupCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessUnit(VUnit item)
        { DefaultProcess(item); }
        protected virtual void PreProcessUnitCollection(VUnitCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPhysicalDimension(VPhysicalDimension item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPhysicalDimensionCollection(VPhysicalDimensionCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessBaseVariantLink(VBaseVariantLink item)
        { DefaultProcess(item); }
        /// <summary>
        /// VBaseVariant, VBaseVariantLink and VBaseVariantRef have three distinct hooks. Code that
        /// should act wherever a base variant is touched has to override all three.
        /// </summary>
        protected virtual void PreProcessBaseVariant(VBaseVariant item)
        { DefaultProcess(item); }
        protected virtual void PreProcessModelYear(VModelYear item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPhysicalDimensionLink(VPhysicalDimensionLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVt(VVt item)
        { DefaultProcess(item); }
        protected virtual void PreProcessComparamSpecLink(VComparamSpecLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuProxy(VEcuProxy item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCompuDefaultValue(VCompuDefaultValue item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDopBaseLink(VDopBaseLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessByteStream(VByteStream item)
        { DefaultProcess(item); }
        protected virtual void PreProcessChecksumResult(VChecksumResult item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuMemLink(VEcuMemLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuMem(VEcuMem item)
        { DefaultProcess(item); }
        /// <summary>
        /// A single software variable and its VSwVariableCollection go through different hooks, so
        /// per-item logic written here does not run for the collection object.
        /// </summary>
        protected virtual void PreProcessSwVariable(VSwVariable item)
        { DefaultProcess(item); }
        protected virtual void PreProcessInfoComponentLink(VInfoComponentLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessHierarchyElementLink(VHierarchyElementLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessValidityFor(VValidityFor item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMultipleEcuJob(VMultipleEcuJob item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMultipleEcuJobCollection(VMultipleEcuJobCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDiagDataDictionarySpec(VDiagDataDictionarySpec item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFunctClass(VFunctClass item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFunctClassCollection(VFunctClassCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEnvDataDescLink(VEnvDataDescLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessTableEntry(VTableEntry item)
        { DefaultProcess(item); }
        protected virtual void PreProcessTableRowLink(VTableRowLink item)
        { DefaultProcess(item); }
        /// <summary>
        /// The key and VLengthKeyLink have separate hooks. Overriding only this one leaves link
        /// items on the default path.
        /// </summary>
        protected virtual void PreProcessLengthKey(VLengthKey item)
        { DefaultProcess(item); }
        protected virtual void PreProcessLeadingLengthInfoType(VLeadingLengthInfoType item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFunctionalGroup(VFunctionalGroup item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDiagVariableProxyCollection(VDiagVariableProxyCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVariableGroup(VVariableGroup item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVariableGroupCollection(VVariableGroupCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessAccessLevelCollection(VAccessLevelCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessParentRefCollection(VParentRefCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMemberLogicalLink(VMemberLogicalLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessProjectIdent(VProjectIdent item)
        { DefaultProcess(item); }
        protected virtual void PreProcessParamLengthInfoType(VParamLengthInfoType item)
        { DefaultProcess(item); }
        protected virtual void PreProcessLengthKeyLink(VLengthKeyLink item)
        { DefaultProcess(item); }
        /// <summary>
        /// VDiagVariable, VDiagVariableLink and VDiagVariableProxyCollection each have their own
        /// hook, so each one needs its own override.
        /// </summary>
        protected virtual void PreProcessDiagVariable(VDiagVariable item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVariableGroupLink(VVariableGroupLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSwVariableCollection(VSwVariableCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCommRelation(VCommRelation item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCommRelationCollection(VCommRelationCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessIdentValue(VIdentValue item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCompanyDocInfo(VCompanyDocInfo item)
        { DefaultProcess(item); }
        protected virtual void PreProcessTeamMemberLink(VTeamMemberLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessXdoc(VXdoc item)
        { DefaultProcess(item); }
        /// <summary>
        /// A new element type gets a hook of the same shape: a protected virtual method named after
        /// the type, whose body only forwards to DefaultProcess. Keeping that shape means every
        /// type that is not overridden behaves the same way.
        /// </summary>
        protected virtual void PreProcessDynIdDefModeInfo(VDynIdDefModeInfo item)
        { DefaultProcess(item); }
        protected virtual void PreProcessByteStreamCollection(VByteStreamCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessTableLink(VTableLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessTableLinkCollection(VTableLinkCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPosResponse(VPosResponse item)
        { DefaultProcess(item); }
        /// <summary>
        /// A row, VTableRowLink and VTableEntry are separate types with separate hooks, so handling
        /// a row here does not also cover its entries or links.
        /// </summary>
        protected virtual void PreProcessTableRow(VTableRow item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMux(VMux item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSwitchKey(VSwitchKey item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDefaultCase(VDefaultCase item)
        { DefaultProcess(item); }
        /// <summary>
        /// Overriding this hook does not affect VDefaultCase items, which go through
        /// PreProcessDefaultCase.
        /// </summary>
        protected virtual void PreProcessCase(VCase item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCaseCollection(VCaseCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEndOfPduField(VEndOfPduField item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDiagVariableLink(VDiagVariableLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessGatewayLogicalLinkLink(VGatewayLogicalLinkLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessGatewayLogicalLinkLinkCollection(VGatewayLogicalLinkLinkCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPhysicalVehicleLinkLink(VPhysicalVehicleLinkLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessProtocolLink(VProtocolLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFunctionalGroupLink(VFunctionalGroupLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuProxyLink(VEcuProxyLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuProxyLinkCollection(VEcuProxyLinkCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessLinkComparamRef(VLinkComparamRef item)
        { DefaultProcess(item); }
        protected virtual void PreProcessLinkComparamRefCollection(VLinkComparamRefCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFwChecksum(VFwChecksum item)
        { DefaultProcess(item); }
        protected virtual void PreProcessScaleConstr(VScaleConstr item)
        { DefaultProcess(item); }
        protected virtual void PreProcessText(VText item)
        { DefaultProcess(item); }
        protected virtual void PreProcessLimit(VLimit item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFunctClassLink(VFunctClassLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFunctClassLinkCollection(VFunctClassLinkCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDiagLayerLink(VDiagLayerLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDiagLayerLinkCollection(VDiagLayerLinkCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessStructureLink(VStructureLink item)
        { DefaultProcess(item); }
        /// <summary>
        /// This type and VCompuPhysToInternal have different hooks, and one cannot stand in for the
        /// other in an override.
        /// </summary>
        protected virtual void PreProcessCompuInternalToPhys(VCompuInternalToPhys item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCompuScaleCollection(VCompuScaleCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuSharedDataLink(VEcuSharedDataLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuSharedData(VEcuSharedData item)
        { DefaultProcess(item); }
        protected virtual void PreProcessStaticField(VStaticField item)
        { DefaultProcess(item); }
        protected virtual void PreProcessStructure(VStructure item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDetermineNumberOfItems(VDetermineNumberOfItems item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDocRevision(VDocRevision item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCompanyRevisionInfoCollection(VCompanyRevisionInfoCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessModificationCollection(VModificationCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessElementId(VElementId item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDiagLayerCollection(VDiagLayerCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEnvDataLink(VEnvDataLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEnvData(VEnvData item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVehicleConnectorPinLink(VVehicleConnectorPinLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDynamicLengthField(VDynamicLengthField item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSnref(VSnref item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuVariant(VEcuVariant item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuVariantPattern(VEcuVariantPattern item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuVariantPatternCollection(VEcuVariantPatternCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDynDefinedSpec(VDynDefinedSpec item)
        { DefaultProcess(item); }
        protected virtual void PreProcessExternFlashdata(VExternFlashdata item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDatafile(VDatafile item)
        { DefaultProcess(item); }
        /// <summary>
        /// VComparam, VComparamRef, VLinkComparamRef and VComparamCollection are each handled by a
        /// different hook. Covering all of them takes four overrides.
        /// </summary>
        protected virtual void PreProcessComparam(VComparam item)
        { DefaultProcess(item); }
        protected virtual void PreProcessScaleConstrCollection(VScaleConstrCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDynamic(VDynamic item)
        { DefaultProcess(item); }
        protected virtual void PreProcessIntCollection(VIntCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessTeamMember(VTeamMember item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDopBaseCollection(VDopBaseCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessTableCollection(VTableCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessInfoComponentCollection(VInfoComponentCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVehicleInformation(VVehicleInformation item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVehicleInformationCollection(VVehicleInformationCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessValue(VValue item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPhysMem(VPhysMem item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPhysSegmentCollection(VPhysSegmentCollection item)
        { DefaultProcess(item); }
        /// <summary>
        /// The logical link and VGatewayLogicalLinkLink have separate hooks, just as the link-link
        /// type and its collection do.
        /// </summary>
        protected virtual void PreProcessGatewayLogicalLink(VGatewayLogicalLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCompuPhysToInternal(VCompuPhysToInternal item)
        { DefaultProcess(item); }
        protected virtual void PreProcessAddrdefPhysSegment(VAddrdefPhysSegment item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPhysicalVehicleLink(VPhysicalVehicleLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVehicleConnectorPinLinkCollection(VVehicleConnectorPinLinkCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuMemConnector(VEcuMemConnector item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFlashClassCollection(VFlashClassCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSessionDesc(VSessionDesc item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSessionDescCollection(VSessionDescCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessIdentDesc(VIdentDesc item)
        { DefaultProcess(item); }
        protected virtual void PreProcessIdentDescCollection(VIdentDescCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessHierarchyElementLinkCollection(VHierarchyElementLinkCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSdgSdChoiceCollection(VSdgSdChoiceCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCompanyDocInfoCollection(VCompanyDocInfoCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDocRevisionCollection(VDocRevisionCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCompuConst(VCompuConst item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSizedefPhysSegment(VSizedefPhysSegment item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFunctionalGroupRef(VFunctionalGroupRef item)
        { DefaultProcess(item); }
        protected virtual void PreProcessNotInheritedDiagComm(VNotInheritedDiagComm item)
        { DefaultProcess(item); }
        protected virtual void PreProcessNotInheritedDiagCommCollection(VNotInheritedDiagCommCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessNotInheritedVariable(VNotInheritedVariable item)
        { DefaultProcess(item); }
        protected virtual void PreProcessNotInheritedVariableCollection(VNotInheritedVariableCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMinMaxLengthType(VMinMaxLengthType item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSystem(VSystem item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSecurityMethod(VSecurityMethod item)
        { DefaultProcess(item); }
        protected virtual void PreProcessBasicStructureLink(VBasicStructureLink item)
        { DefaultProcess(item); }
        /// <summary>
        /// A negative response, VGlobalNegResponse and VNegResponseLink are dispatched to different
        /// hooks, so an override here leaves global negative responses on the default path.
        /// </summary>
        protected virtual void PreProcessNegResponse(VNegResponse item)
        { DefaultProcess(item); }
        protected virtual void PreProcessProjectInfo(VProjectInfo item)
        { DefaultProcess(item); }
        protected virtual void PreProcessProjectIdentCollection(VProjectIdentCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSegment(VSegment item)
        { DefaultProcess(item); }
        protected virtual void PreProcessIdentIfLink(VIdentIfLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCompanyData(VCompanyData item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMultipleEcuJobLink(VMultipleEcuJobLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPosOffset(VPosOffset item)
        { DefaultProcess(item); }
        protected virtual void PreProcessTeamMemberCollection(VTeamMemberCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDtc(VDtc item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPosResponseLink(VPosResponseLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessRequestLink(VRequestLink item)
        { DefaultProcess(item); }
        /// <summary>
        /// The request, VRequestLink and VRequestCollection each have their own hook. Only VRequest
        /// instances reach this method.
        /// </summary>
        protected virtual void PreProcessRequest(VRequest item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMatchingParameter(VMatchingParameter item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMatchingParameterCollection(VMatchingParameterCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessRelatedDiagCommRef(VRelatedDiagCommRef item)
        { DefaultProcess(item); }
        protected virtual void PreProcessResponseCollection(VResponseCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCompanyDataCollection(VCompanyDataCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDiagCommProxyCollection(VDiagCommProxyCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessRequestCollection(VRequestCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDtcDop(VDtcDop item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDtcProxyCollection(VDtcProxyCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessUnionValue(VUnionValue item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFwSignature(VFwSignature item)
        { DefaultProcess(item); }
        /// <summary>
        /// Coded constants and VPhysConst have separate hooks, so treating one differently needs no
        /// type test inside the shared DefaultProcess path.
        /// </summary>
        protected virtual void PreProcessCodedConst(VCodedConst item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPhysConst(VPhysConst item)
        { DefaultProcess(item); }
        protected virtual void PreProcessAddrdefFilter(VAddrdefFilter item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSessionLink(VSessionLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessLengthDescriptor(VLengthDescriptor item)
        { DefaultProcess(item); }
        protected virtual void PreProcessProjectInfoCollection(VProjectInfoCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMem(VMem item)
        { DefaultProcess(item); }
        /// <summary>
        /// The single scale and VCompuScaleCollection are overridden independently of each other.
        /// </summary>
        protected virtual void PreProcessCompuScale(VCompuScale item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCompuInverseValue(VCompuInverseValue item)
        { DefaultProcess(item); }
        protected virtual void PreProcessBaseVariantRef(VBaseVariantRef item)
        { DefaultProcess(item); }
        protected virtual void PreProcessInfoComponentLinkCollection(VInfoComponentLinkCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVehicleConnectorCollection(VVehicleConnectorCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessLogicalLinkCollection(VLogicalLinkCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuGroupCollection(VEcuGroupCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessPhysicalVehicleLinkCollection(VPhysicalVehicleLinkCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDatablock(VDatablock item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFlashdataLink(VFlashdataLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFilterCollection(VFilterCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSegmentCollection(VSegmentCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessOwnIdent(VOwnIdent item)
        { DefaultProcess(item); }
        protected virtual void PreProcessOwnIdentCollection(VOwnIdentCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessIdentValueCollection(VIdentValueCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuSharedDataRef(VEcuSharedDataRef item)
        { DefaultProcess(item); }
        protected virtual void PreProcessVehicleModel(VVehicleModel item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDataformat(VDataformat item)
        { DefaultProcess(item); }
        protected virtual void PreProcessNegResponseLink(VNegResponseLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessMatchingRequestParam(VMatchingRequestParam item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSd(VSd item)
        { DefaultProcess(item); }
        protected virtual void PreProcessCompuRationalCoeffs(VCompuRationalCoeffs item)
        { DefaultProcess(item); }
        protected virtual void PreProcessInternFlashdata(VInternFlashdata item)
        { DefaultProcess(item); }
        protected virtual void PreProcessComparamRef(VComparamRef item)
        { DefaultProcess(item); }
        protected virtual void PreProcessComparamRefCollection(VComparamRefCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuSharedDataLinkCollection(VEcuSharedDataLinkCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDynIdDefModeInfoCollection(VDynIdDefModeInfoCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuMemCollection(VEcuMemCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessEcuMemConnectorCollection(VEcuMemConnectorCollection item)
        { DefaultProcess(item); }
        /// <summary>
        /// Like every hook here, this one passes the item on exactly as it was received, without
        /// wrapping or replacing it, so DefaultProcess gets the same VReserved reference.
        /// </summary>
        protected virtual void PreProcessReserved(VReserved item)
        { DefaultProcess(item); }
        protected virtual void PreProcessSessionCollection(VSessionCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDatablockCollection(VDatablockCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFlashdataCollection(VFlashdataCollection item)
        { DefaultProcess(item); }
        protected virtual void PreProcessDtcLink(VDtcLink item)
        { DefaultProcess(item); }
        protected virtual void PreProcessOem(VOem item)
        { DefaultProcess(item); }
        protected virtual void PreProcessTableKey(VTableKey item)
        { DefaultProcess(item); }
        protected virtual void PreProcessNegOffset(VNegOffset item)
        { DefaultProcess(item); }
        /// <summary>
        /// VGlobalNegResponse has a separate hook from VNegResponse, so overriding
        /// PreProcessNegResponse does not change how global negative responses are handled.
        /// </summary>
        protected virtual void PreProcessGlobalNegResponse(VGlobalNegResponse item)
        { DefaultProcess(item); }
        protected virtual void PreProcessStandardLengthType(VStandardLengthType item)
        { DefaultProcess(item); }
        protected virtual void PreProcessFlashClassLinkCollection(VFlashClassLinkCollection item)
        { DefaultProcess(item); }
        /// <summary>
        /// The collection hook and PreProcessComparam are independent. An override here sees the
        /// VComparamCollection object itself, not the parameters inside it.
        /// </summary>
        protected virtual void PreProcessComparamCollection(VComparamCollection item)
        { DefaultProcess(item); }

    }
}
