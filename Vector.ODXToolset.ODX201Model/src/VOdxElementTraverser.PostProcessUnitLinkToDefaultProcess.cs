/*
 * Gives VOdxElementTraverser one empty, protected, virtual post-processing hook for each of a long
 * list of model element and collection types, plus an empty DefaultProcess. No hook here calls
 * another hook or DefaultProcess. A subclass that needs work for one type overrides that type's
 * hook, while IdRefMapAdder and IdRefMapRemover override DefaultProcess instead. Because every
 * body is empty, an override loses nothing by not calling base. The hooks are protected, so only
 * subclasses can reach them.
 */
namespace Vector.ODXToolset.ODX201Model
{
    public partial class VOdxElementTraverser : VOdxElementVisitor
    {
        /// <summary>
        /// Takes a single VUnitLink. VUnitLinkCollection has its own hook next, so an override here
        /// does not receive the collection object.
        /// </summary>
        protected virtual void PostProcessUnitLink(VUnitLink item)
        {
        }

        /// <summary>
        /// The collection hook is separate from the per-item hook, so work wanted for both must be
        /// written in both overrides.
        /// </summary>
        protected virtual void PostProcessUnitLinkCollection(VUnitLinkCollection item)
        {
        }

        /// <summary>
        /// Returns void. An override that gathers data must keep it in its own fields, as
        /// IdRefMapAdder keeps the id map.
        /// </summary>
        protected virtual void PostProcessEncryptCompressMethod(VEncryptCompressMethod item)
        {
        }

        /// <summary>
        /// Empty in the base. Overriding it changes nothing for the other session-related hooks
        /// such as PostProcessSessionDesc or PostProcessSessionLink.
        /// </summary>
        protected virtual void PostProcessSession(VSession item)
        {
        }

        protected virtual void PostProcessExpectedIdent(VExpectedIdent item)
        {
        }

        protected virtual void PostProcessExpectedIdentCollection(VExpectedIdentCollection item)
        {
        }

        /// <summary>
        /// The checksum item and its collection, and also VChecksumResult and VFwChecksum further
        /// down, each have their own hook.
        /// </summary>
        protected virtual void PostProcessChecksum(VChecksum item)
        {
        }

        protected virtual void PostProcessChecksumCollection(VChecksumCollection item)
        {
        }

        protected virtual void PostProcessSecurity(VSecurity item)
        {
        }

        protected virtual void PostProcessSecurityCollection(VSecurityCollection item)
        {
        }

        protected virtual void PostProcessDatablockLink(VDatablockLink item)
        {
        }

        protected virtual void PostProcessDatablockLinkCollection(VDatablockLinkCollection item)
        {
        }

        /// <summary>
        /// The base never touches item, so a null argument is harmless here. An override that reads
        /// it should check for null, as IdRefMapRemover does in VisitOdxlink.
        /// </summary>
        protected virtual void PostProcessSdg(VSdg item)
        {
        }

        /// <summary>
        /// Distinct from PostProcessSdgSdChoiceCollection and PostProcessSdgCaption, which receive
        /// other SDG-related types.
        /// </summary>
        protected virtual void PostProcessSdgCollection(VSdgCollection item)
        {
        }

        /// <summary>
        /// IdRefMapRemover overrides VisitOdxlink rather than this hook, so this stays empty for
        /// it.
        /// </summary>
        protected virtual void PostProcessOdxlink(VOdxlink item)
        {
        }

        /// <summary>
        /// A subclass that needs to act on every link of a collection together can use this hook
        /// instead of the per-link one.
        /// </summary>
        protected virtual void PostProcessOdxlinkCollection(VOdxlinkCollection item)
        {
        }

        protected virtual void PostProcessAudience(VAudience item)
        {
        }

        protected virtual void PostProcessCompanySpecificInfo(VCompanySpecificInfo item)
        {
        }

        protected virtual void PostProcessRelatedDoc(VRelatedDoc item)
        {
        }

        protected virtual void PostProcessRelatedDocCollection(VRelatedDocCollection item)
        {
        }

        protected virtual void PostProcessVehicleConnector(VVehicleConnector item)
        {
        }

        protected virtual void PostProcessVehicleConnectorPin(VVehicleConnectorPin item)
        {
        }

        protected virtual void PostProcessVehicleConnectorPinCollection(VVehicleConnectorPinCollection item)
        {
        }

        protected virtual void PostProcessCompanyRevisionInfo(VCompanyRevisionInfo item)
        {
        }

        protected virtual void PostProcessCompanyDataLink(VCompanyDataLink item)
        {
        }

        protected virtual void PostProcessProtocolRef(VProtocolRef item)
        {
        }

        protected virtual void PostProcessProtocol(VProtocol item)
        {
        }

        /// <summary>
        /// Empty hook for VTable. Table rows, keys, entries and links each get their own hooks
        /// elsewhere in this class.
        /// </summary>
        protected virtual void PostProcessTable(VTable item)
        {
        }

        protected virtual void PostProcessAdminData(VAdminData item)
        {
        }

        protected virtual void PostProcessDataObjectPropLink(VDataObjectPropLink item)
        {
        }

        protected virtual void PostProcessRowWrapperCollection(VRowWrapperCollection item)
        {
        }

        protected virtual void PostProcessDynEndDopRef(VDynEndDopRef item)
        {
        }

        /// <summary>
        /// The parameter collection has its own hook, while the input, output and negative output
        /// parameters each have separate ones.
        /// </summary>
        protected virtual void PostProcessParamCollection(VParamCollection item)
        {
        }

        protected virtual void PostProcessEnvDataDesc(VEnvDataDesc item)
        {
        }

        protected virtual void PostProcessParamLink(VParamLink item)
        {
        }

        protected virtual void PostProcessOutParamIfLink(VOutParamIfLink item)
        {
        }

        protected virtual void PostProcessEnvDataProxyCollection(VEnvDataProxyCollection item)
        {
        }

        protected virtual void PostProcessTableStruct(VTableStruct item)
        {
        }

        /// <summary>
        /// Link types such as VTableKeyLink are handled apart from the objects they point to. An
        /// override here sees the link item, not VTableKey.
        /// </summary>
        protected virtual void PostProcessTableKeyLink(VTableKeyLink item)
        {
        }

        protected virtual void PostProcessModification(VModification item)
        {
        }

        protected virtual void PostProcessDynamicEndmarkerField(VDynamicEndmarkerField item)
        {
        }

        protected virtual void PostProcessMatchingComponent(VMatchingComponent item)
        {
        }

        protected virtual void PostProcessMatchingComponentCollection(VMatchingComponentCollection item)
        {
        }

        /// <summary>
        /// Hook for VSingleEcuJob. The multiple-ECU job types and their collection, link and spec
        /// have their own hooks below.
        /// </summary>
        protected virtual void PostProcessSingleEcuJob(VSingleEcuJob item)
        {
        }

        protected virtual void PostProcessProgCode(VProgCode item)
        {
        }

        protected virtual void PostProcessProgCodeCollection(VProgCodeCollection item)
        {
        }

        protected virtual void PostProcessInputParam(VInputParam item)
        {
        }

        protected virtual void PostProcessInputParamCollection(VInputParamCollection item)
        {
        }

        protected virtual void PostProcessOutputParam(VOutputParam item)
        {
        }

        protected virtual void PostProcessOutputParamCollection(VOutputParamCollection item)
        {
        }

        protected virtual void PostProcessNegOutputParam(VNegOutputParam item)
        {
        }

        protected virtual void PostProcessNegOutputParamCollection(VNegOutputParamCollection item)
        {
        }

        /// <summary>
        /// Empty in the base. An override must keep the protected accessibility and the void
        /// signature with a VDataObjectProp parameter.
        /// </summary>
        protected virtual void PostProcessDataObjectProp(VDataObjectProp item)
        {
        }

        protected virtual void PostProcessSdgCaption(VSdgCaption item)
        {
        }

        protected virtual void PostProcessSizedefFilter(VSizedefFilter item)
        {
        }

        protected virtual void PostProcessAccessLevel(VAccessLevel item)
        {
        }

        protected virtual void PostProcessDescription(VDescription item)
        {
        }

        protected virtual void PostProcessDiagCommLink(VDiagCommLink item)
        {
        }

        /// <summary>
        /// Separate from PostProcessCompuInternalToPhys and PostProcessCompuPhysToInternal, so an
        /// override here does not cover either conversion direction.
        /// </summary>
        protected virtual void PostProcessCompuMethod(VCompuMethod item)
        {
        }

        protected virtual void PostProcessPhysicalType(VPhysicalType item)
        {
        }

        protected virtual void PostProcessInternalConstr(VInternalConstr item)
        {
        }

        protected virtual void PostProcessFlashClassLink(VFlashClassLink item)
        {
        }

        protected virtual void PostProcessFlashClass(VFlashClass item)
        {
        }

        /// <summary>
        /// Hook for the VOdx root, the same type whose GetIdRefMap and OdxLinkSet give the adder
        /// and remover their maps.
        /// </summary>
        protected virtual void PostProcessOdx(VOdx item)
        {
        }

        /// <summary>
        /// Container and collection have separate hooks; the same holds for the comparam spec,
        /// vehicle info spec, flash and multiple-ECU job spec pairs that follow.
        /// </summary>
        protected virtual void PostProcessDiagLayerContainer(VDiagLayerContainer item)
        {
        }

        protected virtual void PostProcessDiagLayerContainerCollection(VDiagLayerContainerCollection item)
        {
        }

        protected virtual void PostProcessComparamSpec(VComparamSpec item)
        {
        }

        protected virtual void PostProcessComparamSpecCollection(VComparamSpecCollection item)
        {
        }

        protected virtual void PostProcessVehicleInfoSpec(VVehicleInfoSpec item)
        {
        }

        protected virtual void PostProcessVehicleInfoSpecCollection(VVehicleInfoSpecCollection item)
        {
        }

        protected virtual void PostProcessFlash(VFlash item)
        {
        }

        protected virtual void PostProcessFlashCollection(VFlashCollection item)
        {
        }

        protected virtual void PostProcessMultipleEcuJobSpec(VMultipleEcuJobSpec item)
        {
        }

        protected virtual void PostProcessMultipleEcuJobSpecCollection(VMultipleEcuJobSpecCollection item)
        {
        }

        protected virtual void PostProcessEcuGroup(VEcuGroup item)
        {
        }

        protected virtual void PostProcessLogicalLinkLink(VLogicalLinkLink item)
        {
        }

        protected virtual void PostProcessLogicalLinkLinkCollection(VLogicalLinkLinkCollection item)
        {
        }

        protected virtual void PostProcessVehicleType(VVehicleType item)
        {
        }

        /// <summary>
        /// Unit spec, unit groups, units and physical dimensions each have their own hook, with no
        /// chaining between them.
        /// </summary>
        protected virtual void PostProcessUnitSpec(VUnitSpec item)
        {
        }

        protected virtual void PostProcessUnitGroupCollection(VUnitGroupCollection item)
        {
        }

        protected virtual void PostProcessUnit(VUnit item)
        {
        }

        protected virtual void PostProcessUnitCollection(VUnitCollection item)
        {
        }

        protected virtual void PostProcessPhysicalDimension(VPhysicalDimension item)
        {
        }

        protected virtual void PostProcessPhysicalDimensionCollection(VPhysicalDimensionCollection item)
        {
        }

        protected virtual void PostProcessBaseVariantLink(VBaseVariantLink item)
        {
        }

        /// <summary>
        /// Hook for VBaseVariant. VBaseVariantLink and VBaseVariantRef have their own hooks, so the
        /// variant and its references stay apart.
        /// </summary>
        protected virtual void PostProcessBaseVariant(VBaseVariant item)
        {
        }

        protected virtual void PostProcessModelYear(VModelYear item)
        {
        }

        protected virtual void PostProcessPhysicalDimensionLink(VPhysicalDimensionLink item)
        {
        }

        protected virtual void PostProcessVt(VVt item)
        {
        }

        protected virtual void PostProcessComparamSpecLink(VComparamSpecLink item)
        {
        }

        /// <summary>
        /// An override placed here receives only the VEcuProxy. Proxy collections for diag
        /// variables, env data, DTCs and diag comms each have their own hook.
        /// </summary>
        protected virtual void PostProcessEcuProxy(VEcuProxy item)
        {
        }

        protected virtual void PostProcessCompuDefaultValue(VCompuDefaultValue item)
        {
        }

        protected virtual void PostProcessDopBaseLink(VDopBaseLink item)
        {
        }

        protected virtual void PostProcessByteStream(VByteStream item)
        {
        }

        protected virtual void PostProcessChecksumResult(VChecksumResult item)
        {
        }

        protected virtual void PostProcessEcuMemLink(VEcuMemLink item)
        {
        }

        protected virtual void PostProcessEcuMem(VEcuMem item)
        {
        }

        protected virtual void PostProcessSwVariable(VSwVariable item)
        {
        }

        protected virtual void PostProcessInfoComponentLink(VInfoComponentLink item)
        {
        }

        protected virtual void PostProcessHierarchyElementLink(VHierarchyElementLink item)
        {
        }

        protected virtual void PostProcessValidityFor(VValidityFor item)
        {
        }

        protected virtual void PostProcessMultipleEcuJob(VMultipleEcuJob item)
        {
        }

        protected virtual void PostProcessMultipleEcuJobCollection(VMultipleEcuJobCollection item)
        {
        }

        /// <summary>
        /// Empty; overriding it does not reach DefaultProcess, so a subclass that relies on
        /// DefaultProcess alone sees nothing from this hook.
        /// </summary>
        protected virtual void PostProcessDiagDataDictionarySpec(VDiagDataDictionarySpec item)
        {
        }

        protected virtual void PostProcessFunctClass(VFunctClass item)
        {
        }

        protected virtual void PostProcessFunctClassCollection(VFunctClassCollection item)
        {
        }

        protected virtual void PostProcessEnvDataDescLink(VEnvDataDescLink item)
        {
        }

        protected virtual void PostProcessTableEntry(VTableEntry item)
        {
        }

        protected virtual void PostProcessTableRowLink(VTableRowLink item)
        {
        }

        protected virtual void PostProcessLengthKey(VLengthKey item)
        {
        }

        protected virtual void PostProcessLeadingLengthInfoType(VLeadingLengthInfoType item)
        {
        }

        protected virtual void PostProcessFunctionalGroup(VFunctionalGroup item)
        {
        }

        protected virtual void PostProcessDiagVariableProxyCollection(VDiagVariableProxyCollection item)
        {
        }

        protected virtual void PostProcessVariableGroup(VVariableGroup item)
        {
        }

        protected virtual void PostProcessVariableGroupCollection(VVariableGroupCollection item)
        {
        }

        protected virtual void PostProcessAccessLevelCollection(VAccessLevelCollection item)
        {
        }

        protected virtual void PostProcessParentRefCollection(VParentRefCollection item)
        {
        }

        protected virtual void PostProcessMemberLogicalLink(VMemberLogicalLink item)
        {
        }

        protected virtual void PostProcessProjectIdent(VProjectIdent item)
        {
        }

        protected virtual void PostProcessParamLengthInfoType(VParamLengthInfoType item)
        {
        }

        protected virtual void PostProcessLengthKeyLink(VLengthKeyLink item)
        {
        }

        /// <summary>
        /// VDiagVariable, its link and its proxy collection reach three separate hooks.
        /// </summary>
        protected virtual void PostProcessDiagVariable(VDiagVariable item)
        {
        }

        protected virtual void PostProcessVariableGroupLink(VVariableGroupLink item)
        {
        }

        protected virtual void PostProcessSwVariableCollection(VSwVariableCollection item)
        {
        }

        protected virtual void PostProcessCommRelation(VCommRelation item)
        {
        }

        protected virtual void PostProcessCommRelationCollection(VCommRelationCollection item)
        {
        }

        protected virtual void PostProcessIdentValue(VIdentValue item)
        {
        }

        protected virtual void PostProcessCompanyDocInfo(VCompanyDocInfo item)
        {
        }

        protected virtual void PostProcessTeamMemberLink(VTeamMemberLink item)
        {
        }

        protected virtual void PostProcessXdoc(VXdoc item)
        {
        }

        protected virtual void PostProcessDynIdDefModeInfo(VDynIdDefModeInfo item)
        {
        }

        protected virtual void PostProcessByteStreamCollection(VByteStreamCollection item)
        {
        }

        protected virtual void PostProcessTableLink(VTableLink item)
        {
        }

        protected virtual void PostProcessTableLinkCollection(VTableLinkCollection item)
        {
        }

        protected virtual void PostProcessPosResponse(VPosResponse item)
        {
        }

        protected virtual void PostProcessTableRow(VTableRow item)
        {
        }

        /// <summary>
        /// Hook for VMux. VSwitchKey, VDefaultCase and each VCase have their own hooks, so per-case
        /// work goes in PostProcessCase.
        /// </summary>
        protected virtual void PostProcessMux(VMux item)
        {
        }

        protected virtual void PostProcessSwitchKey(VSwitchKey item)
        {
        }

        protected virtual void PostProcessDefaultCase(VDefaultCase item)
        {
        }

        protected virtual void PostProcessCase(VCase item)
        {
        }

        protected virtual void PostProcessCaseCollection(VCaseCollection item)
        {
        }

        protected virtual void PostProcessEndOfPduField(VEndOfPduField item)
        {
        }

        protected virtual void PostProcessDiagVariableLink(VDiagVariableLink item)
        {
        }

        protected virtual void PostProcessGatewayLogicalLinkLink(VGatewayLogicalLinkLink item)
        {
        }

        protected virtual void PostProcessGatewayLogicalLinkLinkCollection(VGatewayLogicalLinkLinkCollection item)
        {
        }

        protected virtual void PostProcessPhysicalVehicleLinkLink(VPhysicalVehicleLinkLink item)
        {
        }

        protected virtual void PostProcessProtocolLink(VProtocolLink item)
        {
        }

        protected virtual void PostProcessFunctionalGroupLink(VFunctionalGroupLink item)
        {
        }

        protected virtual void PostProcessEcuProxyLink(VEcuProxyLink item)
        {
        }

        protected virtual void PostProcessEcuProxyLinkCollection(VEcuProxyLinkCollection item)
        {
        }

        protected virtual void PostProcessLinkComparamRef(VLinkComparamRef item)
        {
        }

        protected virtual void PostProcessLinkComparamRefCollection(VLinkComparamRefCollection item)
        {
        }

        protected virtual void PostProcessFwChecksum(VFwChecksum item)
        {
        }

        protected virtual void PostProcessScaleConstr(VScaleConstr item)
        {
        }

        /// <summary>
        /// Empty in the base. Because it is virtual rather than abstract, subclasses need not
        /// supply it.
        /// </summary>
        protected virtual void PostProcessText(VText item)
        {
        }

        protected virtual void PostProcessLimit(VLimit item)
        {
        }

        protected virtual void PostProcessFunctClassLink(VFunctClassLink item)
        {
        }

        protected virtual void PostProcessFunctClassLinkCollection(VFunctClassLinkCollection item)
        {
        }

        protected virtual void PostProcessDiagLayerLink(VDiagLayerLink item)
        {
        }

        protected virtual void PostProcessDiagLayerLinkCollection(VDiagLayerLinkCollection item)
        {
        }

        protected virtual void PostProcessStructureLink(VStructureLink item)
        {
        }

        protected virtual void PostProcessCompuInternalToPhys(VCompuInternalToPhys item)
        {
        }

        protected virtual void PostProcessCompuScaleCollection(VCompuScaleCollection item)
        {
        }

        protected virtual void PostProcessEcuSharedDataLink(VEcuSharedDataLink item)
        {
        }

        protected virtual void PostProcessEcuSharedData(VEcuSharedData item)
        {
        }

        protected virtual void PostProcessStaticField(VStaticField item)
        {
        }

        /// <summary>
        /// Hook for VStructure. Structure links and the different field kinds, such as static,
        /// dynamic length and end of PDU, each have separate hooks.
        /// </summary>
        protected virtual void PostProcessStructure(VStructure item)
        {
        }

        protected virtual void PostProcessDetermineNumberOfItems(VDetermineNumberOfItems item)
        {
        }

        protected virtual void PostProcessDocRevision(VDocRevision item)
        {
        }

        protected virtual void PostProcessCompanyRevisionInfoCollection(VCompanyRevisionInfoCollection item)
        {
        }

        protected virtual void PostProcessModificationCollection(VModificationCollection item)
        {
        }

        protected virtual void PostProcessElementId(VElementId item)
        {
        }

        protected virtual void PostProcessDiagLayerCollection(VDiagLayerCollection item)
        {
        }

        protected virtual void PostProcessEnvDataLink(VEnvDataLink item)
        {
        }

        protected virtual void PostProcessEnvData(VEnvData item)
        {
        }

        protected virtual void PostProcessVehicleConnectorPinLink(VVehicleConnectorPinLink item)
        {
        }

        protected virtual void PostProcessDynamicLengthField(VDynamicLengthField item)
        {
        }

        protected virtual void PostProcessSnref(VSnref item)
        {
        }

        /// <summary>
        /// Variant patterns and their collection are handled by separate hooks, not through this
        /// one.
        /// </summary>
        protected virtual void PostProcessEcuVariant(VEcuVariant item)
        {
        }

        protected virtual void PostProcessEcuVariantPattern(VEcuVariantPattern item)
        {
        }

        protected virtual void PostProcessEcuVariantPatternCollection(VEcuVariantPatternCollection item)
        {
        }

        protected virtual void PostProcessDynDefinedSpec(VDynDefinedSpec item)
        {
        }

        protected virtual void PostProcessExternFlashdata(VExternFlashdata item)
        {
        }

        protected virtual void PostProcessDatafile(VDatafile item)
        {
        }

        protected virtual void PostProcessComparam(VComparam item)
        {
        }

        protected virtual void PostProcessScaleConstrCollection(VScaleConstrCollection item)
        {
        }

        protected virtual void PostProcessDynamic(VDynamic item)
        {
        }

        protected virtual void PostProcessIntCollection(VIntCollection item)
        {
        }

        protected virtual void PostProcessTeamMember(VTeamMember item)
        {
        }

        protected virtual void PostProcessDopBaseCollection(VDopBaseCollection item)
        {
        }

        protected virtual void PostProcessTableCollection(VTableCollection item)
        {
        }

        protected virtual void PostProcessInfoComponentCollection(VInfoComponentCollection item)
        {
        }

        protected virtual void PostProcessVehicleInformation(VVehicleInformation item)
        {
        }

        protected virtual void PostProcessVehicleInformationCollection(VVehicleInformationCollection item)
        {
        }

        protected virtual void PostProcessValue(VValue item)
        {
        }

        /// <summary>
        /// Memory layout types such as physical memory, segments and address or size definitions
        /// each receive their own hook.
        /// </summary>
        protected virtual void PostProcessPhysMem(VPhysMem item)
        {
        }

        protected virtual void PostProcessPhysSegmentCollection(VPhysSegmentCollection item)
        {
        }

        protected virtual void PostProcessGatewayLogicalLink(VGatewayLogicalLink item)
        {
        }

        protected virtual void PostProcessCompuPhysToInternal(VCompuPhysToInternal item)
        {
        }

        protected virtual void PostProcessAddrdefPhysSegment(VAddrdefPhysSegment item)
        {
        }

        protected virtual void PostProcessPhysicalVehicleLink(VPhysicalVehicleLink item)
        {
        }

        protected virtual void PostProcessVehicleConnectorPinLinkCollection(VVehicleConnectorPinLinkCollection item)
        {
        }

        protected virtual void PostProcessEcuMemConnector(VEcuMemConnector item)
        {
        }

        protected virtual void PostProcessFlashClassCollection(VFlashClassCollection item)
        {
        }

        protected virtual void PostProcessSessionDesc(VSessionDesc item)
        {
        }

        protected virtual void PostProcessSessionDescCollection(VSessionDescCollection item)
        {
        }

        protected virtual void PostProcessIdentDesc(VIdentDesc item)
        {
        }

        protected virtual void PostProcessIdentDescCollection(VIdentDescCollection item)
        {
        }

        protected virtual void PostProcessHierarchyElementLinkCollection(VHierarchyElementLinkCollection item)
        {
        }

        protected virtual void PostProcessSdgSdChoiceCollection(VSdgSdChoiceCollection item)
        {
        }

        protected virtual void PostProcessCompanyDocInfoCollection(VCompanyDocInfoCollection item)
        {
        }

        protected virtual void PostProcessDocRevisionCollection(VDocRevisionCollection item)
        {
        }

        /// <summary>
        /// Empty hook for VCompuConst. The default and inverse values have separate hooks.
        /// </summary>
        protected virtual void PostProcessCompuConst(VCompuConst item)
        {
        }

        protected virtual void PostProcessSizedefPhysSegment(VSizedefPhysSegment item)
        {
        }

        protected virtual void PostProcessFunctionalGroupRef(VFunctionalGroupRef item)
        {
        }

        protected virtual void PostProcessNotInheritedDiagComm(VNotInheritedDiagComm item)
        {
        }

        protected virtual void PostProcessNotInheritedDiagCommCollection(VNotInheritedDiagCommCollection item)
        {
        }

        protected virtual void PostProcessNotInheritedVariable(VNotInheritedVariable item)
        {
        }

        protected virtual void PostProcessNotInheritedVariableCollection(VNotInheritedVariableCollection item)
        {
        }

        protected virtual void PostProcessMinMaxLengthType(VMinMaxLengthType item)
        {
        }

        protected virtual void PostProcessSystem(VSystem item)
        {
        }

        protected virtual void PostProcessSecurityMethod(VSecurityMethod item)
        {
        }

        protected virtual void PostProcessBasicStructureLink(VBasicStructureLink item)
        {
        }

        protected virtual void PostProcessNegResponse(VNegResponse item)
        {
        }

        protected virtual void PostProcessProjectInfo(VProjectInfo item)
        {
        }

        protected virtual void PostProcessProjectIdentCollection(VProjectIdentCollection item)
        {
        }

        protected virtual void PostProcessSegment(VSegment item)
        {
        }

        protected virtual void PostProcessIdentIfLink(VIdentIfLink item)
        {
        }

        protected virtual void PostProcessCompanyData(VCompanyData item)
        {
        }

        protected virtual void PostProcessMultipleEcuJobLink(VMultipleEcuJobLink item)
        {
        }

        protected virtual void PostProcessPosOffset(VPosOffset item)
        {
        }

        protected virtual void PostProcessTeamMemberCollection(VTeamMemberCollection item)
        {
        }

        /// <summary>
        /// Hook for a single VDtc. VDtcDop, VDtcLink and the proxy collection are handled apart.
        /// </summary>
        protected virtual void PostProcessDtc(VDtc item)
        {
        }

        protected virtual void PostProcessPosResponseLink(VPosResponseLink item)
        {
        }

        protected virtual void PostProcessRequestLink(VRequestLink item)
        {
        }

        /// <summary>
        /// Requests, responses and their links arrive at distinct hooks, so an override here sees
        /// only VRequest objects.
        /// </summary>
        protected virtual void PostProcessRequest(VRequest item)
        {
        }

        protected virtual void PostProcessMatchingParameter(VMatchingParameter item)
        {
        }

        protected virtual void PostProcessMatchingParameterCollection(VMatchingParameterCollection item)
        {
        }

        protected virtual void PostProcessRelatedDiagCommRef(VRelatedDiagCommRef item)
        {
        }

        protected virtual void PostProcessResponseCollection(VResponseCollection item)
        {
        }

        protected virtual void PostProcessCompanyDataCollection(VCompanyDataCollection item)
        {
        }

        protected virtual void PostProcessDiagCommProxyCollection(VDiagCommProxyCollection item)
        {
        }

        protected virtual void PostProcessRequestCollection(VRequestCollection item)
        {
        }

        protected virtual void PostProcessDtcDop(VDtcDop item)
        {
        }

        protected virtual void PostProcessDtcProxyCollection(VDtcProxyCollection item)
        {
        }

        protected virtual void PostProcessUnionValue(VUnionValue item)
        {
        }

        protected virtual void PostProcessFwSignature(VFwSignature item)
        {
        }

        protected virtual void PostProcessCodedConst(VCodedConst item)
        {
        }

        protected virtual void PostProcessPhysConst(VPhysConst item)
        {
        }

        protected virtual void PostProcessAddrdefFilter(VAddrdefFilter item)
        {
        }

        protected virtual void PostProcessSessionLink(VSessionLink item)
        {
        }

        protected virtual void PostProcessLengthDescriptor(VLengthDescriptor item)
        {
        }

        protected virtual void PostProcessProjectInfoCollection(VProjectInfoCollection item)
        {
        }

        /// <summary>
        /// Empty hook; a subclass decides alone whether VMem needs any work.
        /// </summary>
        protected virtual void PostProcessMem(VMem item)
        {
        }

        protected virtual void PostProcessCompuScale(VCompuScale item)
        {
        }

        protected virtual void PostProcessCompuInverseValue(VCompuInverseValue item)
        {
        }

        protected virtual void PostProcessBaseVariantRef(VBaseVariantRef item)
        {
        }

        protected virtual void PostProcessInfoComponentLinkCollection(VInfoComponentLinkCollection item)
        {
        }

        protected virtual void PostProcessVehicleConnectorCollection(VVehicleConnectorCollection item)
        {
        }

        protected virtual void PostProcessLogicalLinkCollection(VLogicalLinkCollection item)
        {
        }

        protected virtual void PostProcessEcuGroupCollection(VEcuGroupCollection item)
        {
        }

        protected virtual void PostProcessPhysicalVehicleLinkCollection(VPhysicalVehicleLinkCollection item)
        {
        }

        protected virtual void PostProcessDatablock(VDatablock item)
        {
        }

        protected virtual void PostProcessFlashdataLink(VFlashdataLink item)
        {
        }

        protected virtual void PostProcessFilterCollection(VFilterCollection item)
        {
        }

        protected virtual void PostProcessSegmentCollection(VSegmentCollection item)
        {
        }

        protected virtual void PostProcessOwnIdent(VOwnIdent item)
        {
        }

        protected virtual void PostProcessOwnIdentCollection(VOwnIdentCollection item)
        {
        }

        protected virtual void PostProcessIdentValueCollection(VIdentValueCollection item)
        {
        }

        protected virtual void PostProcessEcuSharedDataRef(VEcuSharedDataRef item)
        {
        }

        protected virtual void PostProcessVehicleModel(VVehicleModel item)
        {
        }

        protected virtual void PostProcessDataformat(VDataformat item)
        {
        }

        protected virtual void PostProcessNegResponseLink(VNegResponseLink item)
        {
        }

        protected virtual void PostProcessMatchingRequestParam(VMatchingRequestParam item)
        {
        }

        /// <summary>
        /// Only the VSd item is passed, with no parent or position, so an override needing context
        /// must track it in its own fields.
        /// </summary>
        protected virtual void PostProcessSd(VSd item)
        {
        }

        protected virtual void PostProcessCompuRationalCoeffs(VCompuRationalCoeffs item)
        {
        }

        protected virtual void PostProcessInternFlashdata(VInternFlashdata item)
        {
        }

        protected virtual void PostProcessComparamRef(VComparamRef item)
        {
        }

        protected virtual void PostProcessComparamRefCollection(VComparamRefCollection item)
        {
        }

        protected virtual void PostProcessEcuSharedDataLinkCollection(VEcuSharedDataLinkCollection item)
        {
        }

        protected virtual void PostProcessDynIdDefModeInfoCollection(VDynIdDefModeInfoCollection item)
        {
        }

        protected virtual void PostProcessEcuMemCollection(VEcuMemCollection item)
        {
        }

        protected virtual void PostProcessEcuMemConnectorCollection(VEcuMemConnectorCollection item)
        {
        }

        protected virtual void PostProcessReserved(VReserved item)
        {
        }

        protected virtual void PostProcessSessionCollection(VSessionCollection item)
        {
        }

        protected virtual void PostProcessDatablockCollection(VDatablockCollection item)
        {
        }

        protected virtual void PostProcessFlashdataCollection(VFlashdataCollection item)
        {
        }

        protected virtual void PostProcessDtcLink(VDtcLink item)
        {
        }

        protected virtual void PostProcessOem(VOem item)
        {
        }

        protected virtual void PostProcessTableKey(VTableKey item)
        {
        }

        protected virtual void PostProcessNegOffset(VNegOffset item)
        {
        }

        /// <summary>
        /// Hook for VGlobalNegResponse, separate from the plain negative response and its link
        /// types.
        /// </summary>
        protected virtual void PostProcessGlobalNegResponse(VGlobalNegResponse item)
        {
        }

        protected virtual void PostProcessStandardLengthType(VStandardLengthType item)
        {
        }

        protected virtual void PostProcessFlashClassLinkCollection(VFlashClassLinkCollection item)
        {
        }

        protected virtual void PostProcessComparamCollection(VComparamCollection item)
        {
        }

        protected virtual void PostProcessDataObjectPropCollection(VDataObjectPropCollection item)
        {
        }

        protected virtual void PostProcessProtocolLinkCollection(VProtocolLinkCollection item)
        {
        }

        protected virtual void PostProcessRelatedDiagCommRefCollection(VRelatedDiagCommRefCollection item)
        {
        }

        /// <summary>
        /// Hook for VDiagService. Positive and negative response link collections have their own
        /// hooks after it.
        /// </summary>
        protected virtual void PostProcessDiagService(VDiagService item)
        {
        }

        protected virtual void PostProcessPosResponseLinkCollection(VPosResponseLinkCollection item)
        {
        }

        protected virtual void PostProcessNegResponseLinkCollection(VNegResponseLinkCollection item)
        {
        }

        protected virtual void PostProcessInParamIfLink(VInParamIfLink item)
        {
        }

        /// <summary>
        /// Last per-type hook before DefaultProcess, and empty like all the rest.
        /// </summary>
        protected virtual void PostProcessAllValue(VAllValue item)
        {
        }



        /// <summary>
        /// Catch-all hook, empty in the base. IdRefMapAdder and IdRefMapRemover override it to
        /// insert or remove ids for IReferencable elements. None of the type-specific hooks here
        /// forwards to it.
        /// </summary>
        protected virtual void DefaultProcess(VOdxElement odxElement)
        { }
    }
}
