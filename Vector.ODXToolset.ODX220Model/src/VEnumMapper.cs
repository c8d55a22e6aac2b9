/*
 * Turns enumeration values of the model into the tokens an ODX document uses, with one getter per
 * enumeration. Each getter is a switch that returns a fixed upper-case string, mostly with hyphens
 * between words (CR_Substituted gives "SUBSTITUTED", VT_NotAvailable gives "NOT-AVAILABLE"). Every
 * getter returns the empty string for any value it does not list. The one object is made on the
 * first call to Instance and returned by every later call. It holds no other state, so a getter
 * gives the same answer for the same value however often it is called.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Singleton that gives the ODX spelling of each enumeration value.
    /// </summary>
    public class VEnumMapper
    {
        /// <summary>
        /// Holds the single object; it stays null until Instance first runs.
        /// </summary>
        private static VEnumMapper mInstance;

        /// <summary>
        /// Creates the object lazily on the first call; after that, every call returns the same
        /// reference.
        /// </summary>
        public static VEnumMapper Instance()
        {
            if (mInstance == null)
            {
                mInstance = new VEnumMapper();
            }
            return mInstance;
        }

        /// <summary>
        /// Maps a communication relation value type to its token. The empty string from the default
        /// branch marks a value this switch does not list, so a caller can test for "" to detect
        /// it.
        /// </summary>
        public string GetCommRelationValueTypeStr(VCommRelation.VCommRelationValueType iValue)
        {
            switch (iValue)
            {
                case VCommRelation.VCommRelationValueType.CR_Current: return "CURRENT";
                case VCommRelation.VCommRelationValueType.CR_Stored: return "STORED";
                case VCommRelation.VCommRelationValueType.CR_Static: return "STATIC";
                case VCommRelation.VCommRelationValueType.CR_Substituted: return "SUBSTITUTED";
                default: return "";
            }
        }

        /// <summary>
        /// The DT_ prefix is dropped and the rest is written as A_ plus the upper-case type, e.g.
        /// DT_AUtf8string gives "A_UTF8STRING". Eight values are listed; any other gives "".
        /// </summary>
        public string GetDataTypeStr(VDiagCodedType.VDataType iValue)
        {
            switch (iValue)
            {
                case VDiagCodedType.VDataType.DT_AInt32: return "A_INT32";
                case VDiagCodedType.VDataType.DT_AUint32: return "A_UINT32";
                case VDiagCodedType.VDataType.DT_AFloat32: return "A_FLOAT32";
                case VDiagCodedType.VDataType.DT_AFloat64: return "A_FLOAT64";
                case VDiagCodedType.VDataType.DT_AAsciistring: return "A_ASCIISTRING";
                case VDiagCodedType.VDataType.DT_AUtf8string: return "A_UTF8STRING";
                case VDiagCodedType.VDataType.DT_AUnicode2string: return "A_UNICODE2STRING";
                case VDiagCodedType.VDataType.DT_ABytefield: return "A_BYTEFIELD";
                default: return "";
            }
        }

        /// <summary>
        /// Multi-word diagnostic classes take hyphens (DC_ReadDynDefinedMessage gives
        /// "READ-DYN-DEFINED-MESSAGE"), while DC_Variantidentification gives the single word
        /// "VARIANTIDENTIFICATION".
        /// </summary>
        public string GetDiagClassTypeStr(VDiagComm.VDiagClassType iValue)
        {
            switch (iValue)
            {
                case VDiagComm.VDiagClassType.DC_Startcomm: return "STARTCOMM";
                case VDiagComm.VDiagClassType.DC_Stopcomm: return "STOPCOMM";
                case VDiagComm.VDiagClassType.DC_Variantidentification: return "VARIANTIDENTIFICATION";
                case VDiagComm.VDiagClassType.DC_ReadDynDefinedMessage: return "READ-DYN-DEFINED-MESSAGE";
                case VDiagComm.VDiagClassType.DC_DynDefMessage: return "DYN-DEF-MESSAGE";
                case VDiagComm.VDiagClassType.DC_ClearDynDefMessage: return "CLEAR-DYN-DEF-MESSAGE";
                default: return "";
            }
        }

        /// <summary>
        /// Five document types are listed, with DO_MultipleEcuJobSpec giving
        /// "MULTIPLE-ECU-JOB-SPEC"; anything else gives "".
        /// </summary>
        public string GetDoctypeStr(VDoctype iValue)
        {
            switch (iValue)
            {
                case VDoctype.DO_Flash: return "FLASH";
                case VDoctype.DO_Container: return "CONTAINER";
                case VDoctype.DO_Layer: return "LAYER";
                case VDoctype.DO_MultipleEcuJobSpec: return "MULTIPLE-ECU-JOB-SPEC";
                case VDoctype.DO_ComparamSpec: return "COMPARAM-SPEC";
                default: return "";
            }
        }

        /// <summary>
        /// Encoding tokens keep their digits and hyphens exactly as written here, e.g. EN_Iso88591
        /// gives "ISO-8859-1" and EN_1c gives "1C".
        /// </summary>
        public string GetEncodingStr(VDiagCodedType.VEncoding iValue)
        {
            switch (iValue)
            {
                case VDiagCodedType.VEncoding.EN_BcdP: return "BCD-P";
                case VDiagCodedType.VEncoding.EN_BcdUp: return "BCD-UP";
                case VDiagCodedType.VEncoding.EN_1c: return "1C";
                case VDiagCodedType.VEncoding.EN_2c: return "2C";
                case VDiagCodedType.VEncoding.EN_Sm: return "SM";
                case VDiagCodedType.VEncoding.EN_Utf8: return "UTF-8";
                case VDiagCodedType.VEncoding.EN_Ucs2: return "UCS-2";
                case VDiagCodedType.VEncoding.EN_Iso88591: return "ISO-8859-1";
                case VDiagCodedType.VEncoding.EN_Iso88592: return "ISO-8859-2";
                case VDiagCodedType.VEncoding.EN_Windows1252: return "WINDOWS-1252";
                // The NONE member has its own token "NONE", unlike the default branch, so an
                // explicit NONE and an unlisted value give different strings.
                case VDiagCodedType.VEncoding.NONE: return "NONE";
                default: return "";
            }
        }

        /// <summary>
        /// Only two encrypt/compress method types are listed, and their tokens are the same strings
        /// that GetDataTypeStr gives for DT_AUint32 and DT_ABytefield.
        /// </summary>
        public string GetEncryptCompressMethodTypeStr(VEncryptCompressMethod.VEncryptCompressMethodType iValue)
        {
            switch (iValue)
            {
                case VEncryptCompressMethod.VEncryptCompressMethodType.EC_AUint32: return "A_UINT32";
                case VEncryptCompressMethod.VEncryptCompressMethodType.EC_ABytefield: return "A_BYTEFIELD";
                default: return "";
            }
        }

        /// <summary>
        /// Interval types map one to one onto their member names in upper case.
        /// </summary>
        public string GetIntervalTypeStr(VLimit.VIntervalType iValue)
        {
            switch (iValue)
            {
                case VLimit.VIntervalType.OPEN: return "OPEN";
                case VLimit.VIntervalType.CLOSED: return "CLOSED";
                case VLimit.VIntervalType.INFINITE: return "INFINITE";
                default: return "";
            }
        }

        /// <summary>
        /// Lists six values, two fewer than GetDataTypeStr, so this getter never returns
        /// "A_ASCIISTRING" or "A_UTF8STRING".
        /// </summary>
        public string GetPhysicalDataTypeStr(VPhysicalType.VPhysicalDataType iValue)
        {
            switch (iValue)
            {
                case VPhysicalType.VPhysicalDataType.PD_AInt32: return "A_INT32";
                case VPhysicalType.VPhysicalDataType.PD_AUint32: return "A_UINT32";
                case VPhysicalType.VPhysicalDataType.PD_AFloat32: return "A_FLOAT32";
                case VPhysicalType.VPhysicalDataType.PD_AFloat64: return "A_FLOAT64";
                case VPhysicalType.VPhysicalDataType.PD_AUnicode2string: return "A_UNICODE2STRING";
                case VPhysicalType.VPhysicalDataType.PD_ABytefield: return "A_BYTEFIELD";
                default: return "";
            }
        }

        /// <summary>
        /// Nine pin types are listed; PT_Hi gives "HI" and PT_Low gives "LOW".
        /// </summary>
        public string GetPinTypeStr(VVehicleConnectorPin.VPinType iValue)
        {
            switch (iValue)
            {
                case VVehicleConnectorPin.VPinType.PT_Hi: return "HI";
                case VVehicleConnectorPin.VPinType.PT_Low: return "LOW";
                case VVehicleConnectorPin.VPinType.PT_K: return "K";
                case VVehicleConnectorPin.VPinType.PT_L: return "L";
                case VVehicleConnectorPin.VPinType.PT_Tx: return "TX";
                case VVehicleConnectorPin.VPinType.PT_Rx: return "RX";
                case VVehicleConnectorPin.VPinType.PT_Plus: return "PLUS";
                case VVehicleConnectorPin.VPinType.PT_Minus: return "MINUS";
                case VVehicleConnectorPin.VPinType.PT_Single: return "SINGLE";
                default: return "";
            }
        }

        /// <summary>
        /// Radix values give the three-letter tokens HEX, DEC, BIN or OCT.
        /// </summary>
        public string GetRadixStr(VPhysicalType.VRadix iValue)
        {
            switch (iValue)
            {
                case VPhysicalType.VRadix.RA_Hex: return "HEX";
                case VPhysicalType.VRadix.RA_Dec: return "DEC";
                case VPhysicalType.VRadix.RA_Bin: return "BIN";
                case VPhysicalType.VRadix.RA_Oct: return "OCT";
                default: return "";
            }
        }

        /// <summary>
        /// Takes a raw uint rather than the enum. The value is cast to VSessionSubElemType before
        /// the switch, so any number is accepted, and one that matches no listed member gives "".
        /// </summary>
        public string GetSessionSubElemTypeStr(uint iValue)
        {
            switch ((VSessionSubElemType)iValue)
            {
                case VSessionSubElemType.SS_AUint32: return "A_UINT32";
                case VSessionSubElemType.SS_ABytefield: return "A_BYTEFIELD";
                case VSessionSubElemType.SS_AAsciistring: return "A_ASCIISTRING";
                default: return "";
            }
        }

        /// <summary>
        /// Three levels are listed; SL_OemSpecific gives "OEM-SPECIFIC".
        /// </summary>
        public string GetStandardisationLevelStr(VBaseComparam.VStandardisationLevel iValue)
        {
            switch (iValue)
            {
                case VBaseComparam.VStandardisationLevel.SL_Standard: return "STANDARD";
                case VBaseComparam.VStandardisationLevel.SL_OemSpecific: return "OEM-SPECIFIC";
                case VBaseComparam.VStandardisationLevel.SL_Optional: return "OPTIONAL";
                default: return "";
            }
        }

        /// <summary>
        /// Terminations are written with hyphens: TE_HexFf gives "HEX-FF" and TE_EndOfPdu gives
        /// "END-OF-PDU".
        /// </summary>
        public string GetTerminationStr(VMinMaxLengthType.VTermination iValue)
        {
            switch (iValue)
            {
                case VMinMaxLengthType.VTermination.TE_EndOfPdu: return "END-OF-PDU";
                case VMinMaxLengthType.VTermination.TE_Zero: return "ZERO";
                case VMinMaxLengthType.VTermination.TE_HexFf: return "HEX-FF";
                default: return "";
            }
        }

        /// <summary>
        /// Only two categories are listed; UG_EquivUnits gives "EQUIV-UNITS".
        /// </summary>
        public string GetUnitGroupCategoryStr(VUnitGroup.VUnitGroupCategory iValue)
        {
            switch (iValue)
            {
                case VUnitGroup.VUnitGroupCategory.UG_Country: return "COUNTRY";
                case VUnitGroup.VUnitGroupCategory.UG_EquivUnits: return "EQUIV-UNITS";
                default: return "";
            }
        }

        /// <summary>
        /// Four usages are listed, e.g. US_EcuComm gives "ECU-COMM".
        /// </summary>
        public string GetUsageStr(VBaseComparam.VUsage iValue)
        {
            switch (iValue)
            {
                case VBaseComparam.VUsage.US_EcuSoftware: return "ECU-SOFTWARE";
                case VBaseComparam.VUsage.US_EcuComm: return "ECU-COMM";
                case VBaseComparam.VUsage.US_Application: return "APPLICATION";
                case VBaseComparam.VUsage.US_Tester: return "TESTER";
                default: return "";
            }
        }

        /// <summary>
        /// The Not prefixes become NOT- tokens, e.g. VT_NotDefined gives "NOT-DEFINED".
        /// </summary>
        public string GetValidTypeStr(VScaleConstr.VValidType iValue)
        {
            switch (iValue)
            {
                case VScaleConstr.VValidType.VT_Valid: return "VALID";
                case VScaleConstr.VValidType.VT_NotValid: return "NOT-VALID";
                case VScaleConstr.VValidType.VT_NotDefined: return "NOT-DEFINED";
                case VScaleConstr.VValidType.VT_NotAvailable: return "NOT-AVAILABLE";
                default: return "";
            }
        }
    }
}
