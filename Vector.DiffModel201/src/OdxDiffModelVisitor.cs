/*
 * Declares an abstract visitor over a tree of diff objects. It holds per-instance traversal state
 * in protected fields: a current depth that starts at 0, a maximum depth, four show flags, a
 * skip-first flag and a current type name. It also declares an abstract Pre/Post pair of hooks for
 * every diff type, plus one public generic method for primitive diffs. A concrete visitor must
 * override every hook. All hooks return void, so a subclass builds its result through these shared
 * fields or through its own members.
 */
namespace Vector.DiffModel201
{
  public abstract partial class OdxDiffModelVisitor
  {
    /// <summary>
    /// The explicit initializer gives each new visitor a depth of 0. The field is an instance
    /// field, not static, so two visitors running at the same time keep separate depths. Subclasses
    /// can read and change it, so any code that raises it for a nested element must lower it again,
    /// or later elements are handled at the wrong depth.
    /// </summary>
    protected int mCurDepth = 0;
    /// <summary>
    /// Has no initializer, so it is 0 until a subclass or caller assigns it. Any comparison against
    /// mCurDepth made before assignment compares against 0.
    /// </summary>
    protected int mMaxDepth;

    /// <summary>
    /// The five flags from here on are not initialized, so C# sets each to false. A visitor that
    /// never assigns them behaves as if all of them were switched off.
    /// </summary>
    protected bool mShowIdentical;
    protected bool mShowAdded;
    protected bool mShowDeleted;
    protected bool mShowChanged;
    /// <summary>
    /// Like the four show flags, this flag starts false. It is protected, so a subclass must set it
    /// itself before it has any effect on that subclass.
    /// </summary>
    protected bool mSkipFirstElement;
    
    /// <summary>
    /// Starts as null, not as an empty string. Code that reads it before the first assignment must
    /// cope with null, for example when concatenating it or calling methods on it.
    /// </summary>
    protected string mCurrentType;

    /// <summary>
    /// Every hook has its own name instead of overloading one name such as Visit. The compiler
    /// therefore never has to choose between OdxElementDiff and a more specific diff type. The
    /// calling code picks the hook by name, and a subclass override is bound to exactly the
    /// parameter type declared here.
    /// </summary>
    protected abstract void PreProcessOdxElement(OdxElementDiff diff);
    /// <summary>
    /// An override must be written as protected override with the same parameter type. C# does not
    /// let an override widen or narrow the access of a protected abstract member, or change its
    /// signature.
    /// </summary>
    protected abstract void PostProcessOdxElement(OdxElementDiff diff);

    /// <summary>
    /// These two pairs take LengthKeyDiff and UnionValueDiff. Each still needs its own override,
    /// even if a subclass wants the same behaviour for both, because neither signature accepts the
    /// other's type.
    /// </summary>
    protected abstract void PreProcessLengthKey(LengthKeyDiff diff);
    protected abstract void PostProcessLengthKey(LengthKeyDiff diff);
    protected abstract void PreProcessUnionValue(UnionValueDiff diff);
    protected abstract void PostProcessUnionValue(UnionValueDiff diff);

    /// <summary>
    /// A subclass with nothing to do for a type must still supply an override, for example with an
    /// empty body. If any declaration in this class is left without an override, the subclass will
    /// not compile unless it is itself abstract.
    /// </summary>
    protected abstract void PreProcessMatchingParameter(MatchingParameterDiff diff);
    protected abstract void PostProcessMatchingParameter(MatchingParameterDiff diff);

    /// <summary>
    /// From here to the first collection hook, each pair takes a single-element diff type. The
    /// parameter names and the void return are the same in every pair, so only the diff type tells
    /// the hooks apart.
    /// </summary>
    protected abstract void PreProcessDataformat(DataformatDiff diff);
    protected abstract void PostProcessDataformat(DataformatDiff diff);
    protected abstract void PreProcessProtocolRef(ProtocolRefDiff diff);
    protected abstract void PostProcessProtocolRef(ProtocolRefDiff diff);
    protected abstract void PreProcessEcuGroup(EcuGroupDiff diff);
    protected abstract void PostProcessEcuGroup(EcuGroupDiff diff);
    protected abstract void PreProcessBaseVariantRef(BaseVariantRefDiff diff);
    protected abstract void PostProcessBaseVariantRef(BaseVariantRefDiff diff);
    protected abstract void PreProcessPosResponseLink(PosResponseLinkDiff diff);
    /// <summary>
    /// Differs from its Pre partner only by a space in the parameter list, which has no effect on
    /// the signature. The override still takes a PosResponseLinkDiff.
    /// </summary>
    protected abstract void PostProcessPosResponseLink( PosResponseLinkDiff diff);
    protected abstract void PreProcessCompanyDocInfo(CompanyDocInfoDiff diff);
    protected abstract void PostProcessCompanyDocInfo(CompanyDocInfoDiff diff);
    protected abstract void PreProcessChecksum(ChecksumDiff diff);
    protected abstract void PostProcessChecksum(ChecksumDiff diff);
    protected abstract void PreProcessAllValue(AllValueDiff diff);
    protected abstract void PostProcessAllValue(AllValueDiff diff);
    protected abstract void PreProcessDtcDop(DtcDopDiff diff);
    protected abstract void PostProcessDtcDop(DtcDopDiff diff);
    protected abstract void PreProcessVariableGroup(VariableGroupDiff diff);
    protected abstract void PostProcessVariableGroup(VariableGroupDiff diff);
    protected abstract void PreProcessEcuMem(EcuMemDiff diff);
    protected abstract void PostProcessEcuMem(EcuMemDiff diff);
    protected abstract void PreProcessValue(ValueDiff diff);
    protected abstract void PostProcessValue(ValueDiff diff);
    protected abstract void PreProcessExpectedIdent(ExpectedIdentDiff diff);
    protected abstract void PostProcessExpectedIdent(ExpectedIdentDiff diff);
    protected abstract void PreProcessTableStruct(TableStructDiff diff);
    protected abstract void PostProcessTableStruct(TableStructDiff diff);
    protected abstract void PreProcessDynIdDefModeInfo(DynIdDefModeInfoDiff diff);
    protected abstract void PostProcessDynIdDefModeInfo(DynIdDefModeInfoDiff diff);
    protected abstract void PreProcessNegResponse(NegResponseDiff diff);
    protected abstract void PostProcessNegResponse(NegResponseDiff diff);
    /// <summary>
    /// From here on, several types end in Link, beside a type with the same stem and no suffix,
    /// such as HierarchyElementLinkDiff here and MultipleEcuJobLinkDiff below. They are distinct
    /// parameter types with distinct hooks. An override written for one is never called for the
    /// other unless the subclass forwards it.
    /// </summary>
    protected abstract void PreProcessHierarchyElementLink(HierarchyElementLinkDiff diff);
    protected abstract void PostProcessHierarchyElementLink(HierarchyElementLinkDiff diff);
    protected abstract void PreProcessPhysicalDimensionLink(PhysicalDimensionLinkDiff diff);
    protected abstract void PostProcessPhysicalDimensionLink(PhysicalDimensionLinkDiff diff);
    protected abstract void PreProcessMultipleEcuJob(MultipleEcuJobDiff diff);
    protected abstract void PostProcessMultipleEcuJob(MultipleEcuJobDiff diff);
    protected abstract void PreProcessLengthDescriptor(LengthDescriptorDiff diff);
    protected abstract void PostProcessLengthDescriptor(LengthDescriptorDiff diff);
    protected abstract void PreProcessDtc(DtcDiff diff);
    protected abstract void PostProcessDtc(DtcDiff diff);
    protected abstract void PreProcessElementId(ElementIdDiff diff);
    protected abstract void PostProcessElementId(ElementIdDiff diff);
    protected abstract void PreProcessFwSignature(FwSignatureDiff diff);
    protected abstract void PostProcessFwSignature(FwSignatureDiff diff);
    protected abstract void PreProcessEnvData(EnvDataDiff diff);
    protected abstract void PostProcessEnvData(EnvDataDiff diff);
    protected abstract void PreProcessExternFlashdata(ExternFlashdataDiff diff);
    protected abstract void PostProcessExternFlashdata(ExternFlashdataDiff diff);
    protected abstract void PreProcessEcuMemLink(EcuMemLinkDiff diff);
    protected abstract void PostProcessEcuMemLink(EcuMemLinkDiff diff);
    protected abstract void PreProcessInParamIfLink(InParamIfLinkDiff diff);
    protected abstract void PostProcessInParamIfLink(InParamIfLinkDiff diff);
    protected abstract void PreProcessFlashClassLink(FlashClassLinkDiff diff);
    protected abstract void PostProcessFlashClassLink(FlashClassLinkDiff diff);
    protected abstract void PreProcessParamLink(ParamLinkDiff diff);
    protected abstract void PostProcessParamLink(ParamLinkDiff diff);
    protected abstract void PreProcessFunctionalGroupLink(FunctionalGroupLinkDiff diff);
    protected abstract void PostProcessFunctionalGroupLink(FunctionalGroupLinkDiff diff);
    protected abstract void PreProcessRequestLink(RequestLinkDiff diff);
    protected abstract void PostProcessRequestLink(RequestLinkDiff diff);
    protected abstract void PreProcessDetermineNumberOfItems(DetermineNumberOfItemsDiff diff);
    protected abstract void PostProcessDetermineNumberOfItems(DetermineNumberOfItemsDiff diff);
    protected abstract void PreProcessSegment(SegmentDiff diff);
    protected abstract void PostProcessSegment(SegmentDiff diff);
    protected abstract void PreProcessCompuConst(CompuConstDiff diff);
    protected abstract void PostProcessCompuConst(CompuConstDiff diff);
    protected abstract void PreProcessMultipleEcuJobLink(MultipleEcuJobLinkDiff diff);
    protected abstract void PostProcessMultipleEcuJobLink(MultipleEcuJobLinkDiff diff);
    protected abstract void PreProcessOutParamIfLink(OutParamIfLinkDiff diff);
    protected abstract void PostProcessOutParamIfLink(OutParamIfLinkDiff diff);
    protected abstract void PreProcessTableRowLink(TableRowLinkDiff diff);
    protected abstract void PostProcessTableRowLink(TableRowLinkDiff diff);
    protected abstract void PreProcessTableKeyLink(TableKeyLinkDiff diff);
    protected abstract void PostProcessTableKeyLink(TableKeyLinkDiff diff);
    protected abstract void PreProcessSdgCaption(SdgCaptionDiff diff);
    protected abstract void PostProcessSdgCaption(SdgCaptionDiff diff);
    protected abstract void PreProcessFunctClassLink(FunctClassLinkDiff diff);
    protected abstract void PostProcessFunctClassLink(FunctClassLinkDiff diff);
    protected abstract void PreProcessEncryptCompressMethod(EncryptCompressMethodDiff diff);
    protected abstract void PostProcessEncryptCompressMethod(EncryptCompressMethodDiff diff);
    /// <summary>
    /// FlashDiff and the FlashClass, Flashdata and FwChecksum hooks further down each have their
    /// own pair. Handling one of them does nothing for the others.
    /// </summary>
    protected abstract void PreProcessFlash(FlashDiff diff);
    protected abstract void PostProcessFlash(FlashDiff diff);
    protected abstract void PreProcessChecksumResult(ChecksumResultDiff diff);
    protected abstract void PostProcessChecksumResult(ChecksumResultDiff diff);
    protected abstract void PreProcessMemberLogicalLink(MemberLogicalLinkDiff diff);
    protected abstract void PostProcessMemberLogicalLink(MemberLogicalLinkDiff diff);
    protected abstract void PreProcessOem(OemDiff diff);
    protected abstract void PostProcessOem(OemDiff diff);
    protected abstract void PreProcessAdminData(AdminDataDiff diff);
    protected abstract void PostProcessAdminData(AdminDataDiff diff);
    protected abstract void PreProcessLeadingLengthInfoType(LeadingLengthInfoTypeDiff diff);
    protected abstract void PostProcessLeadingLengthInfoType(LeadingLengthInfoTypeDiff diff);
    protected abstract void PreProcessVehicleInformation(VehicleInformationDiff diff);
    protected abstract void PostProcessVehicleInformation(VehicleInformationDiff diff);
    protected abstract void PreProcessVehicleConnectorPinLink(VehicleConnectorPinLinkDiff diff);
    protected abstract void PostProcessVehicleConnectorPinLink(VehicleConnectorPinLinkDiff diff);
    protected abstract void PreProcessDynamicLengthField(DynamicLengthFieldDiff diff);
    protected abstract void PostProcessDynamicLengthField(DynamicLengthFieldDiff diff);
    protected abstract void PreProcessFwChecksum(FwChecksumDiff diff);
    protected abstract void PostProcessFwChecksum(FwChecksumDiff diff);
    protected abstract void PreProcessCompanyRevisionInfo(CompanyRevisionInfoDiff diff);
    protected abstract void PostProcessCompanyRevisionInfo(CompanyRevisionInfoDiff diff);
    protected abstract void PreProcessIdentValue(IdentValueDiff diff);
    protected abstract void PostProcessIdentValue(IdentValueDiff diff);
    protected abstract void PreProcessCompuRationalCoeffs(CompuRationalCoeffsDiff diff);
    protected abstract void PostProcessCompuRationalCoeffs(CompuRationalCoeffsDiff diff);
    protected abstract void PreProcessTable(TableDiff diff);
    protected abstract void PostProcessTable(TableDiff diff);
    protected abstract void PreProcessProgCode(ProgCodeDiff diff);
    protected abstract void PostProcessProgCode(ProgCodeDiff diff);
    protected abstract void PreProcessInternalConstr(InternalConstrDiff diff);
    protected abstract void PostProcessInternalConstr(InternalConstrDiff diff);
    protected abstract void PreProcessAudience(AudienceDiff diff);
    protected abstract void PostProcessAudience(AudienceDiff diff);
    protected abstract void PreProcessUnitLink(UnitLinkDiff diff);
    protected abstract void PostProcessUnitLink(UnitLinkDiff diff);
    protected abstract void PreProcessSession(SessionDiff diff);
    protected abstract void PostProcessSession(SessionDiff diff);
    protected abstract void PreProcessMultipleEcuJobSpec(MultipleEcuJobSpecDiff diff);
    protected abstract void PostProcessMultipleEcuJobSpec(MultipleEcuJobSpecDiff diff);
    protected abstract void PreProcessPhysMem(PhysMemDiff diff);
    protected abstract void PostProcessPhysMem(PhysMemDiff diff);
    protected abstract void PreProcessIdentIfLink(IdentIfLinkDiff diff);
    protected abstract void PostProcessIdentIfLink(IdentIfLinkDiff diff);
    protected abstract void PreProcessUnit(UnitDiff diff);
    protected abstract void PostProcessUnit(UnitDiff diff);
    protected abstract void PreProcessCompanySpecificInfo(CompanySpecificInfoDiff diff);
    protected abstract void PostProcessCompanySpecificInfo(CompanySpecificInfoDiff diff);
    protected abstract void PreProcessDtcLink(DtcLinkDiff diff);
    protected abstract void PostProcessDtcLink(DtcLinkDiff diff);
    protected abstract void PreProcessTeamMember(TeamMemberDiff diff);
    protected abstract void PostProcessTeamMember(TeamMemberDiff diff);
    protected abstract void PreProcessXdoc(XdocDiff diff);
    protected abstract void PostProcessXdoc(XdocDiff diff);
    /// <summary>
    /// The BaseVariant pair here and the BaseVariantRef and BaseVariantLink pairs nearby take three
    /// separate types. A subclass that reports on all three needs six overrides.
    /// </summary>
    protected abstract void PreProcessBaseVariant(BaseVariantDiff diff);
    protected abstract void PostProcessBaseVariant(BaseVariantDiff diff);
    protected abstract void PreProcessDocRevision(DocRevisionDiff diff);
    protected abstract void PostProcessDocRevision(DocRevisionDiff diff);
    protected abstract void PreProcessVehicleInfoSpec(VehicleInfoSpecDiff diff);
    protected abstract void PostProcessVehicleInfoSpec(VehicleInfoSpecDiff diff);
    protected abstract void PreProcessSingleEcuJob(SingleEcuJobDiff diff);
    protected abstract void PostProcessSingleEcuJob(SingleEcuJobDiff diff);
    protected abstract void PreProcessStaticField(StaticFieldDiff diff);
    protected abstract void PostProcessStaticField(StaticFieldDiff diff);
    protected abstract void PreProcessDynamicEndmarkerField(DynamicEndmarkerFieldDiff diff);
    protected abstract void PostProcessDynamicEndmarkerField(DynamicEndmarkerFieldDiff diff);
    protected abstract void PreProcessPosResponse(PosResponseDiff diff);
    protected abstract void PostProcessPosResponse(PosResponseDiff diff);
    protected abstract void PreProcessFlashClass(FlashClassDiff diff);
    protected abstract void PostProcessFlashClass(FlashClassDiff diff);
    protected abstract void PreProcessPhysicalVehicleLink(PhysicalVehicleLinkDiff diff);
    protected abstract void PostProcessPhysicalVehicleLink(PhysicalVehicleLinkDiff diff);
    protected abstract void PreProcessLimit(LimitDiff diff);
    protected abstract void PostProcessLimit(LimitDiff diff);
    protected abstract void PreProcessCompuPhysToInternal(CompuPhysToInternalDiff diff);
    protected abstract void PostProcessCompuPhysToInternal(CompuPhysToInternalDiff diff);
    protected abstract void PreProcessDynamic(DynamicDiff diff);
    protected abstract void PostProcessDynamic(DynamicDiff diff);
    protected abstract void PreProcessEcuMemConnector(EcuMemConnectorDiff diff);
    protected abstract void PostProcessEcuMemConnector(EcuMemConnectorDiff diff);
    protected abstract void PreProcessDataObjectPropLink(DataObjectPropLinkDiff diff);
    protected abstract void PostProcessDataObjectPropLink(DataObjectPropLinkDiff diff);
    protected abstract void PreProcessComparamRef(ComparamRefDiff diff);
    protected abstract void PostProcessComparamRef(ComparamRefDiff diff);
    protected abstract void PreProcessEnvDataLink(EnvDataLinkDiff diff);
    protected abstract void PostProcessEnvDataLink(EnvDataLinkDiff diff);
    protected abstract void PreProcessMinMaxLengthType(MinMaxLengthTypeDiff diff);
    protected abstract void PostProcessMinMaxLengthType(MinMaxLengthTypeDiff diff);
    protected abstract void PreProcessCompuDefaultValue(CompuDefaultValueDiff diff);
    protected abstract void PostProcessCompuDefaultValue(CompuDefaultValueDiff diff);
    protected abstract void PreProcessFunctionalGroup(FunctionalGroupDiff diff);
    protected abstract void PostProcessFunctionalGroup(FunctionalGroupDiff diff);
    protected abstract void PreProcessBasicStructureLink(BasicStructureLinkDiff diff);
    protected abstract void PostProcessBasicStructureLink(BasicStructureLinkDiff diff);
    protected abstract void PreProcessAccessLevel(AccessLevelDiff diff);
    protected abstract void PostProcessAccessLevel(AccessLevelDiff diff);
    protected abstract void PreProcessVehicleConnector(VehicleConnectorDiff diff);
    protected abstract void PostProcessVehicleConnector(VehicleConnectorDiff diff);
    protected abstract void PreProcessGatewayLogicalLinkLink(GatewayLogicalLinkLinkDiff diff);
    protected abstract void PostProcessGatewayLogicalLinkLink(GatewayLogicalLinkLinkDiff diff);
    protected abstract void PreProcessEcuProxyLink(EcuProxyLinkDiff diff);
    protected abstract void PostProcessEcuProxyLink(EcuProxyLinkDiff diff);
    protected abstract void PreProcessVariableGroupLink(VariableGroupLinkDiff diff);
    protected abstract void PostProcessVariableGroupLink(VariableGroupLinkDiff diff);
    protected abstract void PreProcessDefaultCase(DefaultCaseDiff diff);
    protected abstract void PostProcessDefaultCase(DefaultCaseDiff diff);
    protected abstract void PreProcessIdentDesc(IdentDescDiff diff);
    protected abstract void PostProcessIdentDesc(IdentDescDiff diff);
    protected abstract void PreProcessPhysicalVehicleLinkLink(PhysicalVehicleLinkLinkDiff diff);
    protected abstract void PostProcessPhysicalVehicleLinkLink(PhysicalVehicleLinkLinkDiff diff);
    protected abstract void PreProcessStandardLengthType(StandardLengthTypeDiff diff);
    protected abstract void PostProcessStandardLengthType(StandardLengthTypeDiff diff);
    protected abstract void PreProcessAddrdefFilter(AddrdefFilterDiff diff);
    protected abstract void PostProcessAddrdefFilter(AddrdefFilterDiff diff);
    protected abstract void PreProcessEcuVariantPattern(EcuVariantPatternDiff diff);
    protected abstract void PostProcessEcuVariantPattern(EcuVariantPatternDiff diff);
    protected abstract void PreProcessSwitchKey(SwitchKeyDiff diff);
    protected abstract void PostProcessSwitchKey(SwitchKeyDiff diff);
    protected abstract void PreProcessNegResponseLink(NegResponseLinkDiff diff);
    protected abstract void PostProcessNegResponseLink(NegResponseLinkDiff diff);
    protected abstract void PreProcessModification(ModificationDiff diff);
    protected abstract void PostProcessModification(ModificationDiff diff);
    protected abstract void PreProcessVt(VtDiff diff);
    protected abstract void PostProcessVt(VtDiff diff);
    protected abstract void PreProcessTableKey(TableKeyDiff diff);
    protected abstract void PostProcessTableKey(TableKeyDiff diff);
    protected abstract void PreProcessLinkComparamRef(LinkComparamRefDiff diff);
    protected abstract void PostProcessLinkComparamRef(LinkComparamRefDiff diff);
    protected abstract void PreProcessSd(SdDiff diff);
    protected abstract void PostProcessSd(SdDiff diff);
    protected abstract void PreProcessSizedefPhysSegment(SizedefPhysSegmentDiff diff);
    protected abstract void PostProcessSizedefPhysSegment(SizedefPhysSegmentDiff diff);
    protected abstract void PreProcessEcuProxy(EcuProxyDiff diff);
    protected abstract void PostProcessEcuProxy(EcuProxyDiff diff);
    protected abstract void PreProcessSystem(SystemDiff diff);
    protected abstract void PostProcessSystem(SystemDiff diff);
    protected abstract void PreProcessEnvDataDesc(EnvDataDescDiff diff);
    protected abstract void PostProcessEnvDataDesc(EnvDataDescDiff diff);
    protected abstract void PreProcessVehicleType(VehicleTypeDiff diff);
    /// <summary>
    /// Like the PosResponseLink hook above, this declaration has a stray space inside the
    /// parentheses. The signature is still PostProcessVehicleType(VehicleTypeDiff).
    /// </summary>
    protected abstract void PostProcessVehicleType( VehicleTypeDiff diff);
    protected abstract void PreProcessTableEntry(TableEntryDiff diff);
    protected abstract void PostProcessTableEntry(TableEntryDiff diff);
    protected abstract void PreProcessTeamMemberLink(TeamMemberLinkDiff diff);
    protected abstract void PostProcessTeamMemberLink(TeamMemberLinkDiff diff);
    protected abstract void PreProcessProtocolLink(ProtocolLinkDiff diff);
    protected abstract void PostProcessProtocolLink(ProtocolLinkDiff diff);
    protected abstract void PreProcessComparamSpec(ComparamSpecDiff diff);
    protected abstract void PostProcessComparamSpec(ComparamSpecDiff diff);
    protected abstract void PreProcessPosOffset(PosOffsetDiff diff);
    protected abstract void PostProcessPosOffset(PosOffsetDiff diff);
    protected abstract void PreProcessDynDefinedSpec(DynDefinedSpecDiff diff);
    protected abstract void PostProcessDynDefinedSpec(DynDefinedSpecDiff diff);
    protected abstract void PreProcessCompuMethod(CompuMethodDiff diff);
    protected abstract void PostProcessCompuMethod(CompuMethodDiff diff);
    protected abstract void PreProcessCodedConst(CodedConstDiff diff);
    protected abstract void PostProcessCodedConst(CodedConstDiff diff);
    /// <summary>
    /// The OdxDiff pair is declared among the element hooks like any other. Nothing in these
    /// declarations marks it as a starting point, so a caller picks the entry hook itself.
    /// </summary>
    protected abstract void PreProcessOdx(OdxDiff diff);
    protected abstract void PostProcessOdx(OdxDiff diff);
    protected abstract void PreProcessCompanyData(CompanyDataDiff diff);
    protected abstract void PostProcessCompanyData(CompanyDataDiff diff);
    protected abstract void PreProcessMux(MuxDiff diff);
    protected abstract void PostProcessMux(MuxDiff diff);
    protected abstract void PreProcessProjectIdent(ProjectIdentDiff diff);
    protected abstract void PostProcessProjectIdent(ProjectIdentDiff diff);
    protected abstract void PreProcessInternFlashdata(InternFlashdataDiff diff);
    protected abstract void PostProcessInternFlashdata(InternFlashdataDiff diff);
    protected abstract void PreProcessRelatedDiagCommRef(RelatedDiagCommRefDiff diff);
    protected abstract void PostProcessRelatedDiagCommRef(RelatedDiagCommRefDiff diff);
    protected abstract void PreProcessMem(MemDiff diff);
    protected abstract void PostProcessMem(MemDiff diff);
    protected abstract void PreProcessAddrdefPhysSegment(AddrdefPhysSegmentDiff diff);
    protected abstract void PostProcessAddrdefPhysSegment(AddrdefPhysSegmentDiff diff);
    protected abstract void PreProcessSizedefFilter(SizedefFilterDiff diff);
    protected abstract void PostProcessSizedefFilter(SizedefFilterDiff diff);
    protected abstract void PreProcessBaseVariantLink(BaseVariantLinkDiff diff);
    protected abstract void PostProcessBaseVariantLink(BaseVariantLinkDiff diff);
    protected abstract void PreProcessByteStream(ByteStreamDiff diff);
    protected abstract void PostProcessByteStream(ByteStreamDiff diff);
    protected abstract void PreProcessRequest(RequestDiff diff);
    protected abstract void PostProcessRequest(RequestDiff diff);
    protected abstract void PreProcessProtocol(ProtocolDiff diff);
    protected abstract void PostProcessProtocol(ProtocolDiff diff);
    protected abstract void PreProcessGlobalNegResponse(GlobalNegResponseDiff diff);
    protected abstract void PostProcessGlobalNegResponse(GlobalNegResponseDiff diff);
    protected abstract void PreProcessDatafile(DatafileDiff diff);
    protected abstract void PostProcessDatafile(DatafileDiff diff);
    protected abstract void PreProcessParamLengthInfoType(ParamLengthInfoTypeDiff diff);
    protected abstract void PostProcessParamLengthInfoType(ParamLengthInfoTypeDiff diff);
    protected abstract void PreProcessSessionDesc(SessionDescDiff diff);
    protected abstract void PostProcessSessionDesc(SessionDescDiff diff);
    protected abstract void PreProcessRelatedDoc(RelatedDocDiff diff);
    protected abstract void PostProcessRelatedDoc(RelatedDocDiff diff);
    protected abstract void PreProcessDiagLayerContainer(DiagLayerContainerDiff diff);
    protected abstract void PostProcessDiagLayerContainer(DiagLayerContainerDiff diff);
    protected abstract void PreProcessInputParam(InputParamDiff diff);
    protected abstract void PostProcessInputParam(InputParamDiff diff);
    protected abstract void PreProcessDopBaseLink(DopBaseLinkDiff diff);
    protected abstract void PostProcessDopBaseLink(DopBaseLinkDiff diff);
    protected abstract void PreProcessDataObjectProp(DataObjectPropDiff diff);
    protected abstract void PostProcessDataObjectProp(DataObjectPropDiff diff);
    protected abstract void PreProcessTableRow(TableRowDiff diff);
    protected abstract void PostProcessTableRow(TableRowDiff diff);
    protected abstract void PreProcessDiagService(DiagServiceDiff diff);
    protected abstract void PostProcessDiagService(DiagServiceDiff diff);
    protected abstract void PreProcessSwVariable(SwVariableDiff diff);
    protected abstract void PostProcessSwVariable(SwVariableDiff diff);
    protected abstract void PreProcessEcuSharedDataRef(EcuSharedDataRefDiff diff);
    protected abstract void PostProcessEcuSharedDataRef(EcuSharedDataRefDiff diff);
    protected abstract void PreProcessTableLink(TableLinkDiff diff);
    protected abstract void PostProcessTableLink(TableLinkDiff diff);
    protected abstract void PreProcessDiagVariable(DiagVariableDiff diff);
    protected abstract void PostProcessDiagVariable(DiagVariableDiff diff);
    protected abstract void PreProcessValidityFor(ValidityForDiff diff);
    protected abstract void PostProcessValidityFor(ValidityForDiff diff);
    protected abstract void PreProcessEcuSharedData(EcuSharedDataDiff diff);
    protected abstract void PostProcessEcuSharedData(EcuSharedDataDiff diff);
    protected abstract void PreProcessEndOfPduField(EndOfPduFieldDiff diff);
    protected abstract void PostProcessEndOfPduField(EndOfPduFieldDiff diff);
    protected abstract void PreProcessText(TextDiff diff);
    protected abstract void PostProcessText(TextDiff diff);
    protected abstract void PreProcessDiagCommLink(DiagCommLinkDiff diff);
    protected abstract void PostProcessDiagCommLink(DiagCommLinkDiff diff);
    protected abstract void PreProcessDescription(DescriptionDiff diff);
    protected abstract void PostProcessDescription(DescriptionDiff diff);
    protected abstract void PreProcessDiagVariableLink(DiagVariableLinkDiff diff);
    protected abstract void PostProcessDiagVariableLink(DiagVariableLinkDiff diff);
    protected abstract void PreProcessSecurityMethod(SecurityMethodDiff diff);
    protected abstract void PostProcessSecurityMethod(SecurityMethodDiff diff);
    protected abstract void PreProcessInfoComponentLink(InfoComponentLinkDiff diff);
    protected abstract void PostProcessInfoComponentLink(InfoComponentLinkDiff diff);
    protected abstract void PreProcessComparam(ComparamDiff diff);
    protected abstract void PostProcessComparam(ComparamDiff diff);
    protected abstract void PreProcessNotInheritedDiagComm(NotInheritedDiagCommDiff diff);
    protected abstract void PostProcessNotInheritedDiagComm(NotInheritedDiagCommDiff diff);
    protected abstract void PreProcessNotInheritedVariable(NotInheritedVariableDiff diff);
    protected abstract void PostProcessNotInheritedVariable(NotInheritedVariableDiff diff);
    protected abstract void PreProcessFunctClass(FunctClassDiff diff);
    protected abstract void PostProcessFunctClass(FunctClassDiff diff);
    protected abstract void PreProcessStructureLink(StructureLinkDiff diff);
    protected abstract void PostProcessStructureLink(StructureLinkDiff diff);
    protected abstract void PreProcessCompanyDataLink(CompanyDataLinkDiff diff);
    protected abstract void PostProcessCompanyDataLink(CompanyDataLinkDiff diff);
    /// <summary>
    /// The EcuVariant pair and the EcuVariantPattern pair declared earlier take different types. An
    /// override of one never sees arguments meant for the other.
    /// </summary>
    protected abstract void PreProcessEcuVariant(EcuVariantDiff diff);
    protected abstract void PostProcessEcuVariant(EcuVariantDiff diff);
    protected abstract void PreProcessEcuSharedDataLink(EcuSharedDataLinkDiff diff);
    protected abstract void PostProcessEcuSharedDataLink(EcuSharedDataLinkDiff diff);
    protected abstract void PreProcessVehicleConnectorPin(VehicleConnectorPinDiff diff);
    protected abstract void PostProcessVehicleConnectorPin(VehicleConnectorPinDiff diff);
    protected abstract void PreProcessFunctionalGroupRef(FunctionalGroupRefDiff diff);
    protected abstract void PostProcessFunctionalGroupRef(FunctionalGroupRefDiff diff);
    protected abstract void PreProcessNegOutputParam(NegOutputParamDiff diff);
    protected abstract void PostProcessNegOutputParam(NegOutputParamDiff diff);
    protected abstract void PreProcessGatewayLogicalLink(GatewayLogicalLinkDiff diff);
    protected abstract void PostProcessGatewayLogicalLink(GatewayLogicalLinkDiff diff);
    protected abstract void PreProcessPhysicalType(PhysicalTypeDiff diff);
    protected abstract void PostProcessPhysicalType(PhysicalTypeDiff diff);
    protected abstract void PreProcessScaleConstr(ScaleConstrDiff diff);
    protected abstract void PostProcessScaleConstr(ScaleConstrDiff diff);
    protected abstract void PreProcessSdg(SdgDiff diff);
    protected abstract void PostProcessSdg(SdgDiff diff);
    protected abstract void PreProcessSecurity(SecurityDiff diff);
    protected abstract void PostProcessSecurity(SecurityDiff diff);
    protected abstract void PreProcessMatchingComponent(MatchingComponentDiff diff);
    protected abstract void PostProcessMatchingComponent(MatchingComponentDiff diff);
    protected abstract void PreProcessOwnIdent(OwnIdentDiff diff);
    protected abstract void PostProcessOwnIdent(OwnIdentDiff diff);
    protected abstract void PreProcessVehicleModel(VehicleModelDiff diff);
    protected abstract void PostProcessVehicleModel(VehicleModelDiff diff);
    protected abstract void PreProcessLogicalLinkLink(LogicalLinkLinkDiff diff);
    protected abstract void PostProcessLogicalLinkLink(LogicalLinkLinkDiff diff);
    protected abstract void PreProcessUnitGroup(UnitGroupDiff diff);
    protected abstract void PostProcessUnitGroup(UnitGroupDiff diff);
    protected abstract void PreProcessStructure(StructureDiff diff);
    protected abstract void PostProcessStructure(StructureDiff diff);
    protected abstract void PreProcessCompuInverseValue(CompuInverseValueDiff diff);
    protected abstract void PostProcessCompuInverseValue(CompuInverseValueDiff diff);
    protected abstract void PreProcessDiagDataDictionarySpec(DiagDataDictionarySpecDiff diff);
    protected abstract void PostProcessDiagDataDictionarySpec(DiagDataDictionarySpecDiff diff);
    protected abstract void PreProcessEnvDataDescLink(EnvDataDescLinkDiff diff);
    protected abstract void PostProcessEnvDataDescLink(EnvDataDescLinkDiff diff);
    protected abstract void PreProcessCase(CaseDiff diff);
    protected abstract void PostProcessCase(CaseDiff diff);
    protected abstract void PreProcessOutputParam(OutputParamDiff diff);
    protected abstract void PostProcessOutputParam(OutputParamDiff diff);
    protected abstract void PreProcessMatchingRequestParam(MatchingRequestParamDiff diff);
    protected abstract void PostProcessMatchingRequestParam(MatchingRequestParamDiff diff);
    protected abstract void PreProcessFlashdataLink(FlashdataLinkDiff diff);
    protected abstract void PostProcessFlashdataLink(FlashdataLinkDiff diff);
    protected abstract void PreProcessModelYear(ModelYearDiff diff);
    protected abstract void PostProcessModelYear(ModelYearDiff diff);
    protected abstract void PreProcessPhysicalDimension(PhysicalDimensionDiff diff);
    protected abstract void PostProcessPhysicalDimension(PhysicalDimensionDiff diff);
    protected abstract void PreProcessSessionLink(SessionLinkDiff diff);
    protected abstract void PostProcessSessionLink(SessionLinkDiff diff);
    protected abstract void PreProcessReserved(ReservedDiff diff);
    protected abstract void PostProcessReserved(ReservedDiff diff);
    protected abstract void PreProcessDatablock(DatablockDiff diff);
    protected abstract void PostProcessDatablock(DatablockDiff diff);
    protected abstract void PreProcessLengthKeyLink(LengthKeyLinkDiff diff);
    protected abstract void PostProcessLengthKeyLink(LengthKeyLinkDiff diff);
    protected abstract void PreProcessDiagLayerLink(DiagLayerLinkDiff diff);
    protected abstract void PostProcessDiagLayerLink(DiagLayerLinkDiff diff);
    protected abstract void PreProcessPhysConst(PhysConstDiff diff);
    protected abstract void PostProcessPhysConst(PhysConstDiff diff);
    protected abstract void PreProcessCommRelation(CommRelationDiff diff);
    protected abstract void PostProcessCommRelation(CommRelationDiff diff);
    /// <summary>
    /// OdxlinkDiff is spelled differently from the many ...LinkDiff types. It is used exactly as
    /// written, and its hooks are named PreProcessOdxlink and PostProcessOdxlink.
    /// </summary>
    protected abstract void PreProcessOdxlink(OdxlinkDiff diff);
    protected abstract void PostProcessOdxlink(OdxlinkDiff diff);
    protected abstract void PreProcessCompuInternalToPhys(CompuInternalToPhysDiff diff);
    protected abstract void PostProcessCompuInternalToPhys(CompuInternalToPhysDiff diff);
    protected abstract void PreProcessNegOffset(NegOffsetDiff diff);
    protected abstract void PostProcessNegOffset(NegOffsetDiff diff);
    protected abstract void PreProcessCompuScale(CompuScaleDiff diff);
    protected abstract void PostProcessCompuScale(CompuScaleDiff diff);
    protected abstract void PreProcessComparamSpecLink(ComparamSpecLinkDiff diff);
    protected abstract void PostProcessComparamSpecLink(ComparamSpecLinkDiff diff);
    protected abstract void PreProcessDatablockLink(DatablockLinkDiff diff);
    protected abstract void PostProcessDatablockLink(DatablockLinkDiff diff);
    protected abstract void PreProcessProjectInfo(ProjectInfoDiff diff);
    protected abstract void PostProcessProjectInfo(ProjectInfoDiff diff);
    protected abstract void PreProcessDynEndDopRef(DynEndDopRefDiff diff);
    protected abstract void PostProcessDynEndDopRef(DynEndDopRefDiff diff);
    protected abstract void PreProcessUnitSpec(UnitSpecDiff diff);
    protected abstract void PostProcessUnitSpec(UnitSpecDiff diff);
    /// <summary>
    /// SnrefDiff is taken as written. Its pair is separate from the Choice hooks further down whose
    /// names contain Snref.
    /// </summary>
    protected abstract void PreProcessSnref(SnrefDiff diff);
    protected abstract void PostProcessSnref(SnrefDiff diff);
    /// <summary>
    /// From here, each pair takes a ...CollectionDiff type, separate from the element diff with the
    /// same stem. A subclass therefore handles a collection and the items in it in different
    /// overrides, and state it wants to carry from one to the other must go through fields such as
    /// mCurDepth or its own members.
    /// </summary>
    protected abstract void PreProcessCompanyRevisionInfoCollection(CompanyRevisionInfoCollectionDiff diff);
    protected abstract void PostProcessCompanyRevisionInfoCollection(CompanyRevisionInfoCollectionDiff diff);
    protected abstract void PreProcessOwnIdentCollection(OwnIdentCollectionDiff diff);
    protected abstract void PostProcessOwnIdentCollection(OwnIdentCollectionDiff diff);
    protected abstract void PreProcessComparamRefCollection(ComparamRefCollectionDiff diff);
    protected abstract void PostProcessComparamRefCollection(ComparamRefCollectionDiff diff);
    protected abstract void PreProcessTeamMemberCollection(TeamMemberCollectionDiff diff);
    protected abstract void PostProcessTeamMemberCollection(TeamMemberCollectionDiff diff);
    protected abstract void PreProcessLogicalLinkCollection(LogicalLinkCollectionDiff diff);
    protected abstract void PostProcessLogicalLinkCollection(LogicalLinkCollectionDiff diff);
    protected abstract void PreProcessSecurityCollection(SecurityCollectionDiff diff);
    protected abstract void PostProcessSecurityCollection(SecurityCollectionDiff diff);
    protected abstract void PreProcessRequestCollection(RequestCollectionDiff diff);
    protected abstract void PostProcessRequestCollection(RequestCollectionDiff diff);
    protected abstract void PreProcessFunctClassCollection(FunctClassCollectionDiff diff);
    protected abstract void PostProcessFunctClassCollection(FunctClassCollectionDiff diff);
    protected abstract void PreProcessMultipleEcuJobSpecCollection(MultipleEcuJobSpecCollectionDiff diff);
    protected abstract void PostProcessMultipleEcuJobSpecCollection(MultipleEcuJobSpecCollectionDiff diff);
    protected abstract void PreProcessByteStreamCollection(ByteStreamCollectionDiff diff);
    protected abstract void PostProcessByteStreamCollection(ByteStreamCollectionDiff diff);
    /// <summary>
    /// StringCollectionDiff, IntCollectionDiff and DoubleCollectionDiff below are also plain,
    /// non-generic parameter types with their own hooks. They are not routed through
    /// VisitPrimitiveType&lt;T&gt;, whose signature only accepts a PrimitiveTypeDiff&lt;T&gt;.
    /// </summary>
    protected abstract void PreProcessStringCollection(StringCollectionDiff diff);
    protected abstract void PostProcessStringCollection(StringCollectionDiff diff);
    protected abstract void PreProcessInfoComponentLinkCollection(InfoComponentLinkCollectionDiff diff);
    protected abstract void PostProcessInfoComponentLinkCollection(InfoComponentLinkCollectionDiff diff);
    protected abstract void PreProcessCompanyDataCollection(CompanyDataCollectionDiff diff);
    protected abstract void PostProcessCompanyDataCollection(CompanyDataCollectionDiff diff);
    /// <summary>
    /// RowWrapperCollectionDiff and SdgSdChoiceCollectionDiff are concrete collection types. Their
    /// item-level hooks further down take interface types instead, so the collection override and
    /// the item override receive different kinds of argument.
    /// </summary>
    protected abstract void PreProcessRowWrapperCollection(RowWrapperCollectionDiff diff);
    protected abstract void PostProcessRowWrapperCollection(RowWrapperCollectionDiff diff);
    protected abstract void PreProcessSdgSdChoiceCollection(SdgSdChoiceCollectionDiff diff);
    protected abstract void PostProcessSdgSdChoiceCollection(SdgSdChoiceCollectionDiff diff);
    protected abstract void PreProcessNotInheritedVariableCollection(NotInheritedVariableCollectionDiff diff);
    protected abstract void PostProcessNotInheritedVariableCollection(NotInheritedVariableCollectionDiff diff);
    protected abstract void PreProcessTableLinkCollection(TableLinkCollectionDiff diff);
    protected abstract void PostProcessTableLinkCollection(TableLinkCollectionDiff diff);
    protected abstract void PreProcessMultipleEcuJobCollection(MultipleEcuJobCollectionDiff diff);
    protected abstract void PostProcessMultipleEcuJobCollection(MultipleEcuJobCollectionDiff diff);
    protected abstract void PreProcessNotInheritedDiagCommCollection(NotInheritedDiagCommCollectionDiff diff);
    protected abstract void PostProcessNotInheritedDiagCommCollection(NotInheritedDiagCommCollectionDiff diff);
    protected abstract void PreProcessSessionCollection(SessionCollectionDiff diff);
    protected abstract void PostProcessSessionCollection(SessionCollectionDiff diff);
    protected abstract void PreProcessCompuScaleCollection(CompuScaleCollectionDiff diff);
    protected abstract void PostProcessCompuScaleCollection(CompuScaleCollectionDiff diff);
    protected abstract void PreProcessComparamCollection(ComparamCollectionDiff diff);
    protected abstract void PostProcessComparamCollection(ComparamCollectionDiff diff);
    protected abstract void PreProcessGatewayLogicalLinkLinkCollection(GatewayLogicalLinkLinkCollectionDiff diff);
    protected abstract void PostProcessGatewayLogicalLinkLinkCollection(GatewayLogicalLinkLinkCollectionDiff diff);
    protected abstract void PreProcessIdentDescCollection(IdentDescCollectionDiff diff);
    protected abstract void PostProcessIdentDescCollection(IdentDescCollectionDiff diff);
    protected abstract void PreProcessFlashCollection(FlashCollectionDiff diff);
    protected abstract void PostProcessFlashCollection(FlashCollectionDiff diff);
    protected abstract void PreProcessIntCollection(IntCollectionDiff diff);
    protected abstract void PostProcessIntCollection(IntCollectionDiff diff);
    protected abstract void PreProcessDopBaseCollection(DopBaseCollectionDiff diff);
    protected abstract void PostProcessDopBaseCollection(DopBaseCollectionDiff diff);
    protected abstract void PreProcessFlashClassLinkCollection(FlashClassLinkCollectionDiff diff);
    protected abstract void PostProcessFlashClassLinkCollection(FlashClassLinkCollectionDiff diff);
    protected abstract void PreProcessDiagLayerContainerCollection(DiagLayerContainerCollectionDiff diff);
    protected abstract void PostProcessDiagLayerContainerCollection(DiagLayerContainerCollectionDiff diff);
    protected abstract void PreProcessExpectedIdentCollection(ExpectedIdentCollectionDiff diff);
    protected abstract void PostProcessExpectedIdentCollection(ExpectedIdentCollectionDiff diff);
    protected abstract void PreProcessDatablockLinkCollection(DatablockLinkCollectionDiff diff);
    protected abstract void PostProcessDatablockLinkCollection(DatablockLinkCollectionDiff diff);
    protected abstract void PreProcessVariableGroupCollection(VariableGroupCollectionDiff diff);
    protected abstract void PostProcessVariableGroupCollection(VariableGroupCollectionDiff diff);
    protected abstract void PreProcessAccessLevelCollection(AccessLevelCollectionDiff diff);
    protected abstract void PostProcessAccessLevelCollection(AccessLevelCollectionDiff diff);
    protected abstract void PreProcessFlashClassCollection(FlashClassCollectionDiff diff);
    protected abstract void PostProcessFlashClassCollection(FlashClassCollectionDiff diff);
    protected abstract void PreProcessVehicleConnectorCollection(VehicleConnectorCollectionDiff diff);
    protected abstract void PostProcessVehicleConnectorCollection(VehicleConnectorCollectionDiff diff);
    protected abstract void PreProcessEcuMemCollection(EcuMemCollectionDiff diff);
    protected abstract void PostProcessEcuMemCollection(EcuMemCollectionDiff diff);
    protected abstract void PreProcessProtocolLinkCollection(ProtocolLinkCollectionDiff diff);
    protected abstract void PostProcessProtocolLinkCollection(ProtocolLinkCollectionDiff diff);
    /// <summary>
    /// DiagLayerCollectionDiff has a collection pair, but there is no element-level pair named
    /// PreProcessDiagLayer. Only the DiagLayerContainer and DiagLayerLink pairs come close.
    /// </summary>
    protected abstract void PreProcessDiagLayerCollection(DiagLayerCollectionDiff diff);
    protected abstract void PostProcessDiagLayerCollection(DiagLayerCollectionDiff diff);
    protected abstract void PreProcessProjectIdentCollection(ProjectIdentCollectionDiff diff);
    protected abstract void PostProcessProjectIdentCollection(ProjectIdentCollectionDiff diff);
    protected abstract void PreProcessVehicleConnectorPinLinkCollection(VehicleConnectorPinLinkCollectionDiff diff);
    protected abstract void PostProcessVehicleConnectorPinLinkCollection(VehicleConnectorPinLinkCollectionDiff diff);
    protected abstract void PreProcessInputParamCollection(InputParamCollectionDiff diff);
    protected abstract void PostProcessInputParamCollection(InputParamCollectionDiff diff);
    protected abstract void PreProcessVehicleInfoSpecCollection(VehicleInfoSpecCollectionDiff diff);
    protected abstract void PostProcessVehicleInfoSpecCollection(VehicleInfoSpecCollectionDiff diff);
    protected abstract void PreProcessOutputParamCollection(OutputParamCollectionDiff diff);
    protected abstract void PostProcessOutputParamCollection(OutputParamCollectionDiff diff);
    protected abstract void PreProcessDiagCommProxyCollection(DiagCommProxyCollectionDiff diff);
    protected abstract void PostProcessDiagCommProxyCollection(DiagCommProxyCollectionDiff diff);
    protected abstract void PreProcessDatablockCollection(DatablockCollectionDiff diff);
    protected abstract void PostProcessDatablockCollection(DatablockCollectionDiff diff);
    protected abstract void PreProcessParentRefCollection(ParentRefCollectionDiff diff);
    protected abstract void PostProcessParentRefCollection(ParentRefCollectionDiff diff);
    protected abstract void PreProcessNegOutputParamCollection(NegOutputParamCollectionDiff diff);
    protected abstract void PostProcessNegOutputParamCollection(NegOutputParamCollectionDiff diff);
    protected abstract void PreProcessDtcProxyCollection(DtcProxyCollectionDiff diff);
    protected abstract void PostProcessDtcProxyCollection(DtcProxyCollectionDiff diff);
    protected abstract void PreProcessDoubleCollection(DoubleCollectionDiff diff);
    protected abstract void PostProcessDoubleCollection(DoubleCollectionDiff diff);
    protected abstract void PreProcessSegmentCollection(SegmentCollectionDiff diff);
    protected abstract void PostProcessSegmentCollection(SegmentCollectionDiff diff);
    protected abstract void PreProcessVehicleConnectorPinCollection(VehicleConnectorPinCollectionDiff diff);
    protected abstract void PostProcessVehicleConnectorPinCollection(VehicleConnectorPinCollectionDiff diff);
    protected abstract void PreProcessCaseCollection(CaseCollectionDiff diff);
    protected abstract void PostProcessCaseCollection(CaseCollectionDiff diff);
    protected abstract void PreProcessRelatedDocCollection(RelatedDocCollectionDiff diff);
    protected abstract void PostProcessRelatedDocCollection(RelatedDocCollectionDiff diff);
    protected abstract void PreProcessProjectInfoCollection(ProjectInfoCollectionDiff diff);
    protected abstract void PostProcessProjectInfoCollection(ProjectInfoCollectionDiff diff);
    protected abstract void PreProcessInfoComponentCollection(InfoComponentCollectionDiff diff);
    protected abstract void PostProcessInfoComponentCollection(InfoComponentCollectionDiff diff);
    protected abstract void PreProcessCommRelationCollection(CommRelationCollectionDiff diff);
    protected abstract void PostProcessCommRelationCollection(CommRelationCollectionDiff diff);
    protected abstract void PreProcessDynIdDefModeInfoCollection(DynIdDefModeInfoCollectionDiff diff);
    protected abstract void PostProcessDynIdDefModeInfoCollection(DynIdDefModeInfoCollectionDiff diff);
    protected abstract void PreProcessUnitGroupCollection(UnitGroupCollectionDiff diff);
    protected abstract void PostProcessUnitGroupCollection(UnitGroupCollectionDiff diff);
    protected abstract void PreProcessResponseCollection(ResponseCollectionDiff diff);
    protected abstract void PostProcessResponseCollection(ResponseCollectionDiff diff);
    protected abstract void PreProcessVehicleInformationCollection(VehicleInformationCollectionDiff diff);
    protected abstract void PostProcessVehicleInformationCollection(VehicleInformationCollectionDiff diff);
    protected abstract void PreProcessPosResponseLinkCollection(PosResponseLinkCollectionDiff diff);
    protected abstract void PostProcessPosResponseLinkCollection(PosResponseLinkCollectionDiff diff);
    protected abstract void PreProcessFlashdataCollection(FlashdataCollectionDiff diff);
    protected abstract void PostProcessFlashdataCollection(FlashdataCollectionDiff diff);
    protected abstract void PreProcessDiagLayerLinkCollection(DiagLayerLinkCollectionDiff diff);
    protected abstract void PostProcessDiagLayerLinkCollection(DiagLayerLinkCollectionDiff diff);
    protected abstract void PreProcessComparamSpecCollection(ComparamSpecCollectionDiff diff);
    protected abstract void PostProcessComparamSpecCollection(ComparamSpecCollectionDiff diff);
    protected abstract void PreProcessFunctClassLinkCollection(FunctClassLinkCollectionDiff diff);
    protected abstract void PostProcessFunctClassLinkCollection(FunctClassLinkCollectionDiff diff);
    protected abstract void PreProcessLogicalLinkLinkCollection(LogicalLinkLinkCollectionDiff diff);
    protected abstract void PostProcessLogicalLinkLinkCollection(LogicalLinkLinkCollectionDiff diff);
    /// <summary>
    /// ParamCollectionDiff has a pair here. Among the element hooks, the nearest names are
    /// ParamLink and the Input, Output and NegOutput param types, each with its own pair.
    /// </summary>
    protected abstract void PreProcessParamCollection(ParamCollectionDiff diff);
    protected abstract void PostProcessParamCollection(ParamCollectionDiff diff);
    protected abstract void PreProcessDocRevisionCollection(DocRevisionCollectionDiff diff);
    protected abstract void PostProcessDocRevisionCollection(DocRevisionCollectionDiff diff);
    protected abstract void PreProcessPhysSegmentCollection(PhysSegmentCollectionDiff diff);
    protected abstract void PostProcessPhysSegmentCollection(PhysSegmentCollectionDiff diff);
    protected abstract void PreProcessCompanyDocInfoCollection(CompanyDocInfoCollectionDiff diff);
    protected abstract void PostProcessCompanyDocInfoCollection(CompanyDocInfoCollectionDiff diff);
    protected abstract void PreProcessEnvDataProxyCollection(EnvDataProxyCollectionDiff diff);
    protected abstract void PostProcessEnvDataProxyCollection(EnvDataProxyCollectionDiff diff);
    protected abstract void PreProcessPhysicalDimensionCollection(PhysicalDimensionCollectionDiff diff);
    protected abstract void PostProcessPhysicalDimensionCollection(PhysicalDimensionCollectionDiff diff);
    protected abstract void PreProcessLinkComparamRefCollection(LinkComparamRefCollectionDiff diff);
    protected abstract void PostProcessLinkComparamRefCollection(LinkComparamRefCollectionDiff diff);
    protected abstract void PreProcessUnitCollection(UnitCollectionDiff diff);
    protected abstract void PostProcessUnitCollection(UnitCollectionDiff diff);
    protected abstract void PreProcessDiagVariableProxyCollection(DiagVariableProxyCollectionDiff diff);
    protected abstract void PostProcessDiagVariableProxyCollection(DiagVariableProxyCollectionDiff diff);
    protected abstract void PreProcessRelatedDiagCommRefCollection(RelatedDiagCommRefCollectionDiff diff);
    protected abstract void PostProcessRelatedDiagCommRefCollection(RelatedDiagCommRefCollectionDiff diff);
    protected abstract void PreProcessMatchingComponentCollection(MatchingComponentCollectionDiff diff);
    protected abstract void PostProcessMatchingComponentCollection(MatchingComponentCollectionDiff diff);
    protected abstract void PreProcessSessionDescCollection(SessionDescCollectionDiff diff);
    protected abstract void PostProcessSessionDescCollection(SessionDescCollectionDiff diff);
    protected abstract void PreProcessDataObjectPropCollection(DataObjectPropCollectionDiff diff);
    protected abstract void PostProcessDataObjectPropCollection(DataObjectPropCollectionDiff diff);
    protected abstract void PreProcessMatchingParameterCollection(MatchingParameterCollectionDiff diff);
    protected abstract void PostProcessMatchingParameterCollection(MatchingParameterCollectionDiff diff);
    protected abstract void PreProcessEcuSharedDataLinkCollection(EcuSharedDataLinkCollectionDiff diff);
    protected abstract void PostProcessEcuSharedDataLinkCollection(EcuSharedDataLinkCollectionDiff diff);
    protected abstract void PreProcessProgCodeCollection(ProgCodeCollectionDiff diff);
    protected abstract void PostProcessProgCodeCollection(ProgCodeCollectionDiff diff);
    protected abstract void PreProcessNegResponseLinkCollection(NegResponseLinkCollectionDiff diff);
    protected abstract void PostProcessNegResponseLinkCollection(NegResponseLinkCollectionDiff diff);
    protected abstract void PreProcessEcuGroupCollection(EcuGroupCollectionDiff diff);
    protected abstract void PostProcessEcuGroupCollection(EcuGroupCollectionDiff diff);
    protected abstract void PreProcessIdentValueCollection(IdentValueCollectionDiff diff);
    protected abstract void PostProcessIdentValueCollection(IdentValueCollectionDiff diff);
    protected abstract void PreProcessSdgCollection(SdgCollectionDiff diff);
    protected abstract void PostProcessSdgCollection(SdgCollectionDiff diff);
    protected abstract void PreProcessTableCollection(TableCollectionDiff diff);
    protected abstract void PostProcessTableCollection(TableCollectionDiff diff);
    protected abstract void PreProcessPhysicalVehicleLinkCollection(PhysicalVehicleLinkCollectionDiff diff);
    protected abstract void PostProcessPhysicalVehicleLinkCollection(PhysicalVehicleLinkCollectionDiff diff);
    protected abstract void PreProcessEcuVariantPatternCollection(EcuVariantPatternCollectionDiff diff);
    protected abstract void PostProcessEcuVariantPatternCollection(EcuVariantPatternCollectionDiff diff);
    protected abstract void PreProcessScaleConstrCollection(ScaleConstrCollectionDiff diff);
    protected abstract void PostProcessScaleConstrCollection(ScaleConstrCollectionDiff diff);
    protected abstract void PreProcessEcuProxyLinkCollection(EcuProxyLinkCollectionDiff diff);
    protected abstract void PostProcessEcuProxyLinkCollection(EcuProxyLinkCollectionDiff diff);
    protected abstract void PreProcessChecksumCollection(ChecksumCollectionDiff diff);
    protected abstract void PostProcessChecksumCollection(ChecksumCollectionDiff diff);
    protected abstract void PreProcessSwVariableCollection(SwVariableCollectionDiff diff);
    protected abstract void PostProcessSwVariableCollection(SwVariableCollectionDiff diff);
    protected abstract void PreProcessFilterCollection(FilterCollectionDiff diff);
    protected abstract void PostProcessFilterCollection(FilterCollectionDiff diff);
    protected abstract void PreProcessEcuMemConnectorCollection(EcuMemConnectorCollectionDiff diff);
    protected abstract void PostProcessEcuMemConnectorCollection(EcuMemConnectorCollectionDiff diff);
    protected abstract void PreProcessUnitLinkCollection(UnitLinkCollectionDiff diff);
    protected abstract void PostProcessUnitLinkCollection(UnitLinkCollectionDiff diff);
    protected abstract void PreProcessModificationCollection(ModificationCollectionDiff diff);
    protected abstract void PostProcessModificationCollection(ModificationCollectionDiff diff);
    /// <summary>
    /// This is the last collection pair. Every collection type declared here has both a Pre and a
    /// Post hook, so the number of overrides a subclass needs is twice the number of collection
    /// types.
    /// </summary>
    protected abstract void PreProcessHierarchyElementLinkCollection(HierarchyElementLinkCollectionDiff diff);
    protected abstract void PostProcessHierarchyElementLinkCollection(HierarchyElementLinkCollectionDiff diff);

    /// <summary>
    /// From here, the parameter types are interfaces. An override receives whatever concrete object
    /// implements the interface. To reach members that the interface does not declare, it has to
    /// cast or pattern-match, and a failed direct cast throws InvalidCastException.
    /// </summary>
    protected abstract void PreProcessIdentIf(IIdentIfDiff diff);
    protected abstract void PostProcessIdentIf(IIdentIfDiff diff);
    protected abstract void PreProcessDiagCommProxy(IDiagCommProxyDiff diff);
    protected abstract void PostProcessDiagCommProxy(IDiagCommProxyDiff diff);
    /// <summary>
    /// ILinkDiff is an interface here, while many concrete ...LinkDiff types have their own pairs
    /// above. An object that is one of those concrete types and also implements ILinkDiff is
    /// handled by whichever hook the caller names, not by both.
    /// </summary>
    protected abstract void PreProcessLink(ILinkDiff diff);
    protected abstract void PostProcessLink(ILinkDiff diff);
    protected abstract void PreProcessInParamIf(IInParamIfDiff diff);
    protected abstract void PostProcessInParamIf(IInParamIfDiff diff);
    protected abstract void PreProcessDiagVariableProxy(IDiagVariableProxyDiff diff);
    protected abstract void PostProcessDiagVariableProxy(IDiagVariableProxyDiff diff);
    protected abstract void PreProcessDtcProxy(IDtcProxyDiff diff);
    protected abstract void PostProcessDtcProxy(IDtcProxyDiff diff);
    /// <summary>
    /// This item hook takes IRowWrapperDiff, while its collection partner above takes the concrete
    /// RowWrapperCollectionDiff.
    /// </summary>
    protected abstract void PreProcessRowWrapper(IRowWrapperDiff diff);
    protected abstract void PostProcessRowWrapper(IRowWrapperDiff diff);
    protected abstract void PreProcessOutParamIf(IOutParamIfDiff diff);
    protected abstract void PostProcessOutParamIf(IOutParamIfDiff diff);

    /// <summary>
    /// The Choice hooks from here take interface types whose names join two alternatives, such as
    /// CompuConst and CompuRationalCoeffs. An override cannot tell from the parameter type which
    /// alternative it was given. It has to test the runtime type of the argument, and must allow
    /// for neither test matching.
    /// </summary>
    protected abstract void PreProcessCompuConstCompuRationalCoeffsChoice(ICompuConstCompuRationalCoeffsChoiceDiff diff);
    protected abstract void PostProcessCompuConstCompuRationalCoeffsChoice(ICompuConstCompuRationalCoeffsChoiceDiff diff);

    /// <summary>
    /// The two alternatives named in this interface both end in Snref. The declared type still
    /// gives the override no hint of which one it received.
    /// </summary>
    protected abstract void PreProcessInParamIfSnrefOutParamIfSnrefChoice(IInParamIfSnrefOutParamIfSnrefChoiceDiff diff);
    protected abstract void PostProcessInParamIfSnrefOutParamIfSnrefChoice(IInParamIfSnrefOutParamIfSnrefChoiceDiff diff);
    
    /// <summary>
    /// This pair sits between the Choice pairs but is a plain proxy interface, like the
    /// DiagCommProxy and DtcProxy hooks above. It matches the EnvDataProxyCollection pair declared
    /// earlier.
    /// </summary>
    protected abstract void PreProcessEnvDataProxy(IEnvDataProxyDiff diff);
    protected abstract void PostProcessEnvDataProxy(IEnvDataProxyDiff diff);

    protected abstract void PreProcessTableRefTableRowRefChoice(ITableRefTableRowRefChoiceDiff diff);
    protected abstract void PostProcessTableRefTableRowRefChoice(ITableRefTableRowRefChoiceDiff diff);

    /// <summary>
    /// This item-level partner of the SdgSdChoiceCollection pair takes an interface. The concrete
    /// SdgDiff and SdDiff have their own pairs above, so a subclass must decide in which override
    /// each kind of item is handled.
    /// </summary>
    protected abstract void PreProcessSdgSdChoice(ISdgSdChoiceDiff diff);
    protected abstract void PostProcessSdgSdChoice(ISdgSdChoiceDiff diff);
    
    protected abstract void PreProcessBasicStructureRefEnvDataDescRefChoice(IBasicStructureRefEnvDataDescRefChoiceDiff diff);
    protected abstract void PostProcessBasicStructureRefEnvDataDescRefChoice(IBasicStructureRefEnvDataDescRefChoiceDiff diff);

    protected abstract void PreProcessMultipleEcuJobRefDiagCommRefChoice(IMultipleEcuJobRefDiagCommRefChoiceDiff diff);
    protected abstract void PostProcessMultipleEcuJobRefDiagCommRefChoice(IMultipleEcuJobRefDiagCommRefChoiceDiff diff);

    /// <summary>
    /// As with the other Choice hooks, the override has to find out at run time which of the two
    /// named alternatives it was given.
    /// </summary>
    protected abstract void PreProcessAllValueDtcValuesChoice(IAllValueDtcValuesChoiceDiff diff);
    protected abstract void PostProcessAllValueDtcValuesChoice(IAllValueDtcValuesChoiceDiff diff);

    protected abstract void PreProcessCompuScalesProgCodeChoice(ICompuScalesProgCodeChoiceDiff diff);
    protected abstract void PostProcessCompuScalesProgCodeChoice(ICompuScalesProgCodeChoiceDiff diff);

    /// <summary>
    /// This is the only public member and the only one without a Pre/Post pair. Outside code can
    /// call it directly, while the hooks can only be called by the class and its subclasses. A
    /// subclass overrides it once, as public override void VisitPrimitiveType&lt;T&gt;, and that
    /// one body serves every T. C# infers T from the argument at each call, so a
    /// PrimitiveTypeDiff&lt;int&gt; runs with T bound to int.
    /// </summary>
    public abstract void VisitPrimitiveType<T>(PrimitiveTypeDiff<T> diff);

    /// <summary>
    /// This pair is declared after the generic method but follows the same rules as the element
    /// hooks. It takes the concrete ProcessingInstructionDiff, not an interface.
    /// </summary>
    protected abstract void PreProcessProcessingInstruction(ProcessingInstructionDiff diff);
    protected abstract void PostProcessProcessingInstruction(ProcessingInstructionDiff diff);

    /// <summary>
    /// Like every collection pair, this one is separate from its element pair just above, so a
    /// subclass needs two more overrides here. These are the last abstract members a concrete
    /// visitor must supply.
    /// </summary>
    protected abstract void PreProcessProcessingInstructionCollection(ProcessingInstructionCollectionDiff diff);
    protected abstract void PostProcessProcessingInstructionCollection(ProcessingInstructionCollectionDiff diff);
  }
}
