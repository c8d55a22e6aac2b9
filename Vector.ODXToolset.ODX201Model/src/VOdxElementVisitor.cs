/*
 * Declares a visitor base over this model's element and collection types, with one abstract Visit
 * method per type that takes the instance being visited and returns nothing. A concrete visitor
 * derives from this class and must override every method, so anything it builds up (counts,
 * output, lookups) has to live in fields of the subclass rather than in return values. Entry goes
 * through DispatchOdxElement, which passes this visitor to the element's Accept method; what
 * happens after that is up to Accept. Nothing here walks children or recurses, so whether a
 * traversal descends from an element into its links or collections is decided entirely by the
 * subclass overrides.
 */
namespace Vector.ODXToolset.ODX201Model {
/// <summary>
/// The class declares no fields, so it holds no state of its own. Adding an abstract method here
/// breaks every existing subclass until each one adds an override, which is the cost of bringing a
/// new model type into the visitor.
/// </summary>
public abstract class VOdxElementVisitor {
/// <summary>
/// The methods have distinct names rather than being overloads of a single Visit, so the C#
/// compiler never chooses among them by argument type. Each call site names the exact method it
/// wants; an instance whose type derives from a parameter type can still be passed, and it then
/// runs that method's override.
/// </summary>
public abstract void VisitUnitGroup(VUnitGroup visited);
public abstract void VisitEncryptCompressMethod(VEncryptCompressMethod visited);
public abstract void VisitSession(VSession visited);
public abstract void VisitAudience(VAudience visited);
public abstract void VisitCompanySpecificInfo(VCompanySpecificInfo visited);
public abstract void VisitVehicleConnector(VVehicleConnector visited);
/// <summary>
/// Link and ref types have methods of their own, separate from the types they refer to (for example
/// VisitDiagLayerLink beside VisitDiagLayerContainer). An override here receives the reference
/// object itself, and any resolution to what it designates is left to that override.
/// </summary>
public abstract void VisitOdxlink(VOdxlink visited);
public abstract void VisitCompanyRevisionInfo(VCompanyRevisionInfo visited);
public abstract void VisitProtocolRef(VProtocolRef visited);
public abstract void VisitTable(VTable visited);
public abstract void VisitDynEndDopRef(VDynEndDopRef visited);
public abstract void VisitEnvDataDesc(VEnvDataDesc visited);
public abstract void VisitTableStruct(VTableStruct visited);
public abstract void VisitModification(VModification visited);
public abstract void VisitDynamicEndmarkerField(VDynamicEndmarkerField visited);
/// <summary>
/// Single-ECU and multiple-ECU jobs, and the multiple-ECU job spec, go to three unrelated methods.
/// An override meant to treat all jobs alike must repeat or share its logic across each of them.
/// </summary>
public abstract void VisitSingleEcuJob(VSingleEcuJob visited);
public abstract void VisitDataObjectPropLink(VDataObjectPropLink visited);
public abstract void VisitSdgCaption(VSdgCaption visited);
public abstract void VisitSizedefFilter(VSizedefFilter visited);
public abstract void VisitAccessLevel(VAccessLevel visited);
public abstract void VisitDataObjectProp(VDataObjectProp visited);
public abstract void VisitFlashClassLink(VFlashClassLink visited);
/// <summary>
/// VOdx gets an ordinary method like every other type. Nothing in this class treats it as a root or
/// starts a walk from it, so a whole-document traversal has to be driven by the caller or by the
/// overrides.
/// </summary>
public abstract void VisitOdx(VOdx visited);
public abstract void VisitEcuGroup(VEcuGroup visited);
public abstract void VisitVehicleType(VVehicleType visited);
public abstract void VisitUnitSpec(VUnitSpec visited);
public abstract void VisitBaseVariantLink(VBaseVariantLink visited);
public abstract void VisitModelYear(VModelYear visited);
public abstract void VisitPhysicalDimensionLink(VPhysicalDimensionLink visited);
public abstract void VisitVt(VVt visited);
public abstract void VisitComparamSpecLink(VComparamSpecLink visited);
public abstract void VisitEcuProxy(VEcuProxy visited);
public abstract void VisitCompuDefaultValue(VCompuDefaultValue visited);
public abstract void VisitOutputParam(VOutputParam visited);
public abstract void VisitChecksum(VChecksum visited);
public abstract void VisitEcuMemLink(VEcuMemLink visited);
public abstract void VisitSwVariable(VSwVariable visited);
public abstract void VisitInfoComponentLink(VInfoComponentLink visited);
/// <summary>
/// The method order carries no meaning for dispatch, because abstract members are bound by name and
/// signature. To find the method for a type, search by its name rather than by position or by
/// grouping.
/// </summary>
public abstract void VisitHierarchyElementLink(VHierarchyElementLink visited);
public abstract void VisitMatchingComponent(VMatchingComponent visited);
public abstract void VisitValidityFor(VValidityFor visited);
public abstract void VisitMultipleEcuJobSpec(VMultipleEcuJobSpec visited);
public abstract void VisitEnvDataDescLink(VEnvDataDescLink visited);
public abstract void VisitDiagCommLink(VDiagCommLink visited);
public abstract void VisitTableEntry(VTableEntry visited);
public abstract void VisitLengthKey(VLengthKey visited);
public abstract void VisitLeadingLengthInfoType(VLeadingLengthInfoType visited);
public abstract void VisitFunctionalGroup(VFunctionalGroup visited);
public abstract void VisitMemberLogicalLink(VMemberLogicalLink visited);
public abstract void VisitProjectIdent(VProjectIdent visited);
public abstract void VisitParamLengthInfoType(VParamLengthInfoType visited);
public abstract void VisitDiagVariable(VDiagVariable visited);
public abstract void VisitIdentValue(VIdentValue visited);
public abstract void VisitCompanyDocInfo(VCompanyDocInfo visited);
public abstract void VisitXdoc(VXdoc visited);
public abstract void VisitDynIdDefModeInfo(VDynIdDefModeInfo visited);
public abstract void VisitPosResponse(VPosResponse visited);
public abstract void VisitTableRowLink(VTableRowLink visited);
public abstract void VisitMux(VMux visited);
public abstract void VisitEndOfPduField(VEndOfPduField visited);
public abstract void VisitDiagVariableLink(VDiagVariableLink visited);
public abstract void VisitFwChecksum(VFwChecksum visited);
public abstract void VisitScaleConstr(VScaleConstr visited);
public abstract void VisitCommRelation(VCommRelation visited);
public abstract void VisitMultipleEcuJob(VMultipleEcuJob visited);
public abstract void VisitTableRow(VTableRow visited);
/// <summary>
/// The internal-to-physical and physical-to-internal computations come in as different types with
/// separate methods. A visitor that needs both directions must override both, since neither method
/// calls the other.
/// </summary>
public abstract void VisitCompuInternalToPhys(VCompuInternalToPhys visited);
public abstract void VisitEcuSharedDataLink(VEcuSharedDataLink visited);
public abstract void VisitStaticField(VStaticField visited);
public abstract void VisitStructure(VStructure visited);
public abstract void VisitLogicalLinkLink(VLogicalLinkLink visited);
public abstract void VisitDetermineNumberOfItems(VDetermineNumberOfItems visited);
public abstract void VisitDocRevision(VDocRevision visited);
public abstract void VisitElementId(VElementId visited);
public abstract void VisitDiagLayerContainer(VDiagLayerContainer visited);
public abstract void VisitEnvDataLink(VEnvDataLink visited);
public abstract void VisitVehicleConnectorPinLink(VVehicleConnectorPinLink visited);
public abstract void VisitDynamicLengthField(VDynamicLengthField visited);
public abstract void VisitSnref(VSnref visited);
public abstract void VisitExternFlashdata(VExternFlashdata visited);
public abstract void VisitLinkComparamRef(VLinkComparamRef visited);
public abstract void VisitInternalConstr(VInternalConstr visited);
public abstract void VisitDynamic(VDynamic visited);
public abstract void VisitTeamMember(VTeamMember visited);
public abstract void VisitDtcDop(VDtcDop visited);
public abstract void VisitVehicleInfoSpec(VVehicleInfoSpec visited);
public abstract void VisitValue(VValue visited);
public abstract void VisitPhysMem(VPhysMem visited);
public abstract void VisitGatewayLogicalLinkLink(VGatewayLogicalLinkLink visited);
public abstract void VisitCompuPhysToInternal(VCompuPhysToInternal visited);
public abstract void VisitAddrdefPhysSegment(VAddrdefPhysSegment visited);
public abstract void VisitDescription(VDescription visited);
public abstract void VisitTeamMemberLink(VTeamMemberLink visited);
/// <summary>
/// VisitCase and VisitDefaultCase are independent methods. An override that handles cases has to
/// implement the default-case method as well if those objects should be treated the same way.
/// </summary>
public abstract void VisitCase(VCase visited);
public abstract void VisitPhysicalVehicleLink(VPhysicalVehicleLink visited);
public abstract void VisitProtocol(VProtocol visited);
public abstract void VisitEcuMemConnector(VEcuMemConnector visited);
public abstract void VisitEcuSharedData(VEcuSharedData visited);
public abstract void VisitSdg(VSdg visited);
public abstract void VisitAdminData(VAdminData visited);
public abstract void VisitCompuConst(VCompuConst visited);
public abstract void VisitEcuProxyLink(VEcuProxyLink visited);
public abstract void VisitRelatedDoc(VRelatedDoc visited);
public abstract void VisitText(VText visited);
public abstract void VisitPhysicalType(VPhysicalType visited);
public abstract void VisitGatewayLogicalLink(VGatewayLogicalLink visited);
public abstract void VisitSizedefPhysSegment(VSizedefPhysSegment visited);
public abstract void VisitParamLink(VParamLink visited);
public abstract void VisitLengthKeyLink(VLengthKeyLink visited);
public abstract void VisitFunctionalGroupRef(VFunctionalGroupRef visited);
public abstract void VisitEcuVariant(VEcuVariant visited);
public abstract void VisitVehicleConnectorPin(VVehicleConnectorPin visited);
public abstract void VisitMinMaxLengthType(VMinMaxLengthType visited);
public abstract void VisitSystem(VSystem visited);
public abstract void VisitSecurityMethod(VSecurityMethod visited);
public abstract void VisitProgCode(VProgCode visited);
public abstract void VisitBasicStructureLink(VBasicStructureLink visited);
public abstract void VisitNegResponse(VNegResponse visited);
public abstract void VisitProjectInfo(VProjectInfo visited);
/// <summary>
/// The block keeps its one-method-per-type rule throughout. When a model type is added, its method
/// can go anywhere in the list, but each concrete visitor must then provide a matching override or
/// it stops compiling.
/// </summary>
public abstract void VisitSegment(VSegment visited);
public abstract void VisitIdentDesc(VIdentDesc visited);
public abstract void VisitCompanyDataLink(VCompanyDataLink visited);
public abstract void VisitIdentIfLink(VIdentIfLink visited);
public abstract void VisitDopBaseLink(VDopBaseLink visited);
public abstract void VisitMultipleEcuJobLink(VMultipleEcuJobLink visited);
public abstract void VisitPosOffset(VPosOffset visited);
public abstract void VisitCompanyData(VCompanyData visited);
public abstract void VisitDtc(VDtc visited);
public abstract void VisitVariableGroupLink(VVariableGroupLink visited);
public abstract void VisitPosResponseLink(VPosResponseLink visited);
public abstract void VisitRequestLink(VRequestLink visited);
public abstract void VisitEcuVariantPattern(VEcuVariantPattern visited);
public abstract void VisitRelatedDiagCommRef(VRelatedDiagCommRef visited);
public abstract void VisitEnvData(VEnvData visited);
public abstract void VisitUnionValue(VUnionValue visited);
public abstract void VisitFwSignature(VFwSignature visited);
public abstract void VisitCodedConst(VCodedConst visited);
public abstract void VisitNotInheritedVariable(VNotInheritedVariable visited);
public abstract void VisitPhysConst(VPhysConst visited);
public abstract void VisitAddrdefFilter(VAddrdefFilter visited);
public abstract void VisitFunctClass(VFunctClass visited);
public abstract void VisitNotInheritedDiagComm(VNotInheritedDiagComm visited);
public abstract void VisitSessionLink(VSessionLink visited);
public abstract void VisitSecurity(VSecurity visited);
public abstract void VisitDefaultCase(VDefaultCase visited);
public abstract void VisitUnit(VUnit visited);
public abstract void VisitLengthDescriptor(VLengthDescriptor visited);
public abstract void VisitFlashClass(VFlashClass visited);
public abstract void VisitEcuMem(VEcuMem visited);
/// <summary>
/// Many types appear twice, once for a single instance and once for its collection (VisitCompuScale
/// and VisitCompuScaleCollection, for example). The two are separate overrides, so changing how one
/// behaves has no effect on the other.
/// </summary>
public abstract void VisitCompuScale(VCompuScale visited);
public abstract void VisitBaseVariantRef(VBaseVariantRef visited);
public abstract void VisitDiagDataDictionarySpec(VDiagDataDictionarySpec visited);
public abstract void VisitFunctClassLink(VFunctClassLink visited);
public abstract void VisitOutParamIfLink(VOutParamIfLink visited);
public abstract void VisitSwitchKey(VSwitchKey visited);
public abstract void VisitFunctionalGroupLink(VFunctionalGroupLink visited);
public abstract void VisitVehicleInformation(VVehicleInformation visited);
public abstract void VisitDatablock(VDatablock visited);
public abstract void VisitExpectedIdent(VExpectedIdent visited);
public abstract void VisitEcuSharedDataRef(VEcuSharedDataRef visited);
public abstract void VisitVehicleModel(VVehicleModel visited);
public abstract void VisitDatafile(VDatafile visited);
public abstract void VisitFlashdataLink(VFlashdataLink visited);
public abstract void VisitNegResponseLink(VNegResponseLink visited);
public abstract void VisitMatchingRequestParam(VMatchingRequestParam visited);
public abstract void VisitSd(VSd visited);
public abstract void VisitCompuRationalCoeffs(VCompuRationalCoeffs visited);
public abstract void VisitDataformat(VDataformat visited);
public abstract void VisitInternFlashdata(VInternFlashdata visited);
public abstract void VisitDatablockLink(VDatablockLink visited);
public abstract void VisitDynDefinedSpec(VDynDefinedSpec visited);
public abstract void VisitFlash(VFlash visited);
public abstract void VisitReserved(VReserved visited);
public abstract void VisitProtocolLink(VProtocolLink visited);
public abstract void VisitComparamRef(VComparamRef visited);
public abstract void VisitRequest(VRequest visited);
public abstract void VisitMem(VMem visited);
public abstract void VisitDtcLink(VDtcLink visited);
public abstract void VisitOem(VOem visited);
public abstract void VisitStructureLink(VStructureLink visited);
public abstract void VisitTableKeyLink(VTableKeyLink visited);
/// <summary>
/// Base variants reach a visitor in three forms, each with its own method: the variant itself,
/// VBaseVariantLink and VBaseVariantRef. Counting or collecting base variants therefore needs all
/// three overrides checked.
/// </summary>
public abstract void VisitBaseVariant(VBaseVariant visited);
public abstract void VisitTableLink(VTableLink visited);
public abstract void VisitPhysicalDimension(VPhysicalDimension visited);
public abstract void VisitCompuInverseValue(VCompuInverseValue visited);
public abstract void VisitComparam(VComparam visited);
public abstract void VisitOwnIdent(VOwnIdent visited);
public abstract void VisitChecksumResult(VChecksumResult visited);
public abstract void VisitNegOffset(VNegOffset visited);
public abstract void VisitGlobalNegResponse(VGlobalNegResponse visited);
public abstract void VisitNegOutputParam(VNegOutputParam visited);
public abstract void VisitStandardLengthType(VStandardLengthType visited);
public abstract void VisitDiagLayerLink(VDiagLayerLink visited);
public abstract void VisitTableKey(VTableKey visited);
public abstract void VisitPhysicalVehicleLinkLink(VPhysicalVehicleLinkLink visited);
public abstract void VisitSessionDesc(VSessionDesc visited);
public abstract void VisitLimit(VLimit visited);
public abstract void VisitMatchingParameter(VMatchingParameter visited);
public abstract void VisitCompuMethod(VCompuMethod visited);
public abstract void VisitInputParam(VInputParam visited);
public abstract void VisitVariableGroup(VVariableGroup visited);
public abstract void VisitComparamSpec(VComparamSpec visited);
public abstract void VisitDiagService(VDiagService visited);
public abstract void VisitByteStream(VByteStream visited);
public abstract void VisitInParamIfLink(VInParamIfLink visited);
public abstract void VisitUnitLink(VUnitLink visited);
public abstract void VisitAllValue(VAllValue visited);
/// <summary>
/// From here on each method takes a collection type. Receiving a collection does not visit its
/// items, so an override that should reach every member must iterate the collection and hand each
/// member on itself.
/// </summary>
public abstract void VisitStringCollection(VStringCollection visited);
public abstract void VisitDiagLayerCollection(VDiagLayerCollection visited);
public abstract void VisitInfoComponentCollection(VInfoComponentCollection visited);
public abstract void VisitDiagLayerContainerCollection(VDiagLayerContainerCollection visited);
public abstract void VisitCompanyDataCollection(VCompanyDataCollection visited);
public abstract void VisitSessionCollection(VSessionCollection visited);
public abstract void VisitCompuScaleCollection(VCompuScaleCollection visited);
public abstract void VisitParamCollection(VParamCollection visited);
public abstract void VisitLinkComparamRefCollection(VLinkComparamRefCollection visited);
public abstract void VisitPhysicalDimensionCollection(VPhysicalDimensionCollection visited);
public abstract void VisitRowWrapperCollection(VRowWrapperCollection visited);
public abstract void VisitNotInheritedVariableCollection(VNotInheritedVariableCollection visited);
/// <summary>
/// Collections of plain values (doubles here, and ints and strings elsewhere in this block) have
/// visit methods too, although their items have no Visit method in this class. An override
/// therefore handles those values inline.
/// </summary>
public abstract void VisitDoubleCollection(VDoubleCollection visited);
public abstract void VisitCharAccCollection(VCharAccCollection visited);
public abstract void VisitHierarchyElementLinkCollection(VHierarchyElementLinkCollection visited);
public abstract void VisitInputParamCollection(VInputParamCollection visited);
/// <summary>
/// This class has a VisitDopBaseLink but no VisitDopBase. Members of this collection reach a
/// per-item method only if their runtime types match one of the methods declared here.
/// </summary>
public abstract void VisitDopBaseCollection(VDopBaseCollection visited);
public abstract void VisitProtocolLinkCollection(VProtocolLinkCollection visited);
public abstract void VisitTableLinkCollection(VTableLinkCollection visited);
public abstract void VisitAccessLevelCollection(VAccessLevelCollection visited);
public abstract void VisitDynIdDefModeInfoCollection(VDynIdDefModeInfoCollection visited);
public abstract void VisitUnitCollection(VUnitCollection visited);
public abstract void VisitVehicleInformationCollection(VVehicleInformationCollection visited);
public abstract void VisitDiagLayerLinkCollection(VDiagLayerLinkCollection visited);
public abstract void VisitEcuMemCollection(VEcuMemCollection visited);
public abstract void VisitCompanyDocInfoCollection(VCompanyDocInfoCollection visited);
public abstract void VisitNotInheritedDiagCommCollection(VNotInheritedDiagCommCollection visited);
public abstract void VisitComparamRefCollection(VComparamRefCollection visited);
public abstract void VisitEcuSharedDataLinkCollection(VEcuSharedDataLinkCollection visited);
public abstract void VisitScaleConstrCollection(VScaleConstrCollection visited);
public abstract void VisitPosResponseLinkCollection(VPosResponseLinkCollection visited);
public abstract void VisitUnitLinkCollection(VUnitLinkCollection visited);
/// <summary>
/// This class has no VisitFilter, only VisitSizedefFilter and VisitAddrdefFilter. The segment
/// collection is in the same position, with VisitSizedefPhysSegment and VisitAddrdefPhysSegment. An
/// override that walks these collections has to route each member to the method that fits its type.
/// </summary>
public abstract void VisitFilterCollection(VFilterCollection visited);
public abstract void VisitNegOutputParamCollection(VNegOutputParamCollection visited);
public abstract void VisitFlashClassCollection(VFlashClassCollection visited);
/// <summary>
/// This class has no VisitResponse. Positive, negative and global negative responses each have
/// their own method, so members can only be routed per item if they are of those types.
/// </summary>
public abstract void VisitResponseCollection(VResponseCollection visited);
public abstract void VisitRelatedDocCollection(VRelatedDocCollection visited);
public abstract void VisitGatewayLogicalLinkLinkCollection(VGatewayLogicalLinkLinkCollection visited);
public abstract void VisitDataObjectPropCollection(VDataObjectPropCollection visited);
public abstract void VisitCaseCollection(VCaseCollection visited);
public abstract void VisitMatchingParameterCollection(VMatchingParameterCollection visited);
public abstract void VisitByteStreamCollection(VByteStreamCollection visited);
public abstract void VisitProjectInfoCollection(VProjectInfoCollection visited);
public abstract void VisitComparamCollection(VComparamCollection visited);
public abstract void VisitParentRefCollection(VParentRefCollection visited);
public abstract void VisitLogicalLinkLinkCollection(VLogicalLinkLinkCollection visited);
public abstract void VisitFlashCollection(VFlashCollection visited);
public abstract void VisitVariableGroupCollection(VVariableGroupCollection visited);
public abstract void VisitMultipleEcuJobSpecCollection(VMultipleEcuJobSpecCollection visited);
public abstract void VisitCompanyRevisionInfoCollection(VCompanyRevisionInfoCollection visited);
public abstract void VisitPhysSegmentCollection(VPhysSegmentCollection visited);
public abstract void VisitEcuVariantPatternCollection(VEcuVariantPatternCollection visited);
public abstract void VisitModificationCollection(VModificationCollection visited);
public abstract void VisitFlashClassLinkCollection(VFlashClassLinkCollection visited);
public abstract void VisitIntCollection(VIntCollection visited);
public abstract void VisitProjectIdentCollection(VProjectIdentCollection visited);
public abstract void VisitVehicleInfoSpecCollection(VVehicleInfoSpecCollection visited);
public abstract void VisitComparamSpecCollection(VComparamSpecCollection visited);
public abstract void VisitVehicleConnectorPinLinkCollection(VVehicleConnectorPinLinkCollection visited);
public abstract void VisitCommRelationCollection(VCommRelationCollection visited);
public abstract void VisitRequestCollection(VRequestCollection visited);
public abstract void VisitFlashdataCollection(VFlashdataCollection visited);
public abstract void VisitSdgCollection(VSdgCollection visited);
public abstract void VisitSdgSdChoiceCollection(VSdgSdChoiceCollection visited);
public abstract void VisitTableCollection(VTableCollection visited);
public abstract void VisitIdentValueCollection(VIdentValueCollection visited);
public abstract void VisitUnitGroupCollection(VUnitGroupCollection visited);
public abstract void VisitFunctClassCollection(VFunctClassCollection visited);
public abstract void VisitEcuProxyLinkCollection(VEcuProxyLinkCollection visited);
public abstract void VisitIdentDescCollection(VIdentDescCollection visited);
public abstract void VisitSessionDescCollection(VSessionDescCollection visited);
/// <summary>
/// This and the other proxy collections (env data, diag variable, DTC) have no per-item method with
/// a Proxy name. How their members are handled therefore depends on what those members turn out to
/// be.
/// </summary>
public abstract void VisitDiagCommProxyCollection(VDiagCommProxyCollection visited);
public abstract void VisitProgCodeCollection(VProgCodeCollection visited);
public abstract void VisitRelatedDiagCommRefCollection(VRelatedDiagCommRefCollection visited);
public abstract void VisitLogicalLinkCollection(VLogicalLinkCollection visited);
public abstract void VisitDatablockCollection(VDatablockCollection visited);
public abstract void VisitEnvDataProxyCollection(VEnvDataProxyCollection visited);
public abstract void VisitTeamMemberCollection(VTeamMemberCollection visited);
public abstract void VisitSwVariableCollection(VSwVariableCollection visited);
public abstract void VisitOutputParamCollection(VOutputParamCollection visited);
public abstract void VisitSecurityCollection(VSecurityCollection visited);
public abstract void VisitMultipleEcuJobCollection(VMultipleEcuJobCollection visited);
public abstract void VisitPhysicalVehicleLinkCollection(VPhysicalVehicleLinkCollection visited);
public abstract void VisitExpectedIdentCollection(VExpectedIdentCollection visited);
public abstract void VisitVehicleConnectorPinCollection(VVehicleConnectorPinCollection visited);
public abstract void VisitMatchingComponentCollection(VMatchingComponentCollection visited);
public abstract void VisitOwnIdentCollection(VOwnIdentCollection visited);
public abstract void VisitDocRevisionCollection(VDocRevisionCollection visited);
public abstract void VisitChecksumCollection(VChecksumCollection visited);
public abstract void VisitEcuGroupCollection(VEcuGroupCollection visited);
public abstract void VisitVehicleConnectorCollection(VVehicleConnectorCollection visited);
public abstract void VisitDiagVariableProxyCollection(VDiagVariableProxyCollection visited);
public abstract void VisitNegResponseLinkCollection(VNegResponseLinkCollection visited);
public abstract void VisitInfoComponentLinkCollection(VInfoComponentLinkCollection visited);
public abstract void VisitDatablockLinkCollection(VDatablockLinkCollection visited);
public abstract void VisitEcuMemConnectorCollection(VEcuMemConnectorCollection visited);
public abstract void VisitSegmentCollection(VSegmentCollection visited);
public abstract void VisitFunctClassLinkCollection(VFunctClassLinkCollection visited);
/// <summary>
/// This is the last abstract method. Every concrete subclass, even one that only cares about a few
/// types, must override each of the methods above, and an empty body is enough for types it
/// ignores.
/// </summary>
public abstract void VisitDtcProxyCollection(VDtcProxyCollection visited);
/// <summary>
/// This is the only non-abstract member and the usual entry point. The argument is typed only as
/// VOdxElement and is not inspected here: the method forwards this visitor to the element's Accept
/// and does nothing else, so there is no type switch over the Visit methods here. Because nothing
/// is returned, callers read results from the visitor's own state after the call.
/// </summary>
public void DispatchOdxElement(VOdxElement iOdxElement) {
// Passing this hands Accept the derived visitor object, not just the abstract base. Any Visit call
// made on it therefore runs the concrete subclass's override.
iOdxElement.Accept(this);
}
}
}
