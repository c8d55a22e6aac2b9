/*
 * Returns the tag text for a value of VOdxTagEnum, such as ACCESS-LEVEL or SHORT-NAME, using one
 * static switch. The mapping runs only from enum to text and keeps no state, so calls need no
 * setup and can happen in any order or from several threads at once. Most results are uppercase
 * words joined by hyphens. Containers add a trailing S to the singular, and references add -REF or
 * -SNREF. A few cases return mixed-case or lowercase text instead. A value with no case, including
 * an integer cast to the enum, yields an empty string rather than an exception.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Declares no fields or constructor and holds only the static lookup below, so an instance of
    /// this class adds nothing beyond calling the method on the type.
    /// </summary>
    public class VOdxTagEnumMapper
    {
        /// <summary>
        /// The result depends only on the argument, so the same input gives the same text on every
        /// call; for example, OT_ShortName gives SHORT-NAME each time. The argument is an enum
        /// passed by value and the method never changes it. The method maps only from enum to text;
        /// turning text back into an enum value is not done here.
        /// </summary>
        public static string EnumToChar(VOdxTagEnum iCurrEnumValue)
        {
            // Every case label returns at once, so no case falls through into the next, and the
            // order of labels has no effect on the result. The labels are in alphabetical order of
            // member name, ignoring case. This shows where a new member belongs. C# rejects a
            // repeated case label, so one member cannot map to two texts here.
            switch (iCurrEnumValue)
            {
                // A singular element and its container are separate members. OT_AccessLevel gives
                // ACCESS-LEVEL and OT_AccessLevels gives ACCESS-LEVELS, so choosing the wrong
                // member of such a pair changes the returned text by one trailing S.
                case VOdxTagEnum.OT_AccessLevel: return ( "ACCESS-LEVEL");
                case VOdxTagEnum.OT_AccessLevels: return ( "ACCESS-LEVELS");
                // The ADDRDEF pair here and the SIZEDEF pair further down each join a prefix to
                // FILTER or PHYS-SEGMENT. All four are distinct members with their own text.
                case VOdxTagEnum.OT_AddrdefFilter: return ( "ADDRDEF-FILTER");
                case VOdxTagEnum.OT_AddrdefPhysSegment: return ( "ADDRDEF-PHYS-SEGMENT");
                case VOdxTagEnum.OT_Address: return ( "ADDRESS");
                case VOdxTagEnum.OT_AdminData: return ( "ADMIN-DATA");
                case VOdxTagEnum.OT_AllValue: return ( "ALL-VALUE");
                case VOdxTagEnum.OT_Audience: return ( "AUDIENCE");
                case VOdxTagEnum.OT_AutMethod: return ( "AUT-METHOD");
                case VOdxTagEnum.OT_AutMethods: return ( "AUT-METHODS");
                // Returns mixed-case text, Base-Member, unlike the uppercase text around it. The
                // string comes back exactly as written, so code comparing it with other text sees
                // this casing and not BASE-MEMBER.
                case VOdxTagEnum.OT_BaseMember: return ( "Base-Member");
                case VOdxTagEnum.OT_BaseVariant: return ( "BASE-VARIANT");
                // Reference tags add -REF to the target name; for example, OT_BaseVariantRef gives
                // BASE-VARIANT-REF. The plain name, the -REF form and the plural BASE-VARIANTS are
                // three different results from three different members.
                case VOdxTagEnum.OT_BaseVariantRef: return ( "BASE-VARIANT-REF");
                case VOdxTagEnum.OT_BaseVariants: return ( "BASE-VARIANTS");
                case VOdxTagEnum.OT_BasicStructureRef: return ( "BASIC-STRUCTURE-REF");
                // BIT-LENGTH, BIT-MASK and BIT-POSITION sit next to BYTE-LENGTH, BYTE-POSITION and
                // BYTE-SIZE. The bit and byte forms are separate members, so only the enum value
                // decides which word appears in the returned text.
                case VOdxTagEnum.OT_BitLength: return ( "BIT-LENGTH");
                case VOdxTagEnum.OT_BitMask: return ( "BIT-MASK");
                case VOdxTagEnum.OT_BitPosition: return ( "BIT-POSITION");
                case VOdxTagEnum.OT_BlockSize: return ( "BLOCK-SIZE");
                case VOdxTagEnum.OT_ByteLength: return ( "BYTE-LENGTH");
                case VOdxTagEnum.OT_BytePosition: return ( "BYTE-POSITION");
                case VOdxTagEnum.OT_ByteSize: return ( "BYTE-SIZE");
                // Byte-Stream is another result outside the uppercase hyphen form. Like
                // Base-Member, Collection, Content and Format-Tag, it is returned with exactly
                // this mixed casing.
                case VOdxTagEnum.OT_ByteStream: return ( "Byte-Stream");
                // CASE, CASES and DEFAULT-CASE are three separate members with their own text.
                // DEFAULT-CASE has nothing to do with the default label at the end of this switch,
                // which handles values that have no case.
                case VOdxTagEnum.OT_Case: return ( "CASE");
                case VOdxTagEnum.OT_Cases: return ( "CASES");
                case VOdxTagEnum.OT_Category: return ( "CATEGORY");
                case VOdxTagEnum.OT_Change: return ( "CHANGE");
                case VOdxTagEnum.OT_Checksum: return ( "CHECKSUM");
                case VOdxTagEnum.OT_ChecksumAlg: return ( "CHECKSUM-ALG");
                case VOdxTagEnum.OT_ChecksumResult: return ( "CHECKSUM-RESULT");
                case VOdxTagEnum.OT_Checksums: return ( "CHECKSUMS");
                case VOdxTagEnum.OT_City: return ( "CITY");
                // A member ending in Snref returns text ending in -SNREF and sits next to the
                // matching Ref member. For example, OT_ClearDynDefMessageRef gives
                // CLEAR-DYN-DEF-MESSAGE-REF, while OT_ClearDynDefMessageSnref gives
                // CLEAR-DYN-DEF-MESSAGE-SNREF.
                case VOdxTagEnum.OT_ClearDynDefMessageRef: return ( "CLEAR-DYN-DEF-MESSAGE-REF");
                case VOdxTagEnum.OT_ClearDynDefMessageSnref: return ( "CLEAR-DYN-DEF-MESSAGE-SNREF");
                case VOdxTagEnum.OT_CodedConst: return ( "CODED-CONST");
                case VOdxTagEnum.OT_CodedValue: return ( "CODED-VALUE");
                case VOdxTagEnum.OT_CodeFile: return ( "CODE-FILE");
                // Collection is returned with only its first letter capitalised and no hyphen,
                // unlike the COLL-style uppercase text of its neighbours such as CODE-FILE and
                // COMM-RELATION.
                case VOdxTagEnum.OT_Collection: return ( "Collection");
                case VOdxTagEnum.OT_CommRelation: return ( "COMM-RELATION");
                case VOdxTagEnum.OT_CommRelations: return ( "COMM-RELATIONS");
                case VOdxTagEnum.OT_CompanyData: return ( "COMPANY-DATA");
                case VOdxTagEnum.OT_CompanyDataRef: return ( "COMPANY-DATA-REF");
                // A plural is made by adding S to the singular text, even where that is not an
                // ordinary English plural. So OT_CompanyDatas gives COMPANY-DATAS, and ENV-DATAS,
                // ECU-SHARED-DATAS and SECURITYS follow the same rule.
                case VOdxTagEnum.OT_CompanyDatas: return ( "COMPANY-DATAS");
                case VOdxTagEnum.OT_CompanyDocInfo: return ( "COMPANY-DOC-INFO");
                case VOdxTagEnum.OT_CompanyDocInfos: return ( "COMPANY-DOC-INFOS");
                case VOdxTagEnum.OT_CompanyRevisionInfo: return ( "COMPANY-REVISION-INFO");
                case VOdxTagEnum.OT_CompanyRevisionInfos: return ( "COMPANY-REVISION-INFOS");
                case VOdxTagEnum.OT_CompanySpecificInfo: return ( "COMPANY-SPECIFIC-INFO");
                // The COMPARAM family keeps COMPARAM as one word. OT_Comparam gives COMPARAM, and
                // adding Ref, Refs, s or Spec gives COMPARAM-REF, COMPARAM-REFS, COMPARAMS and
                // COMPARAM-SPEC. Note that the plural COMPARAMS has no hyphen, while the other
                // forms do.
                case VOdxTagEnum.OT_Comparam: return ( "COMPARAM");
                case VOdxTagEnum.OT_ComparamRef: return ( "COMPARAM-REF");
                case VOdxTagEnum.OT_ComparamRefs: return ( "COMPARAM-REFS");
                case VOdxTagEnum.OT_Comparams: return ( "COMPARAMS");
                case VOdxTagEnum.OT_ComparamSpec: return ( "COMPARAM-SPEC");
                case VOdxTagEnum.OT_ComparamSpecRef: return ( "COMPARAM-SPEC-REF");
                case VOdxTagEnum.OT_CompressedSize: return ( "COMPRESSED-SIZE");
                // Each COMPU member maps to its own text. Capital letters in the member name mark
                // the hyphens, so OT_CompuInternalToPhys gives COMPU-INTERNAL-TO-PHYS and
                // OT_CompuRationalCoeffs gives COMPU-RATIONAL-COEFFS.
                case VOdxTagEnum.OT_CompuConst: return ( "COMPU-CONST");
                case VOdxTagEnum.OT_CompuDefaultValue: return ( "COMPU-DEFAULT-VALUE");
                case VOdxTagEnum.OT_CompuDenominator: return ( "COMPU-DENOMINATOR");
                case VOdxTagEnum.OT_CompuInternalToPhys: return ( "COMPU-INTERNAL-TO-PHYS");
                case VOdxTagEnum.OT_CompuInverseValue: return ( "COMPU-INVERSE-VALUE");
                case VOdxTagEnum.OT_CompuMethod: return ( "COMPU-METHOD");
                case VOdxTagEnum.OT_CompuNumerator: return ( "COMPU-NUMERATOR");
                case VOdxTagEnum.OT_CompuPhysToInternal: return ( "COMPU-PHYS-TO-INTERNAL");
                case VOdxTagEnum.OT_CompuRationalCoeffs: return ( "COMPU-RATIONAL-COEFFS");
                case VOdxTagEnum.OT_CompuScale: return ( "COMPU-SCALE");
                case VOdxTagEnum.OT_CompuScales: return ( "COMPU-SCALES");
                // Content is returned in mixed case and sits between the COMPU entries and
                // CURRENT-EXP. A caller expecting uppercase text gets this exact casing.
                case VOdxTagEnum.OT_Content: return ( "Content");
                case VOdxTagEnum.OT_CurrentExp: return ( "CURRENT-EXP");
                // The hyphens follow the capitals in the member name. OT_Datablock has one capital
                // in Datablock and gives DATABLOCK, while OT_DataObjectProp gives
                // DATA-OBJECT-PROP. So DATABLOCK-REF and DATA-OBJECT-PROP-REF differ in where a
                // hyphen appears.
                case VOdxTagEnum.OT_Data: return ( "DATA");
                case VOdxTagEnum.OT_Datablock: return ( "DATABLOCK");
                case VOdxTagEnum.OT_DatablockRef: return ( "DATABLOCK-REF");
                case VOdxTagEnum.OT_DatablockRefs: return ( "DATABLOCK-REFS");
                case VOdxTagEnum.OT_Datablocks: return ( "DATABLOCKS");
                case VOdxTagEnum.OT_Datafile: return ( "DATAFILE");
                case VOdxTagEnum.OT_Dataformat: return ( "DATAFORMAT");
                case VOdxTagEnum.OT_DataObjectProp: return ( "DATA-OBJECT-PROP");
                case VOdxTagEnum.OT_DataObjectPropRef: return ( "DATA-OBJECT-PROP-REF");
                case VOdxTagEnum.OT_DataObjectProps: return ( "DATA-OBJECT-PROPS");
                case VOdxTagEnum.OT_Date: return ( "DATE");
                case VOdxTagEnum.OT_DefaultCase: return ( "DEFAULT-CASE");
                case VOdxTagEnum.OT_DefMode: return ( "DEF-MODE");
                case VOdxTagEnum.OT_Department: return ( "DEPARTMENT");
                case VOdxTagEnum.OT_Desc: return ( "DESC");
                // DETERMINE-NUMBER-OF-ITEMS, FIXED-NUMBER-OF-ITEMS, MAX-NUMBER-OF-ITEMS and
                // MIN-NUMBER-OF-ITEMS share the NUMBER-OF-ITEMS ending. Each is a separate member
                // with no shared case, so changing one leaves the others as they are.
                case VOdxTagEnum.OT_DetermineNumberOfItems: return ( "DETERMINE-NUMBER-OF-ITEMS");
                case VOdxTagEnum.OT_DiagCodedType: return ( "DIAG-CODED-TYPE");
                case VOdxTagEnum.OT_DiagCommRef: return ( "DIAG-COMM-REF");
                case VOdxTagEnum.OT_DiagComms: return ( "DIAG-COMMS");
                case VOdxTagEnum.OT_DiagCommSnref: return ( "DIAG-COMM-SNREF");
                case VOdxTagEnum.OT_DiagDataDictionarySpec: return ( "DIAG-DATA-DICTIONARY-SPEC");
                case VOdxTagEnum.OT_DiagLayerContainer: return ( "DIAG-LAYER-CONTAINER");
                case VOdxTagEnum.OT_DiagLayerRef: return ( "DIAG-LAYER-REF");
                case VOdxTagEnum.OT_DiagLayerRefs: return ( "DIAG-LAYER-REFS");
                case VOdxTagEnum.OT_DiagService: return ( "DIAG-SERVICE");
                case VOdxTagEnum.OT_DiagVariable: return ( "DIAG-VARIABLE");
                case VOdxTagEnum.OT_DiagVariableRef: return ( "DIAG-VARIABLE-REF");
                case VOdxTagEnum.OT_DiagVariables: return ( "DIAG-VARIABLES");
                case VOdxTagEnum.OT_DiagVariableSnref: return ( "DIAG-VARIABLE-SNREF");
                case VOdxTagEnum.OT_DisplayName: return ( "DISPLAY-NAME");
                case VOdxTagEnum.OT_DisplayTroubleCode: return ( "DISPLAY-TROUBLE-CODE");
                case VOdxTagEnum.OT_DocLabel: return ( "DOC-LABEL");
                case VOdxTagEnum.OT_DocRevision: return ( "DOC-REVISION");
                case VOdxTagEnum.OT_DocRevisions: return ( "DOC-REVISIONS");
                case VOdxTagEnum.OT_DopBaseRef: return ( "DOP-BASE-REF");
                case VOdxTagEnum.OT_DopRef: return ( "DOP-REF");
                case VOdxTagEnum.OT_DopSnref: return ( "DOP-SNREF");
                // OT_Dtc gives DTC. The related members add DOP, DOPS, REF, VALUE or VALUES with a
                // hyphen. The plain plural DTCS, like DTC-DOPS, follows the add-S rule.
                case VOdxTagEnum.OT_Dtc: return ( "DTC");
                case VOdxTagEnum.OT_DtcDop: return ( "DTC-DOP");
                case VOdxTagEnum.OT_DtcDops: return ( "DTC-DOPS");
                case VOdxTagEnum.OT_DtcRef: return ( "DTC-REF");
                case VOdxTagEnum.OT_Dtcs: return ( "DTCS");
                case VOdxTagEnum.OT_DtcValue: return ( "DTC-VALUE");
                case VOdxTagEnum.OT_DtcValues: return ( "DTC-VALUES");
                case VOdxTagEnum.OT_Dynamic: return ( "DYNAMIC");
                // The DYNAMIC family pairs each field tag with its plural. For example,
                // OT_DynamicEndmarkerField gives DYNAMIC-ENDMARKER-FIELD, and adding s gives
                // DYNAMIC-ENDMARKER-FIELDS. ENDMARKER is one word because the member name has no
                // capital inside it.
                case VOdxTagEnum.OT_DynamicEndmarkerField: return ( "DYNAMIC-ENDMARKER-FIELD");
                case VOdxTagEnum.OT_DynamicEndmarkerFields: return ( "DYNAMIC-ENDMARKER-FIELDS");
                case VOdxTagEnum.OT_DynamicLengthField: return ( "DYNAMIC-LENGTH-FIELD");
                case VOdxTagEnum.OT_DynamicLengthFields: return ( "DYNAMIC-LENGTH-FIELDS");
                // Members that start with Dyn keep the short word DYN in the text, as in
                // DYN-DEFINED-SPEC and DYN-ID-DEF-MODE-INFO. They are not expanded to DYNAMIC like
                // the members above.
                case VOdxTagEnum.OT_DynDefinedSpec: return ( "DYN-DEFINED-SPEC");
                case VOdxTagEnum.OT_DynDefMessageRef: return ( "DYN-DEF-MESSAGE-REF");
                case VOdxTagEnum.OT_DynDefMessageSnref: return ( "DYN-DEF-MESSAGE-SNREF");
                case VOdxTagEnum.OT_DynIdDefModeInfo: return ( "DYN-ID-DEF-MODE-INFO");
                case VOdxTagEnum.OT_DynIdDefModeInfos: return ( "DYN-ID-DEF-MODE-INFOS");
                case VOdxTagEnum.OT_EcuFamilyDesc: return ( "ECU-FAMILY-DESC");
                case VOdxTagEnum.OT_EcuGroup: return ( "ECU-GROUP");
                case VOdxTagEnum.OT_EcuGroups: return ( "ECU-GROUPS");
                case VOdxTagEnum.OT_EcuMem: return ( "ECU-MEM");
                case VOdxTagEnum.OT_EcuMemConnector: return ( "ECU-MEM-CONNECTOR");
                case VOdxTagEnum.OT_EcuMemConnectors: return ( "ECU-MEM-CONNECTORS");
                case VOdxTagEnum.OT_EcuMemRef: return ( "ECU-MEM-REF");
                case VOdxTagEnum.OT_EcuMems: return ( "ECU-MEMS");
                case VOdxTagEnum.OT_EcuProxy: return ( "ECU-PROXY");
                case VOdxTagEnum.OT_EcuProxyRef: return ( "ECU-PROXY-REF");
                case VOdxTagEnum.OT_EcuProxyRefs: return ( "ECU-PROXY-REFS");
                case VOdxTagEnum.OT_EcuSharedData: return ( "ECU-SHARED-DATA");
                case VOdxTagEnum.OT_EcuSharedDataRef: return ( "ECU-SHARED-DATA-REF");
                case VOdxTagEnum.OT_EcuSharedDatas: return ( "ECU-SHARED-DATAS");
                case VOdxTagEnum.OT_EcuVariant: return ( "ECU-VARIANT");
                case VOdxTagEnum.OT_EcuVariantPattern: return ( "ECU-VARIANT-PATTERN");
                case VOdxTagEnum.OT_EcuVariantPatterns: return ( "ECU-VARIANT-PATTERNS");
                case VOdxTagEnum.OT_EcuVariants: return ( "ECU-VARIANTS");
                case VOdxTagEnum.OT_Email: return ( "EMAIL");
                // Each word of the member name becomes one hyphen-separated word.
                // OT_EncryptCompressMethod gives ENCRYPT-COMPRESS-METHOD, and OT_Encryption on the
                // next line gives ENCRYPTION.
                case VOdxTagEnum.OT_EncryptCompressMethod: return ( "ENCRYPT-COMPRESS-METHOD");
                case VOdxTagEnum.OT_Encryption: return ( "ENCRYPTION");
                case VOdxTagEnum.OT_EndAddress: return ( "END-ADDRESS");
                case VOdxTagEnum.OT_EndOfPduField: return ( "END-OF-PDU-FIELD");
                case VOdxTagEnum.OT_EndOfPduFields: return ( "END-OF-PDU-FIELDS");
                case VOdxTagEnum.OT_Entrypoint: return ( "ENTRYPOINT");
                case VOdxTagEnum.OT_EnvData: return ( "ENV-DATA");
                case VOdxTagEnum.OT_EnvDataDesc: return ( "ENV-DATA-DESC");
                case VOdxTagEnum.OT_EnvDataDescRef: return ( "ENV-DATA-DESC-REF");
                case VOdxTagEnum.OT_EnvDataDescs: return ( "ENV-DATA-DESCS");
                case VOdxTagEnum.OT_EnvDataRef: return ( "ENV-DATA-REF");
                case VOdxTagEnum.OT_EnvDatas: return ( "ENV-DATAS");
                case VOdxTagEnum.OT_ExpectedIdent: return ( "EXPECTED-IDENT");
                case VOdxTagEnum.OT_ExpectedIdents: return ( "EXPECTED-IDENTS");
                case VOdxTagEnum.OT_ExpectedValue: return ( "EXPECTED-VALUE");
                case VOdxTagEnum.OT_ExternalAccessMethod: return ( "EXTERNAL-ACCESS-METHOD");
                // EXTERN-FLASHDATA here and INTERN-FLASHDATA further down keep FLASHDATA as one
                // word. They match the plain OT_Flashdata member, which gives FLASHDATA.
                case VOdxTagEnum.OT_ExternFlashdata: return ( "EXTERN-FLASHDATA");
                case VOdxTagEnum.OT_FactorSiToUnit: return ( "FACTOR-SI-TO-UNIT");
                case VOdxTagEnum.OT_Fax: return ( "FAX");
                case VOdxTagEnum.OT_Fillbyte: return ( "FILLBYTE");
                case VOdxTagEnum.OT_Filter: return ( "FILTER");
                case VOdxTagEnum.OT_FilterEnd: return ( "FILTER-END");
                case VOdxTagEnum.OT_Filters: return ( "FILTERS");
                case VOdxTagEnum.OT_FilterSize: return ( "FILTER-SIZE");
                case VOdxTagEnum.OT_FilterStart: return ( "FILTER-START");
                case VOdxTagEnum.OT_FixedNumberOfItems: return ( "FIXED-NUMBER-OF-ITEMS");
                case VOdxTagEnum.OT_Flash: return ( "FLASH");
                case VOdxTagEnum.OT_FlashClass: return ( "FLASH-CLASS");
                case VOdxTagEnum.OT_FlashClassRef: return ( "FLASH-CLASS-REF");
                case VOdxTagEnum.OT_FlashClassRefs: return ( "FLASH-CLASS-REFS");
                // The plural here follows the add-S rule on CLASS, so the returned text ends in
                // three S letters. FUNCT-CLASSS further down is built the same way, and callers
                // get exactly this spelling.
                case VOdxTagEnum.OT_FlashClasss: return ( "FLASH-CLASSS");
                case VOdxTagEnum.OT_Flashdata: return ( "FLASHDATA");
                case VOdxTagEnum.OT_FlashdataRef: return ( "FLASHDATA-REF");
                case VOdxTagEnum.OT_Flashdatas: return ( "FLASHDATAS");
                // Format-Tag is one more mixed-case result. It keeps a hyphen but capitalises only
                // the first letter of each word.
                case VOdxTagEnum.OT_FormatTag: return ( "Format-Tag");
                case VOdxTagEnum.OT_FunctClass: return ( "FUNCT-CLASS");
                case VOdxTagEnum.OT_FunctClassRef: return ( "FUNCT-CLASS-REF");
                case VOdxTagEnum.OT_FunctClassRefs: return ( "FUNCT-CLASS-REFS");
                case VOdxTagEnum.OT_FunctClasss: return ( "FUNCT-CLASSS");
                case VOdxTagEnum.OT_FunctionalGroup: return ( "FUNCTIONAL-GROUP");
                case VOdxTagEnum.OT_FunctionalGroupRef: return ( "FUNCTIONAL-GROUP-REF");
                case VOdxTagEnum.OT_FunctionalGroups: return ( "FUNCTIONAL-GROUPS");
                case VOdxTagEnum.OT_FwChecksum: return ( "FW-CHECKSUM");
                case VOdxTagEnum.OT_FwSignature: return ( "FW-SIGNATURE");
                case VOdxTagEnum.OT_GatewayLogicalLink: return ( "GATEWAY-LOGICAL-LINK");
                case VOdxTagEnum.OT_GatewayLogicalLinkRef: return ( "GATEWAY-LOGICAL-LINK-REF");
                case VOdxTagEnum.OT_GatewayLogicalLinkRefs: return ( "GATEWAY-LOGICAL-LINK-REFS");
                // GLOBAL-NEG-RESPONSE and its plural keep the short word NEG. This matches
                // NEG-RESPONSE, NEG-OUTPUT-PARAM and NEG-OFFSET later in the switch.
                case VOdxTagEnum.OT_GlobalNegResponse: return ( "GLOBAL-NEG-RESPONSE");
                case VOdxTagEnum.OT_GlobalNegResponses: return ( "GLOBAL-NEG-RESPONSES");
                case VOdxTagEnum.OT_IdentDesc: return ( "IDENT-DESC");
                case VOdxTagEnum.OT_IdentDescs: return ( "IDENT-DESCS");
                case VOdxTagEnum.OT_IdentIfSnref: return ( "IDENT-IF-SNREF");
                case VOdxTagEnum.OT_IdentValue: return ( "IDENT-VALUE");
                case VOdxTagEnum.OT_IdentValues: return ( "IDENT-VALUES");
                case VOdxTagEnum.OT_ImportRef: return ( "IMPORT-REF");
                case VOdxTagEnum.OT_ImportRefs: return ( "IMPORT-REFS");
                case VOdxTagEnum.OT_InfoComponent: return ( "INFO-COMPONENT");
                case VOdxTagEnum.OT_InfoComponentRef: return ( "INFO-COMPONENT-REF");
                case VOdxTagEnum.OT_InfoComponentRefs: return ( "INFO-COMPONENT-REFS");
                case VOdxTagEnum.OT_InfoComponents: return ( "INFO-COMPONENTS");
                case VOdxTagEnum.OT_InParamIfSnref: return ( "IN-PARAM-IF-SNREF");
                case VOdxTagEnum.OT_InputParam: return ( "INPUT-PARAM");
                case VOdxTagEnum.OT_InputParams: return ( "INPUT-PARAMS");
                // The short word CONSTR is kept as written. The same holds for SCALE-CONSTR and
                // SCALE-CONSTRS further down.
                case VOdxTagEnum.OT_InternalConstr: return ( "INTERNAL-CONSTR");
                case VOdxTagEnum.OT_InternFlashdata: return ( "INTERN-FLASHDATA");
                case VOdxTagEnum.OT_ItemByteSize: return ( "ITEM-BYTE-SIZE");
                case VOdxTagEnum.OT_Key: return ( "KEY");
                case VOdxTagEnum.OT_KeyDopRef: return ( "KEY-DOP-REF");
                case VOdxTagEnum.OT_KeyLabel: return ( "KEY-LABEL");
                case VOdxTagEnum.OT_Language: return ( "LANGUAGE");
                case VOdxTagEnum.OT_LayerRef: return ( "LAYER-REF");
                case VOdxTagEnum.OT_LayerRefs: return ( "LAYER-REFS");
                case VOdxTagEnum.OT_LeadingLengthInfoType: return ( "LEADING-LENGTH-INFO-TYPE");
                case VOdxTagEnum.OT_LengthExp: return ( "LENGTH-EXP");
                case VOdxTagEnum.OT_LengthKey: return ( "LENGTH-KEY");
                case VOdxTagEnum.OT_LengthKeyRef: return ( "LENGTH-KEY-REF");
                case VOdxTagEnum.OT_Level: return ( "LEVEL");
                case VOdxTagEnum.OT_LinkComparamRef: return ( "LINK-COMPARAM-REF");
                case VOdxTagEnum.OT_LinkComparamRefs: return ( "LINK-COMPARAM-REFS");
                case VOdxTagEnum.OT_LogicalLink: return ( "LOGICAL-LINK");
                case VOdxTagEnum.OT_LogicalLinkRef: return ( "LOGICAL-LINK-REF");
                case VOdxTagEnum.OT_LogicalLinkRefs: return ( "LOGICAL-LINK-REFS");
                case VOdxTagEnum.OT_LogicalLinks: return ( "LOGICAL-LINKS");
                case VOdxTagEnum.OT_LongName: return ( "LONG-NAME");
                case VOdxTagEnum.OT_LowerLimit: return ( "LOWER-LIMIT");
                // The exponent-style tags all end in -EXP: CURRENT-EXP, LENGTH-EXP,
                // LUMINOUS-INTENSITY-EXP, MASS-EXP, MOLAR-AMOUNT-EXP, TEMPERATURE-EXP and
                // TIME-EXP. Each is a separate member spread through the alphabetical order.
                case VOdxTagEnum.OT_LuminousIntensityExp: return ( "LUMINOUS-INTENSITY-EXP");
                case VOdxTagEnum.OT_MassExp: return ( "MASS-EXP");
                case VOdxTagEnum.OT_MatchingComponent: return ( "MATCHING-COMPONENT");
                case VOdxTagEnum.OT_MatchingComponents: return ( "MATCHING-COMPONENTS");
                case VOdxTagEnum.OT_MatchingParameter: return ( "MATCHING-PARAMETER");
                case VOdxTagEnum.OT_MatchingParameters: return ( "MATCHING-PARAMETERS");
                case VOdxTagEnum.OT_MatchingRequestParam: return ( "MATCHING-REQUEST-PARAM");
                case VOdxTagEnum.OT_MaxLength: return ( "MAX-LENGTH");
                case VOdxTagEnum.OT_MaxNumberOfItems: return ( "MAX-NUMBER-OF-ITEMS");
                case VOdxTagEnum.OT_Mem: return ( "MEM");
                case VOdxTagEnum.OT_MemberLogicalLink: return ( "MEMBER-LOGICAL-LINK");
                case VOdxTagEnum.OT_MinLength: return ( "MIN-LENGTH");
                case VOdxTagEnum.OT_MinMaxLengthType: return ( "MIN-MAX-LENGTH-TYPE");
                case VOdxTagEnum.OT_MinNumberOfItems: return ( "MIN-NUMBER-OF-ITEMS");
                case VOdxTagEnum.OT_ModelYear: return ( "MODEL-YEAR");
                case VOdxTagEnum.OT_Modification: return ( "MODIFICATION");
                case VOdxTagEnum.OT_ModificationLetter: return ( "MODIFICATION-LETTER");
                case VOdxTagEnum.OT_Modifications: return ( "MODIFICATIONS");
                case VOdxTagEnum.OT_MolarAmountExp: return ( "MOLAR-AMOUNT-EXP");
                case VOdxTagEnum.OT_MultipleEcuJob: return ( "MULTIPLE-ECU-JOB");
                case VOdxTagEnum.OT_MultipleEcuJobRef: return ( "MULTIPLE-ECU-JOB-REF");
                case VOdxTagEnum.OT_MultipleEcuJobs: return ( "MULTIPLE-ECU-JOBS");
                case VOdxTagEnum.OT_MultipleEcuJobSpec: return ( "MULTIPLE-ECU-JOB-SPEC");
                case VOdxTagEnum.OT_Mux: return ( "MUX");
                case VOdxTagEnum.OT_Muxs: return ( "MUXS");
                case VOdxTagEnum.OT_Name: return ( "NAME");
                // NEGATIVE-OFFSET and NEG-OFFSET are two different members with different text.
                // The same split appears as POSITIVE-OFFSET and POS-OFFSET, so the two forms are
                // not interchangeable.
                case VOdxTagEnum.OT_NegativeOffset: return ( "NEGATIVE-OFFSET");
                case VOdxTagEnum.OT_NegOffset: return ( "NEG-OFFSET");
                case VOdxTagEnum.OT_NegOutputParam: return ( "NEG-OUTPUT-PARAM");
                case VOdxTagEnum.OT_NegOutputParams: return ( "NEG-OUTPUT-PARAMS");
                case VOdxTagEnum.OT_NegResponse: return ( "NEG-RESPONSE");
                case VOdxTagEnum.OT_NegResponseRef: return ( "NEG-RESPONSE-REF");
                case VOdxTagEnum.OT_NegResponseRefs: return ( "NEG-RESPONSE-REFS");
                case VOdxTagEnum.OT_NegResponses: return ( "NEG-RESPONSES");
                case VOdxTagEnum.OT_NotInheritedDiagComm: return ( "NOT-INHERITED-DIAG-COMM");
                case VOdxTagEnum.OT_NotInheritedDiagComms: return ( "NOT-INHERITED-DIAG-COMMS");
                case VOdxTagEnum.OT_NotInheritedVariable: return ( "NOT-INHERITED-VARIABLE");
                case VOdxTagEnum.OT_NotInheritedVariables: return ( "NOT-INHERITED-VARIABLES");
                case VOdxTagEnum.OT_Number: return ( "NUMBER");
                // OT_Odx gives the single word ODX in uppercase. The Odxlink entries right after
                // it use mixed case.
                case VOdxTagEnum.OT_Odx: return ( "ODX");
                // Odxlink and Odxlink-To-Table are returned in mixed case, like Snref and
                // Snref-To-Table further down.
                case VOdxTagEnum.OT_Odxlink: return ( "Odxlink");
                case VOdxTagEnum.OT_OdxlinkToTable: return ( "Odxlink-To-Table");
                case VOdxTagEnum.OT_Oem: return ( "OEM");
                case VOdxTagEnum.OT_Offset: return ( "OFFSET");
                case VOdxTagEnum.OT_OffsetSiToUnit: return ( "OFFSET-SI-TO-UNIT");
                case VOdxTagEnum.OT_Origin: return ( "ORIGIN");
                case VOdxTagEnum.OT_OutParamIfSnref: return ( "OUT-PARAM-IF-SNREF");
                case VOdxTagEnum.OT_OutputParam: return ( "OUTPUT-PARAM");
                case VOdxTagEnum.OT_OutputParams: return ( "OUTPUT-PARAMS");
                case VOdxTagEnum.OT_OwnIdent: return ( "OWN-IDENT");
                case VOdxTagEnum.OT_OwnIdents: return ( "OWN-IDENTS");
                // Returns the single lowercase letter p, the only all-lowercase result in the
                // switch.
                case VOdxTagEnum.OT_P: return ( "p");
                case VOdxTagEnum.OT_Param: return ( "PARAM");
                case VOdxTagEnum.OT_ParamLengthInfoType: return ( "PARAM-LENGTH-INFO-TYPE");
                case VOdxTagEnum.OT_Params: return ( "PARAMS");
                case VOdxTagEnum.OT_ParamSnref: return ( "PARAM-SNREF");
                case VOdxTagEnum.OT_ParentRef: return ( "PARENT-REF");
                case VOdxTagEnum.OT_ParentRefs: return ( "PARENT-REFS");
                case VOdxTagEnum.OT_Partnumber: return ( "PARTNUMBER");
                case VOdxTagEnum.OT_Phone: return ( "PHONE");
                case VOdxTagEnum.OT_PhysConst: return ( "PHYS-CONST");
                case VOdxTagEnum.OT_PhysConstantValue: return ( "PHYS-CONSTANT-VALUE");
                case VOdxTagEnum.OT_PhysicalDefaultValue: return ( "PHYSICAL-DEFAULT-VALUE");
                case VOdxTagEnum.OT_PhysicalDimension: return ( "PHYSICAL-DIMENSION");
                case VOdxTagEnum.OT_PhysicalDimensionRef: return ( "PHYSICAL-DIMENSION-REF");
                case VOdxTagEnum.OT_PhysicalDimensions: return ( "PHYSICAL-DIMENSIONS");
                case VOdxTagEnum.OT_PhysicalType: return ( "PHYSICAL-TYPE");
                case VOdxTagEnum.OT_PhysicalVehicleLink: return ( "PHYSICAL-VEHICLE-LINK");
                case VOdxTagEnum.OT_PhysicalVehicleLinkRef: return ( "PHYSICAL-VEHICLE-LINK-REF");
                case VOdxTagEnum.OT_PhysicalVehicleLinks: return ( "PHYSICAL-VEHICLE-LINKS");
                case VOdxTagEnum.OT_PhysMem: return ( "PHYS-MEM");
                case VOdxTagEnum.OT_PhysSegment: return ( "PHYS-SEGMENT");
                case VOdxTagEnum.OT_PhysSegments: return ( "PHYS-SEGMENTS");
                // PIN_NUMBER is returned with an underscore where the other texts use a hyphen.
                // The string is returned exactly as written here.
                case VOdxTagEnum.OT_PinNumber: return ( "PIN_NUMBER");
                case VOdxTagEnum.OT_Position: return ( "POSITION");
                case VOdxTagEnum.OT_PositiveOffset: return ( "POSITIVE-OFFSET");
                case VOdxTagEnum.OT_PosOffset: return ( "POS-OFFSET");
                case VOdxTagEnum.OT_PosResponse: return ( "POS-RESPONSE");
                case VOdxTagEnum.OT_PosResponseRef: return ( "POS-RESPONSE-REF");
                case VOdxTagEnum.OT_PosResponseRefs: return ( "POS-RESPONSE-REFS");
                case VOdxTagEnum.OT_PosResponses: return ( "POS-RESPONSES");
                case VOdxTagEnum.OT_Precision: return ( "PRECISION");
                case VOdxTagEnum.OT_Priority: return ( "PRIORITY");
                case VOdxTagEnum.OT_ProgCode: return ( "PROG-CODE");
                case VOdxTagEnum.OT_ProgCodes: return ( "PROG-CODES");
                case VOdxTagEnum.OT_ProjectIdent: return ( "PROJECT-IDENT");
                case VOdxTagEnum.OT_ProjectIdents: return ( "PROJECT-IDENTS");
                case VOdxTagEnum.OT_ProjectInfo: return ( "PROJECT-INFO");
                case VOdxTagEnum.OT_ProjectInfos: return ( "PROJECT-INFOS");
                case VOdxTagEnum.OT_Protocol: return ( "PROTOCOL");
                case VOdxTagEnum.OT_ProtocolRef: return ( "PROTOCOL-REF");
                case VOdxTagEnum.OT_Protocols: return ( "PROTOCOLS");
                case VOdxTagEnum.OT_ProtocolSnref: return ( "PROTOCOL-SNREF");
                case VOdxTagEnum.OT_ProtocolSnrefs: return ( "PROTOCOL-SNREFS");
                case VOdxTagEnum.OT_Publisher: return ( "PUBLISHER");
                case VOdxTagEnum.OT_ReadDynDefMessageRef: return ( "READ-DYN-DEF-MESSAGE-REF");
                case VOdxTagEnum.OT_ReadDynDefMessageSnref: return ( "READ-DYN-DEF-MESSAGE-SNREF");
                case VOdxTagEnum.OT_Reason: return ( "REASON");
                case VOdxTagEnum.OT_RelatedDiagCommRef: return ( "RELATED-DIAG-COMM-REF");
                case VOdxTagEnum.OT_RelatedDiagCommRefs: return ( "RELATED-DIAG-COMM-REFS");
                case VOdxTagEnum.OT_RelatedDoc: return ( "RELATED-DOC");
                case VOdxTagEnum.OT_RelatedDocs: return ( "RELATED-DOCS");
                case VOdxTagEnum.OT_RelationType: return ( "RELATION-TYPE");
                case VOdxTagEnum.OT_Request: return ( "REQUEST");
                case VOdxTagEnum.OT_RequestBytePos: return ( "REQUEST-BYTE-POS");
                case VOdxTagEnum.OT_RequestRef: return ( "REQUEST-REF");
                case VOdxTagEnum.OT_Requests: return ( "REQUESTS");
                case VOdxTagEnum.OT_Reserved: return ( "RESERVED");
                case VOdxTagEnum.OT_Revision: return ( "REVISION");
                case VOdxTagEnum.OT_RevisionLabel: return ( "REVISION-LABEL");
                case VOdxTagEnum.OT_Role: return ( "ROLE");
                case VOdxTagEnum.OT_Roles: return ( "ROLES");
                case VOdxTagEnum.OT_ScaleConstr: return ( "SCALE-CONSTR");
                case VOdxTagEnum.OT_ScaleConstrs: return ( "SCALE-CONSTRS");
                // OT_Sd, OT_Sdg, OT_SdgCaption and OT_Sdgs give SD, SDG, SDG-CAPTION and SDGS,
                // following the uppercase and add-S rules.
                case VOdxTagEnum.OT_Sd: return ( "SD");
                case VOdxTagEnum.OT_Sdg: return ( "SDG");
                case VOdxTagEnum.OT_SdgCaption: return ( "SDG-CAPTION");
                case VOdxTagEnum.OT_Sdgs: return ( "SDGS");
                case VOdxTagEnum.OT_Security: return ( "SECURITY");
                case VOdxTagEnum.OT_SecurityMethod: return ( "SECURITY-METHOD");
                case VOdxTagEnum.OT_Securitys: return ( "SECURITYS");
                case VOdxTagEnum.OT_Segment: return ( "SEGMENT");
                case VOdxTagEnum.OT_Segments: return ( "SEGMENTS");
                case VOdxTagEnum.OT_SelectionTableRef: return ( "SELECTION-TABLE-REF");
                case VOdxTagEnum.OT_SelectionTableRefs: return ( "SELECTION-TABLE-REFS");
                case VOdxTagEnum.OT_SelectionTableSnref: return ( "SELECTION-TABLE-SNREF");
                case VOdxTagEnum.OT_Semantic: return ( "SEMANTIC");
                case VOdxTagEnum.OT_Session: return ( "SESSION");
                case VOdxTagEnum.OT_SessionDesc: return ( "SESSION-DESC");
                case VOdxTagEnum.OT_SessionDescs: return ( "SESSION-DESCS");
                case VOdxTagEnum.OT_Sessions: return ( "SESSIONS");
                case VOdxTagEnum.OT_SessionSnref: return ( "SESSION-SNREF");
                case VOdxTagEnum.OT_ShortLabel: return ( "SHORT-LABEL");
                case VOdxTagEnum.OT_ShortName: return ( "SHORT-NAME");
                case VOdxTagEnum.OT_SingleEcuJob: return ( "SINGLE-ECU-JOB");
                case VOdxTagEnum.OT_Size: return ( "SIZE");
                case VOdxTagEnum.OT_SizedefFilter: return ( "SIZEDEF-FILTER");
                case VOdxTagEnum.OT_SizedefPhysSegment: return ( "SIZEDEF-PHYS-SEGMENT");
                // Snpathref, Snref and Snref-To-Table are returned in mixed case. They differ from
                // the uppercase -SNREF endings used elsewhere, such as SESSION-SNREF.
                case VOdxTagEnum.OT_Snpathref: return ( "Snpathref");
                case VOdxTagEnum.OT_Snref: return ( "Snref");
                case VOdxTagEnum.OT_SnrefToTable: return ( "Snref-To-Table");
                case VOdxTagEnum.OT_SourceEndAddress: return ( "SOURCE-END-ADDRESS");
                case VOdxTagEnum.OT_SourceStartAddress: return ( "SOURCE-START-ADDRESS");
                case VOdxTagEnum.OT_StandardLengthType: return ( "STANDARD-LENGTH-TYPE");
                case VOdxTagEnum.OT_StartAddress: return ( "START-ADDRESS");
                case VOdxTagEnum.OT_State: return ( "STATE");
                case VOdxTagEnum.OT_StaticField: return ( "STATIC-FIELD");
                case VOdxTagEnum.OT_StaticFields: return ( "STATIC-FIELDS");
                case VOdxTagEnum.OT_StructLabel: return ( "STRUCT-LABEL");
                case VOdxTagEnum.OT_Structure: return ( "STRUCTURE");
                case VOdxTagEnum.OT_StructureRef: return ( "STRUCTURE-REF");
                case VOdxTagEnum.OT_Structures: return ( "STRUCTURES");
                case VOdxTagEnum.OT_SupportedDynId: return ( "SUPPORTED-DYN-ID");
                case VOdxTagEnum.OT_SupportedDynIds: return ( "SUPPORTED-DYN-IDS");
                // SWITCH-KEY is ordinary tag text and has no link to the C# switch statement
                // around it.
                case VOdxTagEnum.OT_SwitchKey: return ( "SWITCH-KEY");
                case VOdxTagEnum.OT_SwVariable: return ( "SW-VARIABLE");
                case VOdxTagEnum.OT_SwVariables: return ( "SW-VARIABLES");
                case VOdxTagEnum.OT_Syntax: return ( "SYNTAX");
                case VOdxTagEnum.OT_System: return ( "SYSTEM");
                // The TABLE family adds ENTRY, KEY, REF, ROW or STRUCT with a hyphen. Two members
                // reach a second reference level: OT_TableKeyRef gives TABLE-KEY-REF and
                // OT_TableRowRef gives TABLE-ROW-REF.
                case VOdxTagEnum.OT_Table: return ( "TABLE");
                case VOdxTagEnum.OT_TableEntry: return ( "TABLE-ENTRY");
                case VOdxTagEnum.OT_TableKey: return ( "TABLE-KEY");
                case VOdxTagEnum.OT_TableKeyRef: return ( "TABLE-KEY-REF");
                case VOdxTagEnum.OT_TableRef: return ( "TABLE-REF");
                case VOdxTagEnum.OT_TableRow: return ( "TABLE-ROW");
                case VOdxTagEnum.OT_TableRowRef: return ( "TABLE-ROW-REF");
                case VOdxTagEnum.OT_Tables: return ( "TABLES");
                case VOdxTagEnum.OT_TableStruct: return ( "TABLE-STRUCT");
                case VOdxTagEnum.OT_Target: return ( "TARGET");
                case VOdxTagEnum.OT_TargetAddrOffset: return ( "TARGET-ADDR-OFFSET");
                case VOdxTagEnum.OT_TeamMember: return ( "TEAM-MEMBER");
                case VOdxTagEnum.OT_TeamMemberRef: return ( "TEAM-MEMBER-REF");
                case VOdxTagEnum.OT_TeamMembers: return ( "TEAM-MEMBERS");
                case VOdxTagEnum.OT_TemperatureExp: return ( "TEMPERATURE-EXP");
                case VOdxTagEnum.OT_TerminationValue: return ( "TERMINATION-VALUE");
                case VOdxTagEnum.OT_Text: return ( "TEXT");
                case VOdxTagEnum.OT_TimeExp: return ( "TIME-EXP");
                case VOdxTagEnum.OT_Tool: return ( "TOOL");
                case VOdxTagEnum.OT_TroubleCode: return ( "TROUBLE-CODE");
                case VOdxTagEnum.OT_UncompressedSize: return ( "UNCOMPRESSED-SIZE");
                case VOdxTagEnum.OT_Unit: return ( "UNIT");
                case VOdxTagEnum.OT_UnitGroup: return ( "UNIT-GROUP");
                case VOdxTagEnum.OT_UnitGroups: return ( "UNIT-GROUPS");
                case VOdxTagEnum.OT_UnitRef: return ( "UNIT-REF");
                case VOdxTagEnum.OT_UnitRefs: return ( "UNIT-REFS");
                case VOdxTagEnum.OT_Units: return ( "UNITS");
                case VOdxTagEnum.OT_UnitSpec: return ( "UNIT-SPEC");
                // OT_Unknown has its own case and returns the text Unknown. This is different from
                // the default label below, which returns an empty string.
                case VOdxTagEnum.OT_Unknown: return ( "Unknown");
                // Unresolved-Id-Ref is returned in mixed case with hyphens, unlike the uppercase
                // -REF texts elsewhere.
                case VOdxTagEnum.OT_UnresolvedIdRef: return ( "Unresolved-Id-Ref");
                case VOdxTagEnum.OT_UpperLimit: return ( "UPPER-LIMIT");
                case VOdxTagEnum.OT_Url: return ( "URL");
                // Returns the single uppercase letter V, exactly as written.
                case VOdxTagEnum.OT_V: return ( "V");
                case VOdxTagEnum.OT_ValidityFor: return ( "VALIDITY-FOR");
                case VOdxTagEnum.OT_Value: return ( "VALUE");
                case VOdxTagEnum.OT_VariableGroup: return ( "VARIABLE-GROUP");
                case VOdxTagEnum.OT_VariableGroupRef: return ( "VARIABLE-GROUP-REF");
                case VOdxTagEnum.OT_VariableGroups: return ( "VARIABLE-GROUPS");
                case VOdxTagEnum.OT_VehicleConnector: return ( "VEHICLE-CONNECTOR");
                case VOdxTagEnum.OT_VehicleConnectorPin: return ( "VEHICLE-CONNECTOR-PIN");
                case VOdxTagEnum.OT_VehicleConnectorPinRef: return ( "VEHICLE-CONNECTOR-PIN-REF");
                case VOdxTagEnum.OT_VehicleConnectorPinRefs: return ( "VEHICLE-CONNECTOR-PIN-REFS");
                case VOdxTagEnum.OT_VehicleConnectorPins: return ( "VEHICLE-CONNECTOR-PINS");
                case VOdxTagEnum.OT_VehicleConnectors: return ( "VEHICLE-CONNECTORS");
                case VOdxTagEnum.OT_VehicleInformation: return ( "VEHICLE-INFORMATION");
                case VOdxTagEnum.OT_VehicleInformations: return ( "VEHICLE-INFORMATIONS");
                case VOdxTagEnum.OT_VehicleInfoSpec: return ( "VEHICLE-INFO-SPEC");
                case VOdxTagEnum.OT_VehicleModel: return ( "VEHICLE-MODEL");
                case VOdxTagEnum.OT_VehicleType: return ( "VEHICLE-TYPE");
                // Returns VT in uppercase.
                case VOdxTagEnum.OT_Vt: return ( "VT");
                case VOdxTagEnum.OT_Xdoc: return ( "XDOC");
                case VOdxTagEnum.OT_Zip: return ( "ZIP");
                // Any value without a case above lands here, including an integer cast to the enum
                // or a member that has no label. The result is an empty string rather than an
                // exception or null, so callers get no error signal for such values.
                default: return ( "");
            }
        }
    }
}
