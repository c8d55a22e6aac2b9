/*
 * Provides one shared factory object that builds the objects of this model: a parentless root,
 * element objects tied to a parent element and a tag value, collection objects tied to a parent
 * element, and a processing-instruction object. Callers reach the factory only through Instance(),
 * which creates it on the first call and returns that same object afterwards. The factory keeps
 * one piece of shared state, the list returned by UnhandledElementCollection(); no method in this
 * class adds to it or reads it. Every Make method just forwards its arguments to the matching
 * constructor and returns the new object without keeping a reference to it.
 */
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Apart from the shared list of unhandled elements, the factory holds no state. Its Make
    /// methods neither read nor change that list, so the order in which callers invoke them makes
    /// no difference to the factory.
    /// </summary>
    public class VOdxFactory
    {
        
        // attributes
        private List<VOdxElement> mUnhandledElementCollection;
        /// <summary>
        /// Stays null until the first Instance() call and is never reset by this class. Because it
        /// is static, all callers share the one factory it points to.
        /// </summary>
        private static VOdxFactory mInstance;

        // operations

        static VOdxFactory()
        {
        }

        /// <summary>
        /// Private, so code outside this class cannot write new VOdxFactory(); Instance() is the
        /// only way to get a factory.
        /// </summary>
        private VOdxFactory()
        {
            // The list is created here, before Instance() returns for the first time.
            // UnhandledElementCollection() therefore never returns null and starts out empty.
            mUnhandledElementCollection = new List<VOdxElement>();
        }

        //one and only instance of VOdxFactory
        public static VOdxFactory Instance()
        {
            // Only the first call finds null and builds the factory. Every later call skips this
            // branch, so the constructor, and with it the list allocation, runs once.
            if (mInstance == null)
            {
                // The new factory is stored in the static field before it is returned. The next
                // call then sees a non-null value and returns this same object instead of creating
                // another one.
                mInstance = new VOdxFactory();
            }

            // Returns the cached factory, so for example Instance() == Instance() holds after the
            // first call.
            return mInstance;
        }


        /// <summary>
        /// Builds the root object, the only object this factory makes without a caller-supplied
        /// parent. It always uses the OT_Odx tag. Each call returns a fresh VOdx; the factory keeps
        /// no reference, so a second call gives a separate, unrelated root.
        /// </summary>
        public VOdx MakeOdx( )
        {
            // The null is held in a variable declared as VOdxElement rather than passed as a bare
            // null literal. This fixes the argument's compile-time type, so overload resolution on
            // the VOdx constructor treats it as a VOdxElement.
            VOdxElement element = null;
            // The root gets no parent, and its tag is hard-coded here instead of taken from the
            // caller.
            return new VOdx( element, VOdxTagEnum.OT_Odx );
        }

        /// <summary>
        /// Returns the field itself, not a copy. Anything a caller adds, removes or clears through
        /// this reference is seen by every other caller of Instance().UnhandledElementCollection().
        /// </summary>
        public List<VOdxElement> UnhandledElementCollection()
        {
            return mUnhandledElementCollection;
        }

	
	/// <summary>
	/// Starts the element makers. Each one takes the parent element and a tag value, passes both
	/// unchanged to the constructor of the type it returns, and returns that new object. The
	/// factory does not check that the parent is non-null or that the tag fits the type; the
	/// constructor receives them exactly as given.
	/// </summary>
	public VAccessLevel	 MakeAccessLevel	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		// A new object is made on every call, even with the same parent and tag. Two calls give
		// two distinct objects, and the factory caches neither.
		return new VAccessLevel( iParent, iTagEnum );
	}
	public VAddrdefFilter	 MakeAddrdefFilter	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VAddrdefFilter( iParent, iTagEnum );
	}
	public VAddrdefPhysSegment	 MakeAddrdefPhysSegment	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VAddrdefPhysSegment( iParent, iTagEnum );
	}
	public VAdminData	 MakeAdminData	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VAdminData( iParent, iTagEnum );
	}
	public VAllValue	 MakeAllValue	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VAllValue( iParent, iTagEnum );
	}
	public VAudience	 MakeAudience	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VAudience( iParent, iTagEnum );
	}
	/// <summary>
	/// This maker and the next two build three different types. The factory treats them identically
	/// and does not link them to one another; any link between such objects has to be made by the
	/// caller or by the constructors.
	/// </summary>
	public VBaseVariant	 MakeBaseVariant	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VBaseVariant( iParent, iTagEnum );
	}
	public VBaseVariantLink	 MakeBaseVariantLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VBaseVariantLink( iParent, iTagEnum );
	}
	public VBaseVariantRef	 MakeBaseVariantRef	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VBaseVariantRef( iParent, iTagEnum );
	}
	public VBasicStructureLink	 MakeBasicStructureLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VBasicStructureLink( iParent, iTagEnum );
	}
	public VByteStream	 MakeByteStream	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VByteStream( iParent, iTagEnum );
	}
	/// <summary>
	/// The return type is the concrete class, so callers get VCase members without casting from
	/// VOdxElement.
	/// </summary>
	public VCase	 MakeCase	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCase( iParent, iTagEnum );
	}
	public VChecksum	 MakeChecksum	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VChecksum( iParent, iTagEnum );
	}
	public VChecksumResult	 MakeChecksumResult	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VChecksumResult( iParent, iTagEnum );
	}
	public VCodedConst	 MakeCodedConst	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCodedConst( iParent, iTagEnum );
	}
	public VCommRelation	 MakeCommRelation	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCommRelation( iParent, iTagEnum );
	}
	public VCompanyData	 MakeCompanyData	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompanyData( iParent, iTagEnum );
	}
	public VCompanyDataLink	 MakeCompanyDataLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompanyDataLink( iParent, iTagEnum );
	}
	public VCompanyDocInfo	 MakeCompanyDocInfo	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompanyDocInfo( iParent, iTagEnum );
	}
	public VCompanyRevisionInfo	 MakeCompanyRevisionInfo	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompanyRevisionInfo( iParent, iTagEnum );
	}
	public VCompanySpecificInfo	 MakeCompanySpecificInfo	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompanySpecificInfo( iParent, iTagEnum );
	}
	public VComparam	 MakeComparam	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VComparam( iParent, iTagEnum );
	}
	public VComparamRef	 MakeComparamRef	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VComparamRef( iParent, iTagEnum );
	}
	public VComparamSpec	 MakeComparamSpec	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VComparamSpec( iParent, iTagEnum );
	}
	public VComparamSpecLink	 MakeComparamSpecLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VComparamSpecLink( iParent, iTagEnum );
	}
	/// <summary>
	/// The Compu makers from here to MakeCompuScale each create one object per call. Building a
	/// nested structure means calling them one by one, passing each earlier result as a later
	/// call's parent.
	/// </summary>
	public VCompuConst	 MakeCompuConst	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompuConst( iParent, iTagEnum );
	}
	public VCompuDefaultValue	 MakeCompuDefaultValue	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompuDefaultValue( iParent, iTagEnum );
	}
	public VCompuInternalToPhys	 MakeCompuInternalToPhys	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompuInternalToPhys( iParent, iTagEnum );
	}
	public VCompuInverseValue	 MakeCompuInverseValue	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompuInverseValue( iParent, iTagEnum );
	}
	public VCompuMethod	 MakeCompuMethod	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompuMethod( iParent, iTagEnum );
	}
	public VCompuPhysToInternal	 MakeCompuPhysToInternal	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompuPhysToInternal( iParent, iTagEnum );
	}
	public VCompuRationalCoeffs	 MakeCompuRationalCoeffs	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompuRationalCoeffs( iParent, iTagEnum );
	}
	public VCompuScale	 MakeCompuScale	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VCompuScale( iParent, iTagEnum );
	}
	/// <summary>
	/// The makers are ordered alphabetically by the name of the type they build. A new element type
	/// can be added in its sorted place with the same two-parameter shape.
	/// </summary>
	public VDatablock	 MakeDatablock	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDatablock( iParent, iTagEnum );
	}
	public VDatablockLink	 MakeDatablockLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDatablockLink( iParent, iTagEnum );
	}
	public VDatafile	 MakeDatafile	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDatafile( iParent, iTagEnum );
	}
	public VDataformat	 MakeDataformat	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDataformat( iParent, iTagEnum );
	}
	public VDataObjectProp	 MakeDataObjectProp	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDataObjectProp( iParent, iTagEnum );
	}
	public VDataObjectPropLink	 MakeDataObjectPropLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDataObjectPropLink( iParent, iTagEnum );
	}
	public VDateTime	 MakeDateTime	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDateTime( iParent, iTagEnum );
	}
	/// <summary>
	/// The tag is a parameter rather than fixed per method. The caller decides which tag value this
	/// object carries, and the factory passes that value on unchecked.
	/// </summary>
	public VDefaultCase	 MakeDefaultCase	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDefaultCase( iParent, iTagEnum );
	}
	public VDescription	 MakeDescription	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDescription( iParent, iTagEnum );
	}
	public VDetermineNumberOfItems	 MakeDetermineNumberOfItems	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDetermineNumberOfItems( iParent, iTagEnum );
	}
	public VDiagCommLink	 MakeDiagCommLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDiagCommLink( iParent, iTagEnum );
	}
	public VDiagDataDictionarySpec	 MakeDiagDataDictionarySpec	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDiagDataDictionarySpec( iParent, iTagEnum );
	}
	public VDiagLayerContainer	 MakeDiagLayerContainer	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDiagLayerContainer( iParent, iTagEnum );
	}
	public VDiagLayerLink	 MakeDiagLayerLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDiagLayerLink( iParent, iTagEnum );
	}
	/// <summary>
	/// Like its neighbours, this maker only forwards its arguments. It records nothing in the
	/// unhandled-element list and does not attach the new object to the parent's children here.
	/// </summary>
	public VDiagService	 MakeDiagService	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDiagService( iParent, iTagEnum );
	}
	public VDiagVariable	 MakeDiagVariable	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDiagVariable( iParent, iTagEnum );
	}
	public VDiagVariableLink	 MakeDiagVariableLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDiagVariableLink( iParent, iTagEnum );
	}
	public VDocRevision	 MakeDocRevision	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDocRevision( iParent, iTagEnum );
	}
	public VDopBaseLink	 MakeDopBaseLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDopBaseLink( iParent, iTagEnum );
	}
	public VDtc	 MakeDtc	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDtc( iParent, iTagEnum );
	}
	public VDtcDop	 MakeDtcDop	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDtcDop( iParent, iTagEnum );
	}
	public VDtcLink	 MakeDtcLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDtcLink( iParent, iTagEnum );
	}
	public VDynamic	 MakeDynamic	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDynamic( iParent, iTagEnum );
	}
	public VDynamicEndmarkerField	 MakeDynamicEndmarkerField	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDynamicEndmarkerField( iParent, iTagEnum );
	}
	public VDynamicLengthField	 MakeDynamicLengthField	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDynamicLengthField( iParent, iTagEnum );
	}
	public VDynDefinedSpec	 MakeDynDefinedSpec	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDynDefinedSpec( iParent, iTagEnum );
	}
	public VDynEndDopRef	 MakeDynEndDopRef	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDynEndDopRef( iParent, iTagEnum );
	}
	public VDynIdDefModeInfo	 MakeDynIdDefModeInfo	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VDynIdDefModeInfo( iParent, iTagEnum );
	}
	/// <summary>
	/// The Ecu makers through MakeEcuVariantPattern all share the signature (VOdxElement,
	/// VOdxTagEnum). Callers can switch between them without changing the arguments they pass.
	/// </summary>
	public VEcuGroup	 MakeEcuGroup	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEcuGroup( iParent, iTagEnum );
	}
	public VEcuMem	 MakeEcuMem	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEcuMem( iParent, iTagEnum );
	}
	public VEcuMemConnector	 MakeEcuMemConnector	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEcuMemConnector( iParent, iTagEnum );
	}
	public VEcuMemLink	 MakeEcuMemLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEcuMemLink( iParent, iTagEnum );
	}
	public VEcuProxy	 MakeEcuProxy	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEcuProxy( iParent, iTagEnum );
	}
	public VEcuProxyLink	 MakeEcuProxyLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEcuProxyLink( iParent, iTagEnum );
	}
	public VEcuSharedData	 MakeEcuSharedData	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEcuSharedData( iParent, iTagEnum );
	}
	public VEcuSharedDataLink	 MakeEcuSharedDataLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEcuSharedDataLink( iParent, iTagEnum );
	}
	public VEcuSharedDataRef	 MakeEcuSharedDataRef	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEcuSharedDataRef( iParent, iTagEnum );
	}
	public VEcuVariant	 MakeEcuVariant	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEcuVariant( iParent, iTagEnum );
	}
	public VEcuVariantPattern	 MakeEcuVariantPattern	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEcuVariantPattern( iParent, iTagEnum );
	}
	/// <summary>
	/// Returns a new object each time; the factory does not look up or reuse an existing one for
	/// the same parent.
	/// </summary>
	public VElementId	 MakeElementId	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VElementId( iParent, iTagEnum );
	}
	public VEncryptCompressMethod	 MakeEncryptCompressMethod	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEncryptCompressMethod( iParent, iTagEnum );
	}
	public VEndOfPduField	 MakeEndOfPduField	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEndOfPduField( iParent, iTagEnum );
	}
	public VEnvData	 MakeEnvData	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEnvData( iParent, iTagEnum );
	}
	public VEnvDataDesc	 MakeEnvDataDesc	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEnvDataDesc( iParent, iTagEnum );
	}
	public VEnvDataDescLink	 MakeEnvDataDescLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEnvDataDescLink( iParent, iTagEnum );
	}
	public VEnvDataLink	 MakeEnvDataLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VEnvDataLink( iParent, iTagEnum );
	}
	public VExpectedIdent	 MakeExpectedIdent	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VExpectedIdent( iParent, iTagEnum );
	}
	public VExternFlashdata	 MakeExternFlashdata	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VExternFlashdata( iParent, iTagEnum );
	}
	/// <summary>
	/// A null parent is passed straight through to the constructor. Only MakeOdx deliberately
	/// supplies a null parent; the factory does not stop other callers from doing the same.
	/// </summary>
	public VFlash	 MakeFlash	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VFlash( iParent, iTagEnum );
	}
	public VFlashClass	 MakeFlashClass	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VFlashClass( iParent, iTagEnum );
	}
	public VFlashClassLink	 MakeFlashClassLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VFlashClassLink( iParent, iTagEnum );
	}
	public VFlashdataLink	 MakeFlashdataLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VFlashdataLink( iParent, iTagEnum );
	}
	public VFunctClass	 MakeFunctClass	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VFunctClass( iParent, iTagEnum );
	}
	public VFunctClassLink	 MakeFunctClassLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VFunctClassLink( iParent, iTagEnum );
	}
	public VFunctionalGroup	 MakeFunctionalGroup	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VFunctionalGroup( iParent, iTagEnum );
	}
	public VFunctionalGroupLink	 MakeFunctionalGroupLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VFunctionalGroupLink( iParent, iTagEnum );
	}
	public VFunctionalGroupRef	 MakeFunctionalGroupRef	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VFunctionalGroupRef( iParent, iTagEnum );
	}
	public VFwChecksum	 MakeFwChecksum	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VFwChecksum( iParent, iTagEnum );
	}
	public VFwSignature	 MakeFwSignature	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VFwSignature( iParent, iTagEnum );
	}
	public VGatewayLogicalLink	 MakeGatewayLogicalLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VGatewayLogicalLink( iParent, iTagEnum );
	}
	public VGatewayLogicalLinkLink	 MakeGatewayLogicalLinkLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VGatewayLogicalLinkLink( iParent, iTagEnum );
	}
	public VGlobalNegResponse	 MakeGlobalNegResponse	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VGlobalNegResponse( iParent, iTagEnum );
	}
	/// <summary>
	/// The new object is tied to the given parent only through the constructor argument. The
	/// factory keeps no map from parents to the children it has made.
	/// </summary>
	public VHierarchyElementLink	 MakeHierarchyElementLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VHierarchyElementLink( iParent, iTagEnum );
	}
	public VIdentDesc	 MakeIdentDesc	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VIdentDesc( iParent, iTagEnum );
	}
	public VIdentIfLink	 MakeIdentIfLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VIdentIfLink( iParent, iTagEnum );
	}
	public VIdentValue	 MakeIdentValue	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VIdentValue( iParent, iTagEnum );
	}
	public VInfoComponentLink	 MakeInfoComponentLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VInfoComponentLink( iParent, iTagEnum );
	}
	public VInParamIfLink	 MakeInParamIfLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VInParamIfLink( iParent, iTagEnum );
	}
	public VInputParam	 MakeInputParam	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VInputParam( iParent, iTagEnum );
	}
	public VInternalConstr	 MakeInternalConstr	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VInternalConstr( iParent, iTagEnum );
	}
	public VInternFlashdata	 MakeInternFlashdata	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VInternFlashdata( iParent, iTagEnum );
	}
	public VLeadingLengthInfoType	 MakeLeadingLengthInfoType	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VLeadingLengthInfoType( iParent, iTagEnum );
	}
	public VLengthDescriptor	 MakeLengthDescriptor	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VLengthDescriptor( iParent, iTagEnum );
	}
	public VLengthKey	 MakeLengthKey	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VLengthKey( iParent, iTagEnum );
	}
	public VLengthKeyLink	 MakeLengthKeyLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VLengthKeyLink( iParent, iTagEnum );
	}
	/// <summary>
	/// Forwards both arguments unchanged; the tag value is not compared against the returned type.
	/// </summary>
	public VLimit	 MakeLimit	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VLimit( iParent, iTagEnum );
	}
	public VLinkComparamRef	 MakeLinkComparamRef	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VLinkComparamRef( iParent, iTagEnum );
	}
	public VLogicalLinkLink	 MakeLogicalLinkLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VLogicalLinkLink( iParent, iTagEnum );
	}
	public VMatchingComponent	 MakeMatchingComponent	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VMatchingComponent( iParent, iTagEnum );
	}
	public VMatchingParameter	 MakeMatchingParameter	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VMatchingParameter( iParent, iTagEnum );
	}
	public VMatchingRequestParam	 MakeMatchingRequestParam	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VMatchingRequestParam( iParent, iTagEnum );
	}
	public VMem	 MakeMem	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VMem( iParent, iTagEnum );
	}
	public VMemberLogicalLink	 MakeMemberLogicalLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VMemberLogicalLink( iParent, iTagEnum );
	}
	public VMinMaxLengthType	 MakeMinMaxLengthType	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VMinMaxLengthType( iParent, iTagEnum );
	}
	public VModelYear	 MakeModelYear	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VModelYear( iParent, iTagEnum );
	}
	public VModification	 MakeModification	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VModification( iParent, iTagEnum );
	}
	public VMultipleEcuJob	 MakeMultipleEcuJob	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VMultipleEcuJob( iParent, iTagEnum );
	}
	public VMultipleEcuJobLink	 MakeMultipleEcuJobLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VMultipleEcuJobLink( iParent, iTagEnum );
	}
	public VMultipleEcuJobSpec	 MakeMultipleEcuJobSpec	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VMultipleEcuJobSpec( iParent, iTagEnum );
	}
	/// <summary>
	/// Each call creates and returns a separate VMux; nothing here limits how many are made for one
	/// parent.
	/// </summary>
	public VMux	 MakeMux	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VMux( iParent, iTagEnum );
	}
	public VNegOffset	 MakeNegOffset	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VNegOffset( iParent, iTagEnum );
	}
	public VNegOutputParam	 MakeNegOutputParam	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VNegOutputParam( iParent, iTagEnum );
	}
	public VNegResponse	 MakeNegResponse	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VNegResponse( iParent, iTagEnum );
	}
	public VNegResponseLink	 MakeNegResponseLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VNegResponseLink( iParent, iTagEnum );
	}
	public VNotInheritedDiagComm	 MakeNotInheritedDiagComm	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VNotInheritedDiagComm( iParent, iTagEnum );
	}
	public VNotInheritedVariable	 MakeNotInheritedVariable	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VNotInheritedVariable( iParent, iTagEnum );
	}
	/// <summary>
	/// Builds a VOdxlink under the given parent and tag. It does not go through MakeOdx and is
	/// unrelated to the root object that method creates.
	/// </summary>
	public VOdxlink	 MakeOdxlink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VOdxlink( iParent, iTagEnum );
	}
	public VOem	 MakeOem	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VOem( iParent, iTagEnum );
	}
	public VOutParamIfLink	 MakeOutParamIfLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VOutParamIfLink( iParent, iTagEnum );
	}
	public VOutputParam	 MakeOutputParam	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VOutputParam( iParent, iTagEnum );
	}
	public VOwnIdent	 MakeOwnIdent	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VOwnIdent( iParent, iTagEnum );
	}
	public VParamLengthInfoType	 MakeParamLengthInfoType	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VParamLengthInfoType( iParent, iTagEnum );
	}
	public VParamLink	 MakeParamLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VParamLink( iParent, iTagEnum );
	}
	public VPhysConst	 MakePhysConst	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VPhysConst( iParent, iTagEnum );
	}
	public VPhysicalDimension	 MakePhysicalDimension	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VPhysicalDimension( iParent, iTagEnum );
	}
	public VPhysicalDimensionLink	 MakePhysicalDimensionLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VPhysicalDimensionLink( iParent, iTagEnum );
	}
	public VPhysicalType	 MakePhysicalType	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VPhysicalType( iParent, iTagEnum );
	}
	public VPhysicalVehicleLink	 MakePhysicalVehicleLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VPhysicalVehicleLink( iParent, iTagEnum );
	}
	public VPhysicalVehicleLinkLink	 MakePhysicalVehicleLinkLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VPhysicalVehicleLinkLink( iParent, iTagEnum );
	}
	public VPhysMem	 MakePhysMem	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VPhysMem( iParent, iTagEnum );
	}
	public VPosOffset	 MakePosOffset	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VPosOffset( iParent, iTagEnum );
	}
	/// <summary>
	/// This maker and MakePosResponseLink build separate types, and neither call affects the other.
	/// </summary>
	public VPosResponse	 MakePosResponse	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VPosResponse( iParent, iTagEnum );
	}
	public VPosResponseLink	 MakePosResponseLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VPosResponseLink( iParent, iTagEnum );
	}
	public VProgCode	 MakeProgCode	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VProgCode( iParent, iTagEnum );
	}
	public VProjectIdent	 MakeProjectIdent	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VProjectIdent( iParent, iTagEnum );
	}
	public VProjectInfo	 MakeProjectInfo	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VProjectInfo( iParent, iTagEnum );
	}
	public VProtocol	 MakeProtocol	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VProtocol( iParent, iTagEnum );
	}
	public VProtocolLink	 MakeProtocolLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VProtocolLink( iParent, iTagEnum );
	}
	public VProtocolRef	 MakeProtocolRef	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VProtocolRef( iParent, iTagEnum );
	}
	public VRelatedDiagCommRef	 MakeRelatedDiagCommRef	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VRelatedDiagCommRef( iParent, iTagEnum );
	}
	public VRelatedDoc	 MakeRelatedDoc	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VRelatedDoc( iParent, iTagEnum );
	}
	public VRequest	 MakeRequest	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VRequest( iParent, iTagEnum );
	}
	public VRequestLink	 MakeRequestLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VRequestLink( iParent, iTagEnum );
	}
	public VReserved	 MakeReserved	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VReserved( iParent, iTagEnum );
	}
	public VScaleConstr	 MakeScaleConstr	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VScaleConstr( iParent, iTagEnum );
	}
	/// <summary>
	/// Forwards the parent and tag unchanged to the VSd constructor and returns the result.
	/// </summary>
	public VSd	 MakeSd	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSd( iParent, iTagEnum );
	}
	public VSdg	 MakeSdg	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSdg( iParent, iTagEnum );
	}
	public VSdgCaption	 MakeSdgCaption	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSdgCaption( iParent, iTagEnum );
	}
	public VSecurity	 MakeSecurity	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSecurity( iParent, iTagEnum );
	}
	public VSecurityMethod	 MakeSecurityMethod	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSecurityMethod( iParent, iTagEnum );
	}
	/// <summary>
	/// The factory imposes no order between calls. A segment can be made before or after its
	/// parent's other children, since the only input used is the parent reference supplied here.
	/// </summary>
	public VSegment	 MakeSegment	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSegment( iParent, iTagEnum );
	}
	public VSession	 MakeSession	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSession( iParent, iTagEnum );
	}
	public VSessionDesc	 MakeSessionDesc	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSessionDesc( iParent, iTagEnum );
	}
	public VSessionLink	 MakeSessionLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSessionLink( iParent, iTagEnum );
	}
	public VSingleEcuJob	 MakeSingleEcuJob	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSingleEcuJob( iParent, iTagEnum );
	}
	public VSizedefFilter	 MakeSizedefFilter	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSizedefFilter( iParent, iTagEnum );
	}
	public VSizedefPhysSegment	 MakeSizedefPhysSegment	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSizedefPhysSegment( iParent, iTagEnum );
	}
	public VSnref	 MakeSnref	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSnref( iParent, iTagEnum );
	}
	public VStandardLengthType	 MakeStandardLengthType	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VStandardLengthType( iParent, iTagEnum );
	}
	public VStaticField	 MakeStaticField	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VStaticField( iParent, iTagEnum );
	}
	/// <summary>
	/// Returns a fresh object; what it holds besides parent and tag depends only on the VStructure
	/// constructor.
	/// </summary>
	public VStructure	 MakeStructure	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VStructure( iParent, iTagEnum );
	}
	public VStructureLink	 MakeStructureLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VStructureLink( iParent, iTagEnum );
	}
	public VSwitchKey	 MakeSwitchKey	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSwitchKey( iParent, iTagEnum );
	}
	public VSwVariable	 MakeSwVariable	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSwVariable( iParent, iTagEnum );
	}
	public VSystem	 MakeSystem	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VSystem( iParent, iTagEnum );
	}
	/// <summary>
	/// The table makers down to MakeTableStruct each build one object per call. Rows, keys and
	/// entries are created separately, with their parent passed in each time.
	/// </summary>
	public VTable	 MakeTable	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VTable( iParent, iTagEnum );
	}
	public VTableEntry	 MakeTableEntry	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VTableEntry( iParent, iTagEnum );
	}
	public VTableKey	 MakeTableKey	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VTableKey( iParent, iTagEnum );
	}
	public VTableKeyLink	 MakeTableKeyLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VTableKeyLink( iParent, iTagEnum );
	}
	public VTableLink	 MakeTableLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VTableLink( iParent, iTagEnum );
	}
	public VTableRow	 MakeTableRow	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VTableRow( iParent, iTagEnum );
	}
	public VTableRowLink	 MakeTableRowLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VTableRowLink( iParent, iTagEnum );
	}
	public VTableStruct	 MakeTableStruct	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VTableStruct( iParent, iTagEnum );
	}
	public VTeamMember	 MakeTeamMember	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VTeamMember( iParent, iTagEnum );
	}
	public VTeamMemberLink	 MakeTeamMemberLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VTeamMemberLink( iParent, iTagEnum );
	}
	/// <summary>
	/// Forwards both arguments unchanged to the VText constructor.
	/// </summary>
	public VText	 MakeText	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VText( iParent, iTagEnum );
	}
	public VUnionValue	 MakeUnionValue	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VUnionValue( iParent, iTagEnum );
	}
	public VUnit	 MakeUnit	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VUnit( iParent, iTagEnum );
	}
	public VUnitGroup	 MakeUnitGroup	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VUnitGroup( iParent, iTagEnum );
	}
	public VUnitLink	 MakeUnitLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VUnitLink( iParent, iTagEnum );
	}
	public VUnitSpec	 MakeUnitSpec	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VUnitSpec( iParent, iTagEnum );
	}
	public VValidityFor	 MakeValidityFor	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VValidityFor( iParent, iTagEnum );
	}
	public VValue	 MakeValue	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VValue( iParent, iTagEnum );
	}
	public VVariableGroup	 MakeVariableGroup	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VVariableGroup( iParent, iTagEnum );
	}
	public VVariableGroupLink	 MakeVariableGroupLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VVariableGroupLink( iParent, iTagEnum );
	}
	/// <summary>
	/// The vehicle-connector makers are independent calls. A pin is linked to a connector only if
	/// the caller passes that connector as the pin's parent.
	/// </summary>
	public VVehicleConnector	 MakeVehicleConnector	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VVehicleConnector( iParent, iTagEnum );
	}
	public VVehicleConnectorPin	 MakeVehicleConnectorPin	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VVehicleConnectorPin( iParent, iTagEnum );
	}
	public VVehicleConnectorPinLink	 MakeVehicleConnectorPinLink	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VVehicleConnectorPinLink( iParent, iTagEnum );
	}
	public VVehicleInformation	 MakeVehicleInformation	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VVehicleInformation( iParent, iTagEnum );
	}
	public VVehicleInfoSpec	 MakeVehicleInfoSpec	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VVehicleInfoSpec( iParent, iTagEnum );
	}
	public VVehicleModel	 MakeVehicleModel	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VVehicleModel( iParent, iTagEnum );
	}
	public VVehicleType	 MakeVehicleType	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VVehicleType( iParent, iTagEnum );
	}
	/// <summary>
	/// Forwards the parent and tag unchanged to the VVt constructor and returns the result.
	/// </summary>
	public VVt	 MakeVt	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VVt( iParent, iTagEnum );
	}
	/// <summary>
	/// Last of the element makers. Everything from the next method on builds collection types
	/// instead, which take a parent but no tag.
	/// </summary>
	public VXdoc	 MakeXdoc	( VOdxElement iParent , VOdxTagEnum iTagEnum )
	{
		return new VXdoc( iParent, iTagEnum );
	}
	/// <summary>
	/// Starts the collection makers. Each one takes only the parent element and passes it to the
	/// collection's constructor, returning a new, separate collection per call. No tag is supplied,
	/// so the factory gives the collection no tag value of its own.
	/// </summary>
	public VAccessLevelCollection MakeAccessLevelCollection(VOdxElement iParent)
	{
	    // The factory neither fills the new collection nor hands it to the parent object. Any link
	    // between the two comes only from the constructor argument.
	    return new VAccessLevelCollection(iParent);
	}
	public VByteStreamCollection MakeByteStreamCollection(VOdxElement iParent)
	{
	    return new VByteStreamCollection(iParent);
	}
	public VCaseCollection MakeCaseCollection(VOdxElement iParent)
	{
	    return new VCaseCollection(iParent);
	}
	public VChecksumCollection MakeChecksumCollection(VOdxElement iParent)
	{
	    return new VChecksumCollection(iParent);
	}
	public VCommRelationCollection MakeCommRelationCollection(VOdxElement iParent)
	{
	    return new VCommRelationCollection(iParent);
	}
	public VCompanyDataCollection MakeCompanyDataCollection(VOdxElement iParent)
	{
	    return new VCompanyDataCollection(iParent);
	}
	public VCompanyDocInfoCollection MakeCompanyDocInfoCollection(VOdxElement iParent)
	{
	    return new VCompanyDocInfoCollection(iParent);
	}
	public VCompanyRevisionInfoCollection MakeCompanyRevisionInfoCollection(VOdxElement iParent)
	{
	    return new VCompanyRevisionInfoCollection(iParent);
	}
	public VComparamCollection MakeComparamCollection(VOdxElement iParent)
	{
	    return new VComparamCollection(iParent);
	}
	public VComparamRefCollection MakeComparamRefCollection(VOdxElement iParent)
	{
	    return new VComparamRefCollection(iParent);
	}
	public VComparamSpecCollection MakeComparamSpecCollection(VOdxElement iParent)
	{
	    return new VComparamSpecCollection(iParent);
	}
	public VCompuScaleCollection MakeCompuScaleCollection(VOdxElement iParent)
	{
	    return new VCompuScaleCollection(iParent);
	}
	public VDatablockCollection MakeDatablockCollection(VOdxElement iParent)
	{
	    return new VDatablockCollection(iParent);
	}
	public VDatablockLinkCollection MakeDatablockLinkCollection(VOdxElement iParent)
	{
	    return new VDatablockLinkCollection(iParent);
	}
	public VDataObjectPropCollection MakeDataObjectPropCollection(VOdxElement iParent)
	{
	    return new VDataObjectPropCollection(iParent);
	}
	/// <summary>
	/// Some collections here, such as this one, have no element maker in this class with a matching
	/// name. The factory builds them the same way, from the parent alone.
	/// </summary>
	public VDiagCommProxyCollection MakeDiagCommProxyCollection(VOdxElement iParent)
	{
	    return new VDiagCommProxyCollection(iParent);
	}
	public VDiagLayerCollection MakeDiagLayerCollection(VOdxElement iParent)
	{
	    return new VDiagLayerCollection(iParent);
	}
	public VDiagLayerContainerCollection MakeDiagLayerContainerCollection(VOdxElement iParent)
	{
	    return new VDiagLayerContainerCollection(iParent);
	}
	public VDiagLayerLinkCollection MakeDiagLayerLinkCollection(VOdxElement iParent)
	{
	    return new VDiagLayerLinkCollection(iParent);
	}
	public VDiagVariableProxyCollection MakeDiagVariableProxyCollection(VOdxElement iParent)
	{
	    return new VDiagVariableProxyCollection(iParent);
	}
	public VDocRevisionCollection MakeDocRevisionCollection(VOdxElement iParent)
	{
	    return new VDocRevisionCollection(iParent);
	}
	public VDopBaseCollection MakeDopBaseCollection(VOdxElement iParent)
	{
	    return new VDopBaseCollection(iParent);
	}
	/// <summary>
	/// The collections of plain values (this one, MakeIntCollection and MakeStringCollection) still
	/// require a VOdxElement parent, just like the element collections.
	/// </summary>
	public VDoubleCollection MakeDoubleCollection(VOdxElement iParent)
	{
	    return new VDoubleCollection(iParent);
	}
	public VDtcProxyCollection MakeDtcProxyCollection(VOdxElement iParent)
	{
	    return new VDtcProxyCollection(iParent);
	}
	public VDynIdDefModeInfoCollection MakeDynIdDefModeInfoCollection(VOdxElement iParent)
	{
	    return new VDynIdDefModeInfoCollection(iParent);
	}
	public VEcuGroupCollection MakeEcuGroupCollection(VOdxElement iParent)
	{
	    return new VEcuGroupCollection(iParent);
	}
	public VEcuMemCollection MakeEcuMemCollection(VOdxElement iParent)
	{
	    return new VEcuMemCollection(iParent);
	}
	public VEcuMemConnectorCollection MakeEcuMemConnectorCollection(VOdxElement iParent)
	{
	    return new VEcuMemConnectorCollection(iParent);
	}
	public VEcuProxyLinkCollection MakeEcuProxyLinkCollection(VOdxElement iParent)
	{
	    return new VEcuProxyLinkCollection(iParent);
	}
	public VEcuSharedDataLinkCollection MakeEcuSharedDataLinkCollection(VOdxElement iParent)
	{
	    return new VEcuSharedDataLinkCollection(iParent);
	}
	public VEcuVariantPatternCollection MakeEcuVariantPatternCollection(VOdxElement iParent)
	{
	    return new VEcuVariantPatternCollection(iParent);
	}
	public VEnvDataProxyCollection MakeEnvDataProxyCollection(VOdxElement iParent)
	{
	    return new VEnvDataProxyCollection(iParent);
	}
	public VExpectedIdentCollection MakeExpectedIdentCollection(VOdxElement iParent)
	{
	    return new VExpectedIdentCollection(iParent);
	}
	/// <summary>
	/// Returns a new collection each call; calling it twice for one parent gives two distinct
	/// collections.
	/// </summary>
	public VFilterCollection MakeFilterCollection(VOdxElement iParent)
	{
	    return new VFilterCollection(iParent);
	}
	public VFlashCollection MakeFlashCollection(VOdxElement iParent)
	{
	    return new VFlashCollection(iParent);
	}
	public VFlashClassCollection MakeFlashClassCollection(VOdxElement iParent)
	{
	    return new VFlashClassCollection(iParent);
	}
	public VFlashClassLinkCollection MakeFlashClassLinkCollection(VOdxElement iParent)
	{
	    return new VFlashClassLinkCollection(iParent);
	}
	public VFlashdataCollection MakeFlashdataCollection(VOdxElement iParent)
	{
	    return new VFlashdataCollection(iParent);
	}
	public VFunctClassCollection MakeFunctClassCollection(VOdxElement iParent)
	{
	    return new VFunctClassCollection(iParent);
	}
	public VFunctClassLinkCollection MakeFunctClassLinkCollection(VOdxElement iParent)
	{
	    return new VFunctClassLinkCollection(iParent);
	}
	public VGatewayLogicalLinkLinkCollection MakeGatewayLogicalLinkLinkCollection(VOdxElement iParent)
	{
	    return new VGatewayLogicalLinkLinkCollection(iParent);
	}
	public VHierarchyElementLinkCollection MakeHierarchyElementLinkCollection(VOdxElement iParent)
	{
	    return new VHierarchyElementLinkCollection(iParent);
	}
	public VIdentDescCollection MakeIdentDescCollection(VOdxElement iParent)
	{
	    return new VIdentDescCollection(iParent);
	}
	public VIdentValueCollection MakeIdentValueCollection(VOdxElement iParent)
	{
	    return new VIdentValueCollection(iParent);
	}
	public VInfoComponentCollection MakeInfoComponentCollection(VOdxElement iParent)
	{
	    return new VInfoComponentCollection(iParent);
	}
	public VInfoComponentLinkCollection MakeInfoComponentLinkCollection(VOdxElement iParent)
	{
	    return new VInfoComponentLinkCollection(iParent);
	}
	public VInputParamCollection MakeInputParamCollection(VOdxElement iParent)
	{
	    return new VInputParamCollection(iParent);
	}
	/// <summary>
	/// Like MakeDoubleCollection, this takes only a parent; the values the collection holds are
	/// added by the caller afterwards.
	/// </summary>
	public VIntCollection MakeIntCollection(VOdxElement iParent)
	{
	    return new VIntCollection(iParent);
	}
	public VLinkComparamRefCollection MakeLinkComparamRefCollection(VOdxElement iParent)
	{
	    return new VLinkComparamRefCollection(iParent);
	}
	public VLogicalLinkCollection MakeLogicalLinkCollection(VOdxElement iParent)
	{
	    return new VLogicalLinkCollection(iParent);
	}
	public VLogicalLinkLinkCollection MakeLogicalLinkLinkCollection(VOdxElement iParent)
	{
	    return new VLogicalLinkLinkCollection(iParent);
	}
	public VMatchingComponentCollection MakeMatchingComponentCollection(VOdxElement iParent)
	{
	    return new VMatchingComponentCollection(iParent);
	}
	public VMatchingParameterCollection MakeMatchingParameterCollection(VOdxElement iParent)
	{
	    return new VMatchingParameterCollection(iParent);
	}
	public VModificationCollection MakeModificationCollection(VOdxElement iParent)
	{
	    return new VModificationCollection(iParent);
	}
	public VMultipleEcuJobCollection MakeMultipleEcuJobCollection(VOdxElement iParent)
	{
	    return new VMultipleEcuJobCollection(iParent);
	}
	public VMultipleEcuJobSpecCollection MakeMultipleEcuJobSpecCollection(VOdxElement iParent)
	{
	    return new VMultipleEcuJobSpecCollection(iParent);
	}
	public VNegOutputParamCollection MakeNegOutputParamCollection(VOdxElement iParent)
	{
	    return new VNegOutputParamCollection(iParent);
	}
	public VNegResponseLinkCollection MakeNegResponseLinkCollection(VOdxElement iParent)
	{
	    return new VNegResponseLinkCollection(iParent);
	}
	public VNotInheritedDiagCommCollection MakeNotInheritedDiagCommCollection(VOdxElement iParent)
	{
	    return new VNotInheritedDiagCommCollection(iParent);
	}
	public VNotInheritedVariableCollection MakeNotInheritedVariableCollection(VOdxElement iParent)
	{
	    return new VNotInheritedVariableCollection(iParent);
	}
	public VOutputParamCollection MakeOutputParamCollection(VOdxElement iParent)
	{
	    return new VOutputParamCollection(iParent);
	}
	public VOwnIdentCollection MakeOwnIdentCollection(VOdxElement iParent)
	{
	    return new VOwnIdentCollection(iParent);
	}
	/// <summary>
	/// Forwards the parent unchanged; a null parent is not rejected here.
	/// </summary>
	public VParamCollection MakeParamCollection(VOdxElement iParent)
	{
	    return new VParamCollection(iParent);
	}
	public VParentRefCollection MakeParentRefCollection(VOdxElement iParent)
	{
	    return new VParentRefCollection(iParent);
	}
	public VPhysicalDimensionCollection MakePhysicalDimensionCollection(VOdxElement iParent)
	{
	    return new VPhysicalDimensionCollection(iParent);
	}
	public VPhysicalVehicleLinkCollection MakePhysicalVehicleLinkCollection(VOdxElement iParent)
	{
	    return new VPhysicalVehicleLinkCollection(iParent);
	}
	public VPhysSegmentCollection MakePhysSegmentCollection(VOdxElement iParent)
	{
	    return new VPhysSegmentCollection(iParent);
	}
	public VPosResponseLinkCollection MakePosResponseLinkCollection(VOdxElement iParent)
	{
	    return new VPosResponseLinkCollection(iParent);
	}
	public VProgCodeCollection MakeProgCodeCollection(VOdxElement iParent)
	{
	    return new VProgCodeCollection(iParent);
	}
	public VProjectIdentCollection MakeProjectIdentCollection(VOdxElement iParent)
	{
	    return new VProjectIdentCollection(iParent);
	}
	public VProjectInfoCollection MakeProjectInfoCollection(VOdxElement iParent)
	{
	    return new VProjectInfoCollection(iParent);
	}
	public VProtocolLinkCollection MakeProtocolLinkCollection(VOdxElement iParent)
	{
	    return new VProtocolLinkCollection(iParent);
	}
	public VRelatedDiagCommRefCollection MakeRelatedDiagCommRefCollection(VOdxElement iParent)
	{
	    return new VRelatedDiagCommRefCollection(iParent);
	}
	public VRelatedDocCollection MakeRelatedDocCollection(VOdxElement iParent)
	{
	    return new VRelatedDocCollection(iParent);
	}
	public VRequestCollection MakeRequestCollection(VOdxElement iParent)
	{
	    return new VRequestCollection(iParent);
	}
	public VResponseCollection MakeResponseCollection(VOdxElement iParent)
	{
	    return new VResponseCollection(iParent);
	}
	/// <summary>
	/// As with the other collection makers, the parent is passed unchanged and nothing is cached.
	/// </summary>
	public VRowWrapperCollection MakeRowWrapperCollection(VOdxElement iParent)
	{
	    return new VRowWrapperCollection(iParent);
	}
	public VScaleConstrCollection MakeScaleConstrCollection(VOdxElement iParent)
	{
	    return new VScaleConstrCollection(iParent);
	}
	public VSdgCollection MakeSdgCollection(VOdxElement iParent)
	{
	    return new VSdgCollection(iParent);
	}
	public VSdgSdChoiceCollection MakeSdgSdChoiceCollection(VOdxElement iParent)
	{
	    return new VSdgSdChoiceCollection(iParent);
	}
	public VSecurityCollection MakeSecurityCollection(VOdxElement iParent)
	{
	    return new VSecurityCollection(iParent);
	}
	public VSegmentCollection MakeSegmentCollection(VOdxElement iParent)
	{
	    return new VSegmentCollection(iParent);
	}
	public VSessionCollection MakeSessionCollection(VOdxElement iParent)
	{
	    return new VSessionCollection(iParent);
	}
	public VSessionDescCollection MakeSessionDescCollection(VOdxElement iParent)
	{
	    return new VSessionDescCollection(iParent);
	}
	/// <summary>
	/// Builds a string collection under the given parent, with the same single-parameter shape as
	/// the other collection makers.
	/// </summary>
	public VStringCollection MakeStringCollection(VOdxElement iParent)
	{
	    return new VStringCollection(iParent);
	}
	public VSwVariableCollection MakeSwVariableCollection(VOdxElement iParent)
	{
	    return new VSwVariableCollection(iParent);
	}
	public VTableCollection MakeTableCollection(VOdxElement iParent)
	{
	    return new VTableCollection(iParent);
	}
	public VTableLinkCollection MakeTableLinkCollection(VOdxElement iParent)
	{
	    return new VTableLinkCollection(iParent);
	}
	public VTeamMemberCollection MakeTeamMemberCollection(VOdxElement iParent)
	{
	    return new VTeamMemberCollection(iParent);
	}
	public VUnitCollection MakeUnitCollection(VOdxElement iParent)
	{
	    return new VUnitCollection(iParent);
	}
	public VUnitGroupCollection MakeUnitGroupCollection(VOdxElement iParent)
	{
	    return new VUnitGroupCollection(iParent);
	}
	public VUnitLinkCollection MakeUnitLinkCollection(VOdxElement iParent)
	{
	    return new VUnitLinkCollection(iParent);
	}
	public VVariableGroupCollection MakeVariableGroupCollection(VOdxElement iParent)
	{
	    return new VVariableGroupCollection(iParent);
	}
	public VVehicleConnectorCollection MakeVehicleConnectorCollection(VOdxElement iParent)
	{
	    return new VVehicleConnectorCollection(iParent);
	}
	public VVehicleConnectorPinCollection MakeVehicleConnectorPinCollection(VOdxElement iParent)
	{
	    return new VVehicleConnectorPinCollection(iParent);
	}
	public VVehicleConnectorPinLinkCollection MakeVehicleConnectorPinLinkCollection(VOdxElement iParent)
	{
	    return new VVehicleConnectorPinLinkCollection(iParent);
	}
	public VVehicleInformationCollection MakeVehicleInformationCollection(VOdxElement iParent)
	{
	    return new VVehicleInformationCollection(iParent);
	}
	/// <summary>
	/// Last of the collection makers.
	/// </summary>
	public VVehicleInfoSpecCollection MakeVehicleInfoSpecCollection(VOdxElement iParent)
	{
	    return new VVehicleInfoSpecCollection(iParent);
	}

    /// <summary>
    /// The only maker that takes no arguments. The new object gets neither parent nor tag from the
    /// factory, so any placement must be set by the caller after it is returned.
    /// </summary>
    public VProcessingInstruction MakeProcessingInstruction()
    {
        // A new object on every call; the factory keeps no reference to it and does not record it
        // in the unhandled-element list.
        return new VProcessingInstruction();
    }
    }
}
