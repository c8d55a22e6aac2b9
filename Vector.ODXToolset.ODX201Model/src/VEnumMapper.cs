/*
 * Converts between upper-case text tokens and the model's enumeration values, in both directions,
 * for one enumeration per pair of dictionaries. The constructor calls InitMappingTables, which
 * fills each pair: a string-to-enum table and its inverse, with entries added two at a time so the
 * pair stays mirrored. Each Get method then reads one table. String lookups that miss return the
 * enum's end member, and enum lookups that miss return an empty string, so a non-null but unknown
 * input never throws. Callers normally share one object through Instance(), which builds the
 * tables on first use and returns that same object afterwards.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Holds only lookup tables. After construction no method changes them, so results depend only
    /// on the argument and on which table the method reads.
    /// </summary>
    public class VEnumMapper
    {
        //singleton pattern
        private static VEnumMapper mInstance=null;
        //a mapping table for all the enumeration
        private Dictionary<string, VCommRelation.VCommRelationValueType> mCommRelationValueType;
        /// <summary>
        /// Every forward table has an inverse partner holding the same pairs reversed.
        /// InitMappingTables adds to both in lockstep. If a token goes into one table but not the
        /// other, the value would parse but write back as an empty string, or the reverse.
        /// </summary>
        private Dictionary<VCommRelation.VCommRelationValueType, string> mInverseCommRelationValueType;
        /// <summary>
        /// Addressing pair. It is read only by GetAddressing and GetAddressingStr, and like every
        /// pair it is independent of the others.
        /// </summary>
        private Dictionary<string, VDiagService.VAddressing> mAddressing;
        private Dictionary<VDiagService.VAddressing, string> mInverseAddressing;
        /// <summary>
        /// Physical data type pair. Its token spellings overlap with the tables for data types,
        /// ident values and session sub-elements, but each table answers only for its own enum
        /// type.
        /// </summary>
        private Dictionary<string, VPhysicalType.VPhysicalDataType> mPhysicalDataType;
        private Dictionary<VPhysicalType.VPhysicalDataType, string> mInversePhysicalDataType;
        private Dictionary<string, VSessionDesc.VDirection> mDirection;
        private Dictionary<VSessionDesc.VDirection, string> mInverseDirection;
        private Dictionary<string, VIdentValue.VIdentValueType> mIdentValueType;
        private Dictionary<VIdentValue.VIdentValueType, string> mInverseIdentValueType;
        private Dictionary<string, VScaleConstr.VValidType> mValidType;
        private Dictionary<VScaleConstr.VValidType, string> mInverseValidType;
        private Dictionary<string, VMinMaxLengthType.VTermination> mTermination;
        private Dictionary<VMinMaxLengthType.VTermination, string> mInverseTermination;
        private Dictionary<string, VTableEntry.VRowFragment> mRowFragment;
        private Dictionary<VTableEntry.VRowFragment, string> mInverseRowFragment;
        private Dictionary<string, VDataformat.VDataformatSelection> mDataformatSelection;
        private Dictionary<VDataformat.VDataformatSelection, string> mInverseDataformatSelection;
        private Dictionary<string, VDiagCodedType.VDataType> mDataType;
        private Dictionary<VDiagCodedType.VDataType, string> mInverseDataType;
        private Dictionary<string, VPhysicalVehicleLink.VPhysicalLinkType> mPhysicalLinkType;
        private Dictionary<VPhysicalVehicleLink.VPhysicalLinkType, string> mInversePhysicalLinkType;
        private Dictionary<string, VUnitGroup.VUnitGroupCategory> mUnitGroupCategory;
        private Dictionary<VUnitGroup.VUnitGroupCategory, string> mInverseUnitGroupCategory;
        private Dictionary<string, VLimit.VIntervalType> mIntervalType;
        private Dictionary<VLimit.VIntervalType, string> mInverseIntervalType;
        private Dictionary<string, VProjectIdent.VProjIdentType> mProjIdentType;
        private Dictionary<VProjectIdent.VProjIdentType, string> mInverseProjIdentType;
        private Dictionary<string, VDiagComm.VDiagClassType> mDiagClassType;
        private Dictionary<VDiagComm.VDiagClassType, string> mInverseDiagClassType;
        private Dictionary<string, VComparam.VStandardisationLevel> mStandardisationLevel;
        private Dictionary<VComparam.VStandardisationLevel, string> mInverseStandardisationLevel;
        /// <summary>
        /// Radix pair. It sits beside the physical data type pair because both use enums nested in
        /// VPhysicalType, yet the two tables share no entries.
        /// </summary>
        private Dictionary<string, VPhysicalType.VRadix> mRadix;
        private Dictionary<VPhysicalType.VRadix, string> mInverseRadix;
        private Dictionary<string, VVehicleConnectorPin.VPinType> mPinType;
        private Dictionary<VVehicleConnectorPin.VPinType, string> mInversePinType;
        private Dictionary<string, VEncryptCompressMethod.VEncryptCompressMethodType> mEncryptCompressMethodType;
        private Dictionary<VEncryptCompressMethod.VEncryptCompressMethodType, string> mInverseEncryptCompressMethodType;
        private Dictionary<string, VDiagCodedType.VEncoding> mEncoding;
        private Dictionary<VDiagCodedType.VEncoding, string> mInverseEncoding;
        private Dictionary<string, VCompuMethod.VCompuCategory> mCompuCategory;
        private Dictionary<VCompuMethod.VCompuCategory, string> mInverseCompuCategory;
        /// <summary>
        /// These last two pairs use enum types that are not nested in another class. Apart from
        /// that, they follow the same forward-and-inverse rule as the pairs above.
        /// </summary>
        private Dictionary<string,VDoctype> mDoctype;
        private Dictionary<VDoctype,string> mInverseDoctype;
        private Dictionary<string, VSessionSubElemType> mSessionSubElemType;
        private Dictionary<VSessionSubElemType,string> mInverseSessionSubElemType;
        /// <summary>
        /// Builds a complete set of tables for this object alone. Because the constructor is
        /// public, an object made with new holds its own dictionaries, separate from those behind
        /// Instance(), though their contents are identical.
        /// </summary>
        public VEnumMapper()
        {
            // This must run before any Get method. Each getter dereferences its dictionary, so an
            // object whose tables were never built would throw NullReferenceException on the first
            // lookup.
            InitMappingTables();
        }
        /// <summary>
        /// Returns the shared object. It is created on the first call; every later call gets back
        /// the same reference, and therefore the same dictionaries.
        /// </summary>
        public static VEnumMapper Instance()
        {
            // The null test is what makes construction happen only once. After the first call
            // mInstance is set and the tables are not rebuilt.
            if (mInstance==null)
                mInstance=new VEnumMapper();

            // Every caller receives this one reference. A token parsed through one caller's
            // reference therefore resolves against the same tables as any other caller's.
            return mInstance;
        }
        /// <summary>
        /// Creates fresh dictionaries before adding to them. A repeat call on an existing object
        /// therefore replaces every table instead of raising the duplicate-key ArgumentException
        /// that Dictionary.Add throws. Within one call, however, a token or enum value listed twice
        /// in the same table would throw, and that would make the constructor and Instance() fail.
        /// </summary>
        public void InitMappingTables()
        {
            // Keys use the default string comparer, so matching is exact and case-sensitive. For
            // example, "CURRENT" maps to CR_Current, while "Current" finds nothing and
            // GetCommRelationValueType returns endCommRelationValueType.
            mCommRelationValueType = new Dictionary<String, VCommRelation.VCommRelationValueType>();
            mInverseCommRelationValueType = new Dictionary<VCommRelation.VCommRelationValueType, string>();
            // Each forward Add is immediately followed by the matching inverse Add. Keeping that
            // pattern is what guarantees that a value read from text writes back as the same text.
            mCommRelationValueType.Add( "CURRENT", VCommRelation.VCommRelationValueType.CR_Current );
                   mInverseCommRelationValueType.Add(VCommRelation.VCommRelationValueType.CR_Current,"CURRENT");
            mCommRelationValueType.Add( "STORED", VCommRelation.VCommRelationValueType.CR_Stored );
                   mInverseCommRelationValueType.Add(VCommRelation.VCommRelationValueType.CR_Stored,"STORED");
            mCommRelationValueType.Add( "STATIC", VCommRelation.VCommRelationValueType.CR_Static );
                   mInverseCommRelationValueType.Add(VCommRelation.VCommRelationValueType.CR_Static,"STATIC");
            mCommRelationValueType.Add( "SUBSTITUTED", VCommRelation.VCommRelationValueType.CR_Substituted );
                   mInverseCommRelationValueType.Add(VCommRelation.VCommRelationValueType.CR_Substituted,"SUBSTITUTED");


            // Tokens are stored exactly as written, including any hyphens. That is why the
            // combined value later in this block needs the full "FUNCTIONAL-OR-PHYSICAL" spelling
            // to match.
            mAddressing = new Dictionary<String, VDiagService.VAddressing>();
            mInverseAddressing = new Dictionary<VDiagService.VAddressing,string>();
            mAddressing.Add("FUNCTIONAL",VDiagService.VAddressing.AD_Functional);
                   mInverseAddressing.Add(VDiagService.VAddressing.AD_Functional,"FUNCTIONAL");
            mAddressing.Add("PHYSICAL",VDiagService.VAddressing.AD_Physical);
                   mInverseAddressing.Add(VDiagService.VAddressing.AD_Physical,"PHYSICAL");
            // The combined token is a separate key in its own right. It is not assembled from the
            // two single tokens, so "FUNCTIONAL" alone never yields AD_FunctionalOrPhysical.
            mAddressing.Add("FUNCTIONAL-OR-PHYSICAL",VDiagService.VAddressing.AD_FunctionalOrPhysical);
                   mInverseAddressing.Add(VDiagService.VAddressing.AD_FunctionalOrPhysical,"FUNCTIONAL-OR-PHYSICAL");


            // These string keys use underscores, while most other tables here use hyphens. A
            // lookup must match whichever separator is stored, because no normalisation is done.
            mPhysicalDataType = new Dictionary<String, VPhysicalType.VPhysicalDataType>();
            mInversePhysicalDataType = new Dictionary<VPhysicalType.VPhysicalDataType,string>();
            // "A_INT32" is also a key in the data type table. Because the tables are independent,
            // GetPhysicalDataType("A_INT32") gives PD_AInt32 while GetDataType("A_INT32") gives
            // DT_AInt32; which enum you get depends only on the method you call.
            mPhysicalDataType.Add("A_INT32",VPhysicalType.VPhysicalDataType.PD_AInt32);
                   mInversePhysicalDataType.Add(VPhysicalType.VPhysicalDataType.PD_AInt32,"A_INT32");
            mPhysicalDataType.Add("A_UINT32",VPhysicalType.VPhysicalDataType.PD_AUint32);
                   mInversePhysicalDataType.Add(VPhysicalType.VPhysicalDataType.PD_AUint32,"A_UINT32");
            mPhysicalDataType.Add("A_FLOAT32",VPhysicalType.VPhysicalDataType.PD_AFloat32);
                   mInversePhysicalDataType.Add(VPhysicalType.VPhysicalDataType.PD_AFloat32,"A_FLOAT32");
            mPhysicalDataType.Add("A_FLOAT64",VPhysicalType.VPhysicalDataType.PD_AFloat64);
                   mInversePhysicalDataType.Add(VPhysicalType.VPhysicalDataType.PD_AFloat64,"A_FLOAT64");
            mPhysicalDataType.Add("A_UNICODE2STRING",VPhysicalType.VPhysicalDataType.PD_AUnicode2string);
                   mInversePhysicalDataType.Add(VPhysicalType.VPhysicalDataType.PD_AUnicode2string,"A_UNICODE2STRING");
            mPhysicalDataType.Add("A_BYTEFIELD",VPhysicalType.VPhysicalDataType.PD_ABytefield);
                   mInversePhysicalDataType.Add(VPhysicalType.VPhysicalDataType.PD_ABytefield,"A_BYTEFIELD");


            // This table has two entries. Any other string, including an empty one, makes
            // GetDirection return endDirection.
            mDirection = new Dictionary<String, VSessionDesc.VDirection>();
            mInverseDirection = new Dictionary<VSessionDesc.VDirection,string>();
            mDirection.Add("DOWNLOAD",VSessionDesc.VDirection.DI_Download);
                   mInverseDirection.Add(VSessionDesc.VDirection.DI_Download,"DOWNLOAD");
            mDirection.Add("UPLOAD",VSessionDesc.VDirection.DI_Upload);
                   mInverseDirection.Add(VSessionDesc.VDirection.DI_Upload,"UPLOAD");


            // This table shares the spellings "A_UINT32", "A_BYTEFIELD" and "A_ASCIISTRING" with
            // the session sub-element table. Each table still answers only for its own enum type.
            mIdentValueType = new Dictionary<String, VIdentValue.VIdentValueType>();
            mInverseIdentValueType = new Dictionary<VIdentValue.VIdentValueType,string>();
            mIdentValueType.Add("A_UINT32",VIdentValue.VIdentValueType.IV_AUint32);
                   mInverseIdentValueType.Add(VIdentValue.VIdentValueType.IV_AUint32,"A_UINT32");
            mIdentValueType.Add("A_BYTEFIELD",VIdentValue.VIdentValueType.IV_ABytefield);
                   mInverseIdentValueType.Add(VIdentValue.VIdentValueType.IV_ABytefield,"A_BYTEFIELD");
            mIdentValueType.Add("A_ASCIISTRING",VIdentValue.VIdentValueType.IV_AAsciistring);
                   mInverseIdentValueType.Add(VIdentValue.VIdentValueType.IV_AAsciistring,"A_ASCIISTRING");


            // Validity tokens mix single words and hyphenated words. Each is stored as one exact
            // key, so "NOT VALID" with a space finds nothing and yields endValidType.
            mValidType = new Dictionary<String, VScaleConstr.VValidType>();
            mInverseValidType = new Dictionary<VScaleConstr.VValidType,string>();
            mValidType.Add("VALID",VScaleConstr.VValidType.VT_Valid);
                   mInverseValidType.Add(VScaleConstr.VValidType.VT_Valid,"VALID");
            mValidType.Add("NOT-VALID",VScaleConstr.VValidType.VT_NotValid);
                   mInverseValidType.Add(VScaleConstr.VValidType.VT_NotValid,"NOT-VALID");
            mValidType.Add("NOT-DEFINED",VScaleConstr.VValidType.VT_NotDefined);
                   mInverseValidType.Add(VScaleConstr.VValidType.VT_NotDefined,"NOT-DEFINED");
            mValidType.Add("NOT-AVAILABLE",VScaleConstr.VValidType.VT_NotAvailable);
                   mInverseValidType.Add(VScaleConstr.VValidType.VT_NotAvailable,"NOT-AVAILABLE");


            // Three termination tokens. Any value outside them, such as the end member itself,
            // converts back to an empty string through GetTerminationStr.
            mTermination = new Dictionary<String, VMinMaxLengthType.VTermination>();
            mInverseTermination = new Dictionary<VMinMaxLengthType.VTermination,string>();
            mTermination.Add("END-OF-PDU",VMinMaxLengthType.VTermination.TE_EndOfPdu);
                   mInverseTermination.Add(VMinMaxLengthType.VTermination.TE_EndOfPdu,"END-OF-PDU");
            mTermination.Add("ZERO",VMinMaxLengthType.VTermination.TE_Zero);
                   mInverseTermination.Add(VMinMaxLengthType.VTermination.TE_Zero,"ZERO");
            mTermination.Add("HEX-FF",VMinMaxLengthType.VTermination.TE_HexFf);
                   mInverseTermination.Add(VMinMaxLengthType.VTermination.TE_HexFf,"HEX-FF");

           
            // The combined entry "KEY-AND-STRUCT" is its own key with its own enum member. No
            // combination of the two single entries is computed.
            mRowFragment = new Dictionary<String, VTableEntry.VRowFragment>();
            mInverseRowFragment = new Dictionary<VTableEntry.VRowFragment, string>();
            mRowFragment.Add("KEY", VTableEntry.VRowFragment.RF_Key);
                   mInverseRowFragment.Add(VTableEntry.VRowFragment.RF_Key, "KEY");
            mRowFragment.Add("STRUCT", VTableEntry.VRowFragment.RF_Struct);
                   mInverseRowFragment.Add(VTableEntry.VRowFragment.RF_Struct, "STRUCT");
            mRowFragment.Add("KEY-AND-STRUCT", VTableEntry.VRowFragment.RF_KeyAndStruct);
                   mInverseRowFragment.Add(VTableEntry.VRowFragment.RF_KeyAndStruct, "KEY-AND-STRUCT");

            
            // Data format selection table. Its keys are stored with hyphens, so "INTEL-HEX"
            // matches but "INTEL_HEX" returns endDataformatSelection.
            mDataformatSelection = new Dictionary<String, VDataformat.VDataformatSelection>();
            mInverseDataformatSelection = new Dictionary<VDataformat.VDataformatSelection, string>();
            mDataformatSelection.Add("INTEL-HEX", VDataformat.VDataformatSelection.DS_IntelHex);
                   mInverseDataformatSelection.Add(VDataformat.VDataformatSelection.DS_IntelHex, "INTEL-HEX");
            mDataformatSelection.Add("MOTOROLA-S", VDataformat.VDataformatSelection.DS_MotorolaS);
                   mInverseDataformatSelection.Add(VDataformat.VDataformatSelection.DS_MotorolaS, "MOTOROLA-S");
            mDataformatSelection.Add("BINARY", VDataformat.VDataformatSelection.DS_Binary);
                   mInverseDataformatSelection.Add(VDataformat.VDataformatSelection.DS_Binary, "BINARY");


            // This is the largest of the data type tables. It includes both ASCII and UTF-8 string
            // tokens, which the physical data type table does not.
            mDataType = new Dictionary<String, VDiagCodedType.VDataType>();
            mInverseDataType = new Dictionary<VDiagCodedType.VDataType, string>();
            // As with the other overlapping tables, this key set is separate from the one above.
            // Removing a token here has no effect on GetPhysicalDataType.
            mDataType.Add("A_INT32", VDiagCodedType.VDataType.DT_AInt32);
                   mInverseDataType.Add(VDiagCodedType.VDataType.DT_AInt32, "A_INT32");
            mDataType.Add("A_UINT32", VDiagCodedType.VDataType.DT_AUint32);
                   mInverseDataType.Add(VDiagCodedType.VDataType.DT_AUint32, "A_UINT32");
            mDataType.Add("A_FLOAT32", VDiagCodedType.VDataType.DT_AFloat32);
                   mInverseDataType.Add(VDiagCodedType.VDataType.DT_AFloat32, "A_FLOAT32");
            mDataType.Add("A_FLOAT64", VDiagCodedType.VDataType.DT_AFloat64);
                   mInverseDataType.Add(VDiagCodedType.VDataType.DT_AFloat64, "A_FLOAT64");
            mDataType.Add("A_ASCIISTRING", VDiagCodedType.VDataType.DT_AAsciistring);
                   mInverseDataType.Add(VDiagCodedType.VDataType.DT_AAsciistring, "A_ASCIISTRING");
            mDataType.Add("A_UTF8STRING", VDiagCodedType.VDataType.DT_AUtf8string);
                   mInverseDataType.Add(VDiagCodedType.VDataType.DT_AUtf8string, "A_UTF8STRING");
            mDataType.Add("A_UNICODE2STRING", VDiagCodedType.VDataType.DT_AUnicode2string);
                   mInverseDataType.Add(VDiagCodedType.VDataType.DT_AUnicode2string, "A_UNICODE2STRING");
            mDataType.Add("A_BYTEFIELD", VDiagCodedType.VDataType.DT_ABytefield);
                   mInverseDataType.Add(VDiagCodedType.VDataType.DT_ABytefield, "A_BYTEFIELD");


            // Link type keys combine letters, digits and underscores, and they are matched
            // character for character. "ISO_11898_2_DWCAN" succeeds, but a lower-case or
            // hyphenated variant returns endPhysicalLinkType.
            mPhysicalLinkType = new Dictionary<String, VPhysicalVehicleLink.VPhysicalLinkType>();
            mInversePhysicalLinkType = new Dictionary<VPhysicalVehicleLink.VPhysicalLinkType, string>();
            // Each link type keeps the paired-add pattern, so
            // GetPhysicalLinkTypeStr(PL_Iso118982Dwcan) returns exactly "ISO_11898_2_DWCAN".
            mPhysicalLinkType.Add("ISO_11898_2_DWCAN",VPhysicalVehicleLink.VPhysicalLinkType.PL_Iso118982Dwcan);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_Iso118982Dwcan,"ISO_11898_2_DWCAN");
            mPhysicalLinkType.Add("ISO_11898_3_DWFTCAN",VPhysicalVehicleLink.VPhysicalLinkType.PL_Iso118983Dwftcan);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_Iso118983Dwftcan,"ISO_11898_3_DWFTCAN");
            mPhysicalLinkType.Add("ISO_11992_1_DWCAN",VPhysicalVehicleLink.VPhysicalLinkType.PL_Iso119921Dwcan);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_Iso119921Dwcan,"ISO_11992_1_DWCAN");
            mPhysicalLinkType.Add("ISO_9141_2_UART",VPhysicalVehicleLink.VPhysicalLinkType.PL_Iso91412Uart);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_Iso91412Uart,"ISO_9141_2_UART");
            mPhysicalLinkType.Add("ISO_14230_1_UART",VPhysicalVehicleLink.VPhysicalLinkType.PL_Iso142301Uart);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_Iso142301Uart,"ISO_14230_1_UART");
            mPhysicalLinkType.Add("ISO_11898_RAW",VPhysicalVehicleLink.VPhysicalLinkType.PL_Iso11898Raw);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_Iso11898Raw,"ISO_11898_RAW");
            mPhysicalLinkType.Add("SAE_J1850_VPW",VPhysicalVehicleLink.VPhysicalLinkType.PL_SaeJ1850Vpw);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_SaeJ1850Vpw,"SAE_J1850_VPW");
            mPhysicalLinkType.Add("SAE_J1850_PWM",VPhysicalVehicleLink.VPhysicalLinkType.PL_SaeJ1850Pwm);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_SaeJ1850Pwm,"SAE_J1850_PWM");
            mPhysicalLinkType.Add("SAE_J2610_UART",VPhysicalVehicleLink.VPhysicalLinkType.PL_SaeJ2610Uart);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_SaeJ2610Uart,"SAE_J2610_UART");
            mPhysicalLinkType.Add("SAE_J1708_UART",VPhysicalVehicleLink.VPhysicalLinkType.PL_SaeJ1708Uart);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_SaeJ1708Uart,"SAE_J1708_UART");
            mPhysicalLinkType.Add("SAE_J1939_11_DWCAN",VPhysicalVehicleLink.VPhysicalLinkType.PL_SaeJ193911Dwcan);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_SaeJ193911Dwcan,"SAE_J1939_11_DWCAN");
            mPhysicalLinkType.Add("GMW_3089_SWCAN",VPhysicalVehicleLink.VPhysicalLinkType.PL_Gmw3089Swcan);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_Gmw3089Swcan,"GMW_3089_SWCAN");
            mPhysicalLinkType.Add("XDE_5024_UART",VPhysicalVehicleLink.VPhysicalLinkType.PL_Xde5024Uart);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_Xde5024Uart,"XDE_5024_UART");
            mPhysicalLinkType.Add("CCD_UART",VPhysicalVehicleLink.VPhysicalLinkType.PL_CcdUart);
                   mInversePhysicalLinkType.Add(VPhysicalVehicleLink.VPhysicalLinkType.PL_CcdUart,"CCD_UART");


            // Two categories only. GetUnitGroupCategoryStr returns an empty string for any value
            // other than these two.
            mUnitGroupCategory = new Dictionary<String, VUnitGroup.VUnitGroupCategory>();
            mInverseUnitGroupCategory = new Dictionary<VUnitGroup.VUnitGroupCategory, string>();
            mUnitGroupCategory.Add("COUNTRY", VUnitGroup.VUnitGroupCategory.UG_Country);
                   mInverseUnitGroupCategory.Add(VUnitGroup.VUnitGroupCategory.UG_Country, "COUNTRY");
            mUnitGroupCategory.Add("EQUIV-UNITS",VUnitGroup.VUnitGroupCategory.UG_EquivUnits);
                   mInverseUnitGroupCategory.Add(VUnitGroup.VUnitGroupCategory.UG_EquivUnits,"EQUIV-UNITS");


            // Interval tokens. "INFINITE" is a third entry alongside "OPEN" and "CLOSED", with its
            // own enum member.
            mIntervalType = new Dictionary<String, VLimit.VIntervalType>();
            mInverseIntervalType = new Dictionary<VLimit.VIntervalType, string>();
            mIntervalType.Add("OPEN",VLimit.VIntervalType.IT_Open);
                   mInverseIntervalType.Add(VLimit.VIntervalType.IT_Open,"OPEN");
            mIntervalType.Add("CLOSED",VLimit.VIntervalType.IT_Closed);
                   mInverseIntervalType.Add(VLimit.VIntervalType.IT_Closed,"CLOSED");
            mIntervalType.Add("INFINITE",VLimit.VIntervalType.IT_Infinite);
                   mInverseIntervalType.Add(VLimit.VIntervalType.IT_Infinite,"INFINITE");


            // Project ident types. "PART-NO" must include the hyphen to match.
            mProjIdentType = new Dictionary<string, VProjectIdent.VProjIdentType>();
            mInverseProjIdentType= new Dictionary<VProjectIdent.VProjIdentType, string>();
            mProjIdentType.Add("DOC",VProjectIdent.VProjIdentType.PI_Doc);
                   mInverseProjIdentType.Add(VProjectIdent.VProjIdentType.PI_Doc,"DOC");
            mProjIdentType.Add("PART-NO",VProjectIdent.VProjIdentType.PI_PartNo);
                   mInverseProjIdentType.Add(VProjectIdent.VProjIdentType.PI_PartNo,"PART-NO");
            mProjIdentType.Add("TOOL",VProjectIdent.VProjIdentType.PI_Tool);
                   mInverseProjIdentType.Add(VProjectIdent.VProjIdentType.PI_Tool,"TOOL");


            // Diagnostic class tokens. Some are single words with no separator, such as
            // "STARTCOMM", while others are hyphenated; each must be given exactly as stored.
            mDiagClassType = new Dictionary<string, VDiagComm.VDiagClassType>();
            mInverseDiagClassType = new Dictionary<VDiagComm.VDiagClassType, string>();
            mDiagClassType.Add("STARTCOMM", VDiagComm.VDiagClassType.DC_Startcomm);
                   mInverseDiagClassType.Add(VDiagComm.VDiagClassType.DC_Startcomm, "STARTCOMM");
            mDiagClassType.Add("STOPCOMM", VDiagComm.VDiagClassType.DC_Stopcomm);
                   mInverseDiagClassType.Add(VDiagComm.VDiagClassType.DC_Stopcomm, "STOPCOMM");
            // The single-word token "VARIANTIDENTIFICATION" has no hyphens. A hyphenated spelling
            // would not match and would yield endDiagClassType.
            mDiagClassType.Add("VARIANTIDENTIFICATION", VDiagComm.VDiagClassType.DC_Variantidentification);
                   mInverseDiagClassType.Add(VDiagComm.VDiagClassType.DC_Variantidentification, "VARIANTIDENTIFICATION");
            mDiagClassType.Add("READ-DYN-DEFINED-MESSAGE", VDiagComm.VDiagClassType.DC_ReadDynDefinedMessage);
                   mInverseDiagClassType.Add(VDiagComm.VDiagClassType.DC_ReadDynDefinedMessage, "READ-DYN-DEFINED-MESSAGE");
            mDiagClassType.Add("DYN-DEF-MESSAGE", VDiagComm.VDiagClassType.DC_DynDefMessage);
                   mInverseDiagClassType.Add(VDiagComm.VDiagClassType.DC_DynDefMessage, "DYN-DEF-MESSAGE");
            mDiagClassType.Add("CLEAR-DYN-DEF-MESSAGE", VDiagComm.VDiagClassType.DC_ClearDynDefMessage);
                   mInverseDiagClassType.Add(VDiagComm.VDiagClassType.DC_ClearDynDefMessage, "CLEAR-DYN-DEF-MESSAGE");


            // Standardisation levels, including the hyphenated "OEM-SPECIFIC".
            mStandardisationLevel = new Dictionary<string, VComparam.VStandardisationLevel>();
            mInverseStandardisationLevel = new Dictionary<VComparam.VStandardisationLevel, string>();
            mStandardisationLevel.Add("STANDARD", VComparam.VStandardisationLevel.SL_Standard);
                   mInverseStandardisationLevel.Add(VComparam.VStandardisationLevel.SL_Standard, "STANDARD");
            mStandardisationLevel.Add("OEM-SPECIFIC", VComparam.VStandardisationLevel.SL_OemSpecific);
                   mInverseStandardisationLevel.Add(VComparam.VStandardisationLevel.SL_OemSpecific, "OEM-SPECIFIC");
            mStandardisationLevel.Add("OPTIONAL", VComparam.VStandardisationLevel.SL_Optional);
                   mInverseStandardisationLevel.Add(VComparam.VStandardisationLevel.SL_Optional, "OPTIONAL");


            // Radix tokens are short upper-case codes. For example, GetRadix("HEX") gives RA_Hex,
            // while GetRadix("hex") gives endRadix because matching is case-sensitive.
            mRadix = new Dictionary<string, VPhysicalType.VRadix>();
            mInverseRadix = new Dictionary<VPhysicalType.VRadix, string>();
            // Entries are added in pairs, so GetRadixStr(RA_Hex) returns "HEX" and the round trip
            // is exact.
            mRadix.Add("HEX", VPhysicalType.VRadix.RA_Hex);
                   mInverseRadix.Add(VPhysicalType.VRadix.RA_Hex, "HEX");
            mRadix.Add("DEC", VPhysicalType.VRadix.RA_Dec);
                   mInverseRadix.Add(VPhysicalType.VRadix.RA_Dec, "DEC");
            mRadix.Add("BIN", VPhysicalType.VRadix.RA_Bin);
                   mInverseRadix.Add(VPhysicalType.VRadix.RA_Bin, "BIN");
            mRadix.Add("OCT", VPhysicalType.VRadix.RA_Oct);
                   mInverseRadix.Add(VPhysicalType.VRadix.RA_Oct, "OCT");


            // Pin type table. Several keys are one or two letters, so an exact match is needed:
            // "K" maps to PT_K, and "k" returns endPinType.
            mPinType = new Dictionary<string, VVehicleConnectorPin.VPinType>();
            mInversePinType = new Dictionary<VVehicleConnectorPin.VPinType, string>();
            mPinType.Add("HI", VVehicleConnectorPin.VPinType.PT_Hi);
                   mInversePinType.Add(VVehicleConnectorPin.VPinType.PT_Hi, "HI");
            mPinType.Add("LOW", VVehicleConnectorPin.VPinType.PT_Low);
                   mInversePinType.Add(VVehicleConnectorPin.VPinType.PT_Low, "LOW");
            // The single-letter tokens "K" and "L" are separate keys. Neither is a prefix match of
            // any longer token.
            mPinType.Add("K", VVehicleConnectorPin.VPinType.PT_K);
                   mInversePinType.Add(VVehicleConnectorPin.VPinType.PT_K, "K");
            mPinType.Add("L", VVehicleConnectorPin.VPinType.PT_L);
                   mInversePinType.Add(VVehicleConnectorPin.VPinType.PT_L, "L");
            mPinType.Add("TX", VVehicleConnectorPin.VPinType.PT_Tx);
                   mInversePinType.Add(VVehicleConnectorPin.VPinType.PT_Tx, "TX");
            mPinType.Add("RX", VVehicleConnectorPin.VPinType.PT_Rx);
                   mInversePinType.Add(VVehicleConnectorPin.VPinType.PT_Rx, "RX");
            mPinType.Add("PLUS", VVehicleConnectorPin.VPinType.PT_Plus);
                   mInversePinType.Add(VVehicleConnectorPin.VPinType.PT_Plus, "PLUS");
            mPinType.Add("MINUS", VVehicleConnectorPin.VPinType.PT_Minus);
                   mInversePinType.Add(VVehicleConnectorPin.VPinType.PT_Minus, "MINUS");
            mPinType.Add("SINGLE", VVehicleConnectorPin.VPinType.PT_Single);
                   mInversePinType.Add(VVehicleConnectorPin.VPinType.PT_Single, "SINGLE");


           
            // Two entries, both also used as keys in other tables. Here they map only to members
            // of VEncryptCompressMethodType.
            mEncryptCompressMethodType = new Dictionary<string, VEncryptCompressMethod.VEncryptCompressMethodType>();
            mInverseEncryptCompressMethodType = new Dictionary<VEncryptCompressMethod.VEncryptCompressMethodType, string>();
            mEncryptCompressMethodType.Add("A_UINT32", VEncryptCompressMethod.VEncryptCompressMethodType.EC_AUint32);
                   mInverseEncryptCompressMethodType.Add(VEncryptCompressMethod.VEncryptCompressMethodType.EC_AUint32, "A_UINT32");
            mEncryptCompressMethodType.Add("A_BYTEFIELD", VEncryptCompressMethod.VEncryptCompressMethodType.EC_ABytefield);
                   mInverseEncryptCompressMethodType.Add(VEncryptCompressMethod.VEncryptCompressMethodType.EC_ABytefield, "A_BYTEFIELD");


           
            // Encoding tokens. Some begin with digits, and some contain hyphens, so they are
            // compared as whole exact strings.
            mEncoding = new Dictionary<string, VDiagCodedType.VEncoding>();
            mInverseEncoding = new Dictionary<VDiagCodedType.VEncoding, string>();
            mEncoding.Add("BCD-P", VDiagCodedType.VEncoding.EN_BcdP);
                   mInverseEncoding.Add(VDiagCodedType.VEncoding.EN_BcdP, "BCD-P");
            mEncoding.Add("BCD-UP", VDiagCodedType.VEncoding.EN_BcdUp);
                   mInverseEncoding.Add(VDiagCodedType.VEncoding.EN_BcdUp, "BCD-UP");
            // "1C" and "2C" are distinct keys. Passing "1c" returns endEncoding because of case
            // sensitivity.
            mEncoding.Add("1C", VDiagCodedType.VEncoding.EN_1c);
                   mInverseEncoding.Add(VDiagCodedType.VEncoding.EN_1c, "1C");
            mEncoding.Add("2C", VDiagCodedType.VEncoding.EN_2c);
                   mInverseEncoding.Add(VDiagCodedType.VEncoding.EN_2c, "2C");
            mEncoding.Add("SM", VDiagCodedType.VEncoding.EN_Sm);
                   mInverseEncoding.Add(VDiagCodedType.VEncoding.EN_Sm, "SM");
            mEncoding.Add("UTF-8", VDiagCodedType.VEncoding.EN_Utf8);
                   mInverseEncoding.Add(VDiagCodedType.VEncoding.EN_Utf8, "UTF-8");
            mEncoding.Add("UCS-2", VDiagCodedType.VEncoding.EN_Ucs2);
                   mInverseEncoding.Add(VDiagCodedType.VEncoding.EN_Ucs2, "UCS-2");
            mEncoding.Add("ISO-8859-1", VDiagCodedType.VEncoding.EN_Iso88591);
                   mInverseEncoding.Add(VDiagCodedType.VEncoding.EN_Iso88591, "ISO-8859-1");
            mEncoding.Add("ISO-8859-2", VDiagCodedType.VEncoding.EN_Iso88592);
                   mInverseEncoding.Add(VDiagCodedType.VEncoding.EN_Iso88592, "ISO-8859-2");
            mEncoding.Add("WINDOWS-1252", VDiagCodedType.VEncoding.EN_Windows1252);
                   mInverseEncoding.Add(VDiagCodedType.VEncoding.EN_Windows1252, "WINDOWS-1252");
            mEncoding.Add("NONE", VDiagCodedType.VEncoding.EN_None);
                   mInverseEncoding.Add(VDiagCodedType.VEncoding.EN_None, "NONE");


            // Computation categories. Each hyphenated token has its own enum member; for example,
            // "SCALE-LINEAR" maps to CC_ScaleLinear and is not read as "LINEAR".
            mCompuCategory = new Dictionary<string, VCompuMethod.VCompuCategory>();
            mInverseCompuCategory = new Dictionary<VCompuMethod.VCompuCategory, string>();
            mCompuCategory.Add("IDENTICAL", VCompuMethod.VCompuCategory.CC_Identical);
                   mInverseCompuCategory.Add(VCompuMethod.VCompuCategory.CC_Identical, "IDENTICAL");
            mCompuCategory.Add("LINEAR", VCompuMethod.VCompuCategory.CC_Linear);
                   mInverseCompuCategory.Add(VCompuMethod.VCompuCategory.CC_Linear, "LINEAR");
            mCompuCategory.Add("SCALE-LINEAR", VCompuMethod.VCompuCategory.CC_ScaleLinear);
                   mInverseCompuCategory.Add(VCompuMethod.VCompuCategory.CC_ScaleLinear, "SCALE-LINEAR");
            mCompuCategory.Add("TEXTTABLE", VCompuMethod.VCompuCategory.CC_Texttable);
                   mInverseCompuCategory.Add(VCompuMethod.VCompuCategory.CC_Texttable, "TEXTTABLE");
            mCompuCategory.Add("COMPUCODE", VCompuMethod.VCompuCategory.CC_Compucode);
                   mInverseCompuCategory.Add(VCompuMethod.VCompuCategory.CC_Compucode, "COMPUCODE");
            mCompuCategory.Add("TAB-INTP", VCompuMethod.VCompuCategory.CC_TabIntp);
                   mInverseCompuCategory.Add(VCompuMethod.VCompuCategory.CC_TabIntp, "TAB-INTP");
            mCompuCategory.Add("RAT-FUNC", VCompuMethod.VCompuCategory.CC_RatFunc);
                   mInverseCompuCategory.Add(VCompuMethod.VCompuCategory.CC_RatFunc, "RAT-FUNC");
            mCompuCategory.Add("SCALE-RAT-FUNC", VCompuMethod.VCompuCategory.CC_ScaleRatFunc);
                   mInverseCompuCategory.Add(VCompuMethod.VCompuCategory.CC_ScaleRatFunc, "SCALE-RAT-FUNC");


            // Doctype tokens. The longest, "MULTIPLE-ECU-JOB-SPEC", must be passed in full to
            // resolve to DO_MultipleEcuJobSpec.
            mDoctype = new Dictionary<string, VDoctype>();
            mInverseDoctype = new Dictionary<VDoctype, string>();
            mDoctype.Add("FLASH",VDoctype.DO_Flash);
                   mInverseDoctype.Add(VDoctype.DO_Flash,"FLASH");
            mDoctype.Add("CONTAINER",VDoctype.DO_Container);
                   mInverseDoctype.Add(VDoctype.DO_Container,"CONTAINER");
            mDoctype.Add("LAYER",VDoctype.DO_Layer);
                   mInverseDoctype.Add(VDoctype.DO_Layer,"LAYER");
            mDoctype.Add("MULTIPLE-ECU-JOB-SPEC",VDoctype.DO_MultipleEcuJobSpec);
                   mInverseDoctype.Add(VDoctype.DO_MultipleEcuJobSpec,"MULTIPLE-ECU-JOB-SPEC");
            mDoctype.Add("COMPARAM-SPEC",VDoctype.DO_ComparamSpec);
                   mInverseDoctype.Add(VDoctype.DO_ComparamSpec,"COMPARAM-SPEC");


            // Session sub-element table. Its reverse lookup is the only one exposed through an
            // integer parameter rather than the enum type.
            mSessionSubElemType = new Dictionary<string, VSessionSubElemType>();
            mInverseSessionSubElemType = new Dictionary<VSessionSubElemType, string>();
            // The last pair added. Adding new tables after this point follows the same rule:
            // create both dictionaries, then add each entry forward and reverse.
            mSessionSubElemType.Add("A_UINT32", VSessionSubElemType.SS_AUint32);
                   mInverseSessionSubElemType.Add(VSessionSubElemType.SS_AUint32, "A_UINT32");
            mSessionSubElemType.Add("A_BYTEFIELD", VSessionSubElemType.SS_ABytefield);
                   mInverseSessionSubElemType.Add(VSessionSubElemType.SS_ABytefield, "A_BYTEFIELD");
            mSessionSubElemType.Add("A_ASCIISTRING", VSessionSubElemType.SS_AAsciistring);
                   mInverseSessionSubElemType.Add(VSessionSubElemType.SS_AAsciistring, "A_ASCIISTRING");

        }

        /// <summary>
        /// Parses a token. On a hit, ContainsKey is followed by the indexer. On a miss, the end
        /// member is returned instead of throwing KeyNotFoundException. A null str makes
        /// ContainsKey throw ArgumentNullException.
        /// </summary>
        public VCommRelation.VCommRelationValueType GetCommRelationValueType(String str)
        {
            // The miss path is how callers detect an unknown token. They compare the result with
            // endCommRelationValueType, since no exception or flag is produced.
            if (mCommRelationValueType.ContainsKey(str))
                return mCommRelationValueType[str];
            else
                return VCommRelation.VCommRelationValueType.endCommRelationValueType;
        }
        /// <summary>
        /// Writes a value back as text. Any value outside the four mapped members, including
        /// endCommRelationValueType or an integer cast to the enum, gives an empty string.
        /// </summary>
        public String GetCommRelationValueTypeStr(VCommRelation.VCommRelationValueType iValue)
        {
            if (mInverseCommRelationValueType.ContainsKey(iValue))
                return mInverseCommRelationValueType[iValue];
            else
                return "";
        }
        /// <summary>
        /// For example, GetAddressing("PHYSICAL") returns AD_Physical, and GetAddressing("")
        /// returns endAddressing. A null argument throws from ContainsKey.
        /// </summary>
        public VDiagService.VAddressing GetAddressing(String str)
        {
            if (mAddressing.ContainsKey(str))
                return mAddressing[str];
            else
                return VDiagService.VAddressing.endAddressing;
        }
        /// <summary>
        /// GetAddressingStr(AD_FunctionalOrPhysical) returns "FUNCTIONAL-OR-PHYSICAL".
        /// GetAddressingStr(endAddressing) returns "" because the end member is never added to the
        /// inverse table.
        /// </summary>
        public String GetAddressingStr(VDiagService.VAddressing iValue)
        {
            if (mInverseAddressing.ContainsKey(iValue))
                return mInverseAddressing[iValue];
            else
                return "";
        }
        /// <summary>
        /// Reads only the physical data type table. A token from the data type table that is absent
        /// here, such as "A_ASCIISTRING", returns endPhysicalDataType.
        /// </summary>
        public VPhysicalType.VPhysicalDataType GetPhysicalDataType(String str)
        {
            if (mPhysicalDataType.ContainsKey(str))
                return mPhysicalDataType[str];
            else
                return VPhysicalType.VPhysicalDataType.endPhysicalDataType;
        }
        /// <summary>
        /// The empty string on a miss lets callers write a value unconditionally; unmapped values
        /// simply produce no text.
        /// </summary>
        public String GetPhysicalDataTypeStr(VPhysicalType.VPhysicalDataType iValue)
        {
            if (mInversePhysicalDataType.ContainsKey(iValue))
                return mInversePhysicalDataType[iValue];
            else
                return "";
        }
        /// <summary>
        /// Two-way switch over "DOWNLOAD" and "UPLOAD". Anything else gives endDirection.
        /// </summary>
        public VSessionDesc.VDirection GetDirection(String str)
        {
            if (mDirection.ContainsKey(str))
                return mDirection[str];
            else
                return VSessionDesc.VDirection.endDirection;
        }
        /// <summary>
        /// Inverse of GetDirection. Returns "" for values not in the table.
        /// </summary>
        public String GetDirectionStr(VSessionDesc.VDirection iValue)
        {
            if (mInverseDirection.ContainsKey(iValue))
                return mInverseDirection[iValue];
            else
                return "";
        }
        /// <summary>
        /// For example, "A_ASCIISTRING" gives IV_AAsciistring, but "A_INT32", a key in other
        /// tables, gives endIdentValueType here.
        /// </summary>
        public VIdentValue.VIdentValueType GetIdentValueType(String str)
        {
            if (mIdentValueType.ContainsKey(str))
                return mIdentValueType[str];
            else
                return VIdentValue.VIdentValueType.endIdentValueType;
        }
        /// <summary>
        /// Returns the stored token, or "" for any unmapped enum value.
        /// </summary>
        public String GetIdentValueTypeStr(VIdentValue.VIdentValueType iValue)
        {
            if (mInverseIdentValueType.ContainsKey(iValue))
                return mInverseIdentValueType[iValue];
            else
                return "";
        }
        /// <summary>
        /// Exact-match parse of the four validity tokens. A miss returns endValidType.
        /// </summary>
        public VScaleConstr.VValidType GetValidType(String str)
        {
            if (mValidType.ContainsKey(str))
                return mValidType[str];
            else
                return VScaleConstr.VValidType.endValidType;
        }
        /// <summary>
        /// Text for a validity value, or "" when the value is not one of the four mapped members.
        /// </summary>
        public String GetValidTypeStr(VScaleConstr.VValidType iValue)
        {
            if (mInverseValidType.ContainsKey(iValue))
                return mInverseValidType[iValue];
            else
                return "";
        }
        /// <summary>
        /// For example, "HEX-FF" gives TE_HexFf. "HEXFF" without the hyphen gives endTermination.
        /// </summary>
        public VMinMaxLengthType.VTermination GetTermination(String str)
        {
            if (mTermination.ContainsKey(str))
                return mTermination[str];
            else
                return VMinMaxLengthType.VTermination.endTermination;
        }
        /// <summary>
        /// Text for a termination value, or "" when unmapped.
        /// </summary>
        public String GetTerminationStr(VMinMaxLengthType.VTermination iValue)
        {
            if (mInverseTermination.ContainsKey(iValue))
                return mInverseTermination[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses the row fragment token. Only the three stored spellings resolve.
        /// </summary>
        public VTableEntry.VRowFragment GetRowFragment(String str)
        {
            if (mRowFragment.ContainsKey(str))
                return mRowFragment[str];
            else
                return VTableEntry.VRowFragment.endRowFragment;
        }
        /// <summary>
        /// Writes a row fragment value back as its token, or "" when it is unmapped.
        /// </summary>
        public String GetRowFragmentStr(VTableEntry.VRowFragment iValue)
        {
            if (mInverseRowFragment.ContainsKey(iValue))
                return mInverseRowFragment[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses a data format token. A miss gives endDataformatSelection.
        /// </summary>
        public VDataformat.VDataformatSelection GetDataformatSelection(String str)
        {
            if (mDataformatSelection.ContainsKey(str))
                return mDataformatSelection[str];
            else
                return VDataformat.VDataformatSelection.endDataformatSelection;
        }
        /// <summary>
        /// Text for a data format value, or "" when unmapped.
        /// </summary>
        public String GetDataformatSelectionStr(VDataformat.VDataformatSelection iValue)
        {
            if (mInverseDataformatSelection.ContainsKey(iValue))
                return mInverseDataformatSelection[iValue];
            else
                return "";
        }
        /// <summary>
        /// Reads the data type table only. For example, "A_UTF8STRING" gives DT_AUtf8string, a
        /// token that the physical data type table lacks.
        /// </summary>
        public VDiagCodedType.VDataType GetDataType(String str)
        {
            if (mDataType.ContainsKey(str))
                return mDataType[str];
            else
                return VDiagCodedType.VDataType.endDataType;
        }
        /// <summary>
        /// Inverse of GetDataType. Returns "" for values outside the eight mapped members.
        /// </summary>
        public String GetDataTypeStr(VDiagCodedType.VDataType iValue)
        {
            if (mInverseDataType.ContainsKey(iValue))
                return mInverseDataType[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses a link type token by exact match. A miss gives endPhysicalLinkType.
        /// </summary>
        public VPhysicalVehicleLink.VPhysicalLinkType GetPhysicalLinkType(String str)
        {
            if (mPhysicalLinkType.ContainsKey(str))
                return mPhysicalLinkType[str];
            else
                return VPhysicalVehicleLink.VPhysicalLinkType.endPhysicalLinkType;
        }
        /// <summary>
        /// Text for a link type value, or "" when it is unmapped.
        /// </summary>
        public String GetPhysicalLinkTypeStr(VPhysicalVehicleLink.VPhysicalLinkType iValue)
        {
            if (mInversePhysicalLinkType.ContainsKey(iValue))
                return mInversePhysicalLinkType[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses a unit group category. Only "COUNTRY" and "EQUIV-UNITS" resolve.
        /// </summary>
        public VUnitGroup.VUnitGroupCategory GetUnitGroupCategory(String str)
        {
            if (mUnitGroupCategory.ContainsKey(str))
                return mUnitGroupCategory[str];
            else
                return VUnitGroup.VUnitGroupCategory.endUnitGroupCategory;
        }
        /// <summary>
        /// Text for a category, or "" when unmapped.
        /// </summary>
        public String GetUnitGroupCategoryStr(VUnitGroup.VUnitGroupCategory iValue)
        {
            if (mInverseUnitGroupCategory.ContainsKey(iValue))
                return mInverseUnitGroupCategory[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses an interval token. A miss gives endIntervalType.
        /// </summary>
        public VLimit.VIntervalType GetIntervalType(String str)
        {
            if (mIntervalType.ContainsKey(str))
                return mIntervalType[str];
            else
                return VLimit.VIntervalType.endIntervalType;
        }
        /// <summary>
        /// Text for an interval value, or "" when unmapped.
        /// </summary>
        public String GetIntervalTypeStr(VLimit.VIntervalType iValue)
        {
            if (mInverseIntervalType.ContainsKey(iValue))
                return mInverseIntervalType[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses a project ident type. A miss gives endProjIdentType.
        /// </summary>
        public VProjectIdent.VProjIdentType GetProjIdentType(String str)
        {
            if (mProjIdentType.ContainsKey(str))
                return mProjIdentType[str];
            else
                return VProjectIdent.VProjIdentType.endProjIdentType;
        }
        /// <summary>
        /// Text for a project ident value, or "" when unmapped.
        /// </summary>
        public String GetProjIdentTypeStr(VProjectIdent.VProjIdentType iValue)
        {
            if (mInverseProjIdentType.ContainsKey(iValue))
                return mInverseProjIdentType[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses a diagnostic class token. A miss gives endDiagClassType.
        /// </summary>
        public VDiagComm.VDiagClassType GetDiagClassType(String str)
        {
            if (mDiagClassType.ContainsKey(str))
                return mDiagClassType[str];
            else
                return VDiagComm.VDiagClassType.endDiagClassType;
        }
        /// <summary>
        /// Text for a diagnostic class value, or "" when unmapped.
        /// </summary>
        public String GetDiagClassTypeStr(VDiagComm.VDiagClassType iValue)
        {
            if (mInverseDiagClassType.ContainsKey(iValue))
                return mInverseDiagClassType[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses a standardisation level token. A miss gives endStandardisationLevel.
        /// </summary>
        public VComparam.VStandardisationLevel GetStandardisationLevel(string str)
        {
            if (mStandardisationLevel.ContainsKey(str))
                return mStandardisationLevel[str];
            else
                return VComparam.VStandardisationLevel.endStandardisationLevel;
        }
        /// <summary>
        /// Text for a standardisation level, or "" when unmapped.
        /// </summary>
        public string GetStandardisationLevelStr(VComparam.VStandardisationLevel iValue)
        {
            if (mInverseStandardisationLevel.ContainsKey(iValue))
                return mInverseStandardisationLevel[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses a radix token. A miss gives endRadix.
        /// </summary>
        public VPhysicalType.VRadix GetRadix(String str)
        {
            if (mRadix.ContainsKey(str))
                return mRadix[str];
            else
                return VPhysicalType.VRadix.endRadix;
        }
        /// <summary>
        /// Text for a radix value, or "" when unmapped.
        /// </summary>
        public String GetRadixStr(VPhysicalType.VRadix iValue)
        {
            if (mInverseRadix.ContainsKey(iValue))
                return mInverseRadix[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses a pin type token. A miss gives endPinType.
        /// </summary>
        public VVehicleConnectorPin.VPinType GetPinType(String str)
        {
            if (mPinType.ContainsKey(str))
                return mPinType[str];
            else
                return VVehicleConnectorPin.VPinType.endPinType;
        }
        /// <summary>
        /// Text for a pin type, or "" when unmapped.
        /// </summary>
        public String GetPinTypeStr(VVehicleConnectorPin.VPinType iValue)
        {
            if (mInversePinType.ContainsKey(iValue))
                return mInversePinType[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses against this method's own two-entry table. A miss gives
        /// endEncryptCompressMethodType.
        /// </summary>
        public VEncryptCompressMethod.VEncryptCompressMethodType GetEncryptCompressMethodType(String str)
        {
            if (mEncryptCompressMethodType.ContainsKey(str))
                return mEncryptCompressMethodType[str];
            else
                return VEncryptCompressMethod.VEncryptCompressMethodType.endEncryptCompressMethodType;
        }
        /// <summary>
        /// Text for the value, or "" when unmapped.
        /// </summary>
        public String GetEncryptCompressMethodTypeStr(VEncryptCompressMethod.VEncryptCompressMethodType iValue)
        {
            if (mInverseEncryptCompressMethodType.ContainsKey(iValue))
                return mInverseEncryptCompressMethodType[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses an encoding token. For example, "UCS-2" gives EN_Ucs2 and "NONE" gives EN_None. A
        /// miss gives endEncoding, which is a different result from the mapped EN_None.
        /// </summary>
        public VDiagCodedType.VEncoding GetEncoding(String str)
        {
            if (mEncoding.ContainsKey(str))
                return mEncoding[str];
            else
                return VDiagCodedType.VEncoding.endEncoding;
        }
        /// <summary>
        /// Text for an encoding value. EN_None yields the token "NONE", while an unmapped value
        /// yields "".
        /// </summary>
        public String GetEncodingStr(VDiagCodedType.VEncoding iValue)
        {
            if (mInverseEncoding.ContainsKey(iValue))
                return mInverseEncoding[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses a computation category token. A miss gives endCompuCategory.
        /// </summary>
        public VCompuMethod.VCompuCategory GetCompuCategory(String str)
        {
            if (mCompuCategory.ContainsKey(str))
                return mCompuCategory[str];
            else
                return VCompuMethod.VCompuCategory.endCompuCategory;
        }
        /// <summary>
        /// Text for a computation category, or "" when unmapped.
        /// </summary>
        public String GetCompuCategoryStr(VCompuMethod.VCompuCategory iValue)
        {
            if (mInverseCompuCategory.ContainsKey(iValue))
                return mInverseCompuCategory[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses a doctype token. A miss gives endDoctype.
        /// </summary>
        public VDoctype GetDoctype(String str)
        {
            if (mDoctype.ContainsKey(str))
                return mDoctype[str];
            else
                return VDoctype.endDoctype;
        }
        /// <summary>
        /// Text for a doctype value, or "" when unmapped.
        /// </summary>
        public String GetDoctypeStr(VDoctype iValue)
        {
            if (mInverseDoctype.ContainsKey(iValue))
                return mInverseDoctype[iValue];
            else
                return "";
        }
        /// <summary>
        /// Parses a session sub-element token. A miss gives endSessionSubElemType.
        /// </summary>
        public VSessionSubElemType GetSessionSubElemType(String str)
        {
            if (mSessionSubElemType.ContainsKey(str))
                return mSessionSubElemType[str];
            else
                return VSessionSubElemType.endSessionSubElemType;
        }
        /// <summary>
        /// Takes a raw unsigned integer instead of the enum. The number is cast to
        /// VSessionSubElemType before the lookup, so it must equal the underlying value of one of
        /// the three mapped members to produce text.
        /// </summary>
        public String GetSessionSubElemTypeStr(UInt32 iValue)
        {
            // Casting an integer to an enum never fails in C#, even when no member has that value.
            // Such a number simply misses the table and the method returns "".
            if (mInverseSessionSubElemType.ContainsKey((VSessionSubElemType)iValue))
                return mInverseSessionSubElemType[(VSessionSubElemType)iValue];
            else
                return "";
        }
    }
}
