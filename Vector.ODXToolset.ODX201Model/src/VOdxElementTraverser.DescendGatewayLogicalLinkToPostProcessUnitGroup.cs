/*
 * Walks an ODX data model one element at a time. Each protected virtual Descend method takes one
 * element and passes its parts, in a fixed order, to the Visit method that fits each part. An
 * optional single part is first tested with its Has method and skipped when absent. A collection
 * is handed on without any check, and the collection Descend methods loop over its entries, so an
 * empty collection gives no entry visits. Entries and link targets typed by an interface or base
 * class are cast to VOdxElement and sent through Accept, so the element's own concrete type picks
 * the visit that follows, as in the visitor pattern this class follows.
 */
using System.Collections.Generic;
namespace Vector.ODXToolset.ODX201Model
{
	public partial class VOdxElementTraverser : VOdxElementVisitor
	{
		#region GatewayLogicalLink
		/// <summary>
		/// The long name and description come first, then the gateway link collection, then up to
		/// four optional references, then the ECU proxy and link comparam reference collections. A
		/// visitor that records what it sees gets the parts in exactly this order, so reordering
		/// these calls changes that output.
		/// </summary>
		protected virtual void DescendGatewayLogicalLink (VGatewayLogicalLink item)
		{
			// Every optional part is guarded by its Has check before its getter is called, so a
			// missing long name produces no VisitText call at all rather than a visit with an
			// empty value.
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			// No Has check here: the collection is always handed on, even when it holds no links.
			// The same holds for every collection call in this class.
			VisitGatewayLogicalLinkLinkCollection(item.GatewayLogicalLinkLinkCollection());
			// The four references are independent of each other. Any subset may be present, and a
			// missing one is skipped without affecting the checks that follow it.
			if (item.HasPhysicalVehicleLinkRef())
			{
				VisitPhysicalVehicleLinkLink(item.GetPhysicalVehicleLinkRef());
			}
			if (item.HasProtocolRef())
			{
				VisitProtocolLink(item.GetProtocolRef());
			}
			if (item.HasFunctionalGroupRef())
			{
				VisitFunctionalGroupLink(item.GetFunctionalGroupRef());
			}
			if (item.HasBaseVariantRef())
			{
				VisitBaseVariantLink(item.GetBaseVariantRef());
			}
			VisitEcuProxyLinkCollection(item.EcuProxyLinkCollection());
			VisitLinkComparamRefCollection(item.LinkComparamRefCollection());
		}
		#endregion
		#region CompuPhysToInternal
		/// <summary>
		/// Only the optional program code is walked. A conversion without program code produces no
		/// visits.
		/// </summary>
		protected virtual void DescendCompuPhysToInternal (VCompuPhysToInternal item)
		{
			if (item.HasProgCode())
			{
				VisitProgCode(item.GetProgCode());
			}
		}
		#endregion
		#region AddrdefPhysSegment
		/// <summary>
		/// The fill byte, start address and end address all go to the same VisitByteStream method.
		/// An override of that method can tell them apart only by the order they arrive in. Because
		/// each part is optional, that order can shift: with no fill byte, the start address is the
		/// first byte stream to arrive.
		/// </summary>
		protected virtual void DescendAddrdefPhysSegment (VAddrdefPhysSegment item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasFillbyte())
			{
				VisitByteStream(item.GetFillbyte());
			}
			if (item.HasStartAddress())
			{
				VisitByteStream(item.GetStartAddress());
			}
			if (item.HasEndAddress())
			{
				VisitByteStream(item.GetEndAddress());
			}
		}
		#endregion
		#region PhysicalVehicleLink
		/// <summary>
		/// Visits the texts, then the connector pin links, then the link comparam references.
		/// Unlike the gateway link, no single reference is followed here.
		/// </summary>
		protected virtual void DescendPhysicalVehicleLink (VPhysicalVehicleLink item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			VisitVehicleConnectorPinLinkCollection(item.VehicleConnectorPinLinkCollection());
			VisitLinkComparamRefCollection(item.LinkComparamRefCollection());
		}
		#endregion
		#region VehicleConnectorPinLinkCollection
		/// <summary>
		/// Uses the enumerator directly. Current is read only after MoveNext returns true, and the
		/// loop ends on the first false. An empty collection therefore makes zero
		/// VisitVehicleConnectorPinLink calls, and the entries are visited in enumeration order.
		/// The other typed collections below follow this same pattern.
		/// </summary>
		protected virtual void DescendVehicleConnectorPinLinkCollection (VVehicleConnectorPinLinkCollection item)
		{
			IEnumerator<VVehicleConnectorPinLink> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VVehicleConnectorPinLink current = collectionEnum.Current;
				VisitVehicleConnectorPinLink(current);
			}
		}
		#endregion
		#region EcuMemConnector
		/// <summary>
		/// After the texts and admin data, walks the flash class, session description and ident
		/// description collections. It then follows the optional ECU memory reference and ends with
		/// the hierarchy element links, so the reference is visited between the collections and not
		/// with the texts.
		/// </summary>
		protected virtual void DescendEcuMemConnector (VEcuMemConnector item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasAdminData())
			{
				VisitAdminData(item.GetAdminData());
			}
			VisitFlashClassCollection(item.FlashClassCollection());
			VisitSessionDescCollection(item.SessionDescCollection());
			VisitIdentDescCollection(item.IdentDescCollection());
			if (item.HasEcuMemRef())
			{
				VisitEcuMemLink(item.GetEcuMemRef());
			}
			VisitHierarchyElementLinkCollection(item.HierarchyElementLinkCollection());
		}
		#endregion
		#region FlashClassCollection
		/// <summary>
		/// One VisitFlashClass call per entry, in enumeration order.
		/// </summary>
		protected virtual void DescendFlashClassCollection (VFlashClassCollection item)
		{
			IEnumerator<VFlashClass> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VFlashClass current = collectionEnum.Current;
				VisitFlashClass(current);
			}
		}
		#endregion
		#region SessionDesc
		/// <summary>
		/// The session reference and the diag comm reference are each followed through their link
		/// visit when present. After them come the flash class links and then the SDGs.
		/// </summary>
		protected virtual void DescendSessionDesc (VSessionDesc item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasSessionSnref())
			{
				VisitSessionLink(item.GetSessionSnref());
			}
			if (item.HasDiagCommSnref())
			{
				VisitDiagCommLink(item.GetDiagCommSnref());
			}
			VisitFlashClassLinkCollection(item.FlashClassLinkCollection());
			VisitSdgCollection(item.SdgCollection());
		}
		#endregion
		#region SessionDescCollection
		protected virtual void DescendSessionDescCollection (VSessionDescCollection item)
		{
			IEnumerator<VSessionDesc> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VSessionDesc current = collectionEnum.Current;
				VisitSessionDesc(current);
			}
		}
		#endregion
		#region IdentDesc
		/// <summary>
		/// Has no texts of its own. Only the three optional references are visited, in this order:
		/// diag comm, IdentIf, OutParamIf.
		/// </summary>
		protected virtual void DescendIdentDesc (VIdentDesc item)
		{
			if (item.HasDiagCommSnref())
			{
				VisitDiagCommLink(item.GetDiagCommSnref());
			}
			if (item.HasIdentIfSnref())
			{
				VisitIdentIfLink(item.GetIdentIfSnref());
			}
			if (item.HasOutParamIfSnref())
			{
				VisitOutParamIfLink(item.GetOutParamIfSnref());
			}
		}
		#endregion
		#region IdentDescCollection
		protected virtual void DescendIdentDescCollection (VIdentDescCollection item)
		{
			IEnumerator<VIdentDesc> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VIdentDesc current = collectionEnum.Current;
				VisitIdentDesc(current);
			}
		}
		#endregion
		#region HierarchyElementLinkCollection
		/// <summary>
		/// Each hierarchy element link is passed to VisitHierarchyElementLink. The target it points
		/// to is not followed here.
		/// </summary>
		protected virtual void DescendHierarchyElementLinkCollection (VHierarchyElementLinkCollection item)
		{
			IEnumerator<VHierarchyElementLink> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VHierarchyElementLink current = collectionEnum.Current;
				VisitHierarchyElementLink(current);
			}
		}
		#endregion
		#region SdgSdChoiceCollection
		/// <summary>
		/// The entries are typed only by the interface ISdgSdChoice, so no single Visit method fits
		/// them all. Each entry is dispatched through Accept instead.
		/// </summary>
		protected virtual void DescendSdgSdChoiceCollection (VSdgSdChoiceCollection item)
		{
			IEnumerator<ISdgSdChoice> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				// The cast requires every entry to derive from VOdxElement. An entry that does not
				// would raise InvalidCastException and end the walk at that point.
				VOdxElement current = (VOdxElement)collectionEnum.Current;
				current.Accept(this);
			}
		}
		#endregion
		#region CompanyDocInfoCollection
		/// <summary>
		/// Visits each company document info in enumeration order. An empty collection makes no
		/// calls.
		/// </summary>
		protected virtual void DescendCompanyDocInfoCollection (VCompanyDocInfoCollection item)
		{
			IEnumerator<VCompanyDocInfo> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VCompanyDocInfo current = collectionEnum.Current;
				VisitCompanyDocInfo(current);
			}
		}
		#endregion
		#region DocRevisionCollection
		protected virtual void DescendDocRevisionCollection (VDocRevisionCollection item)
		{
			IEnumerator<VDocRevision> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VDocRevision current = collectionEnum.Current;
				VisitDocRevision(current);
			}
		}
		#endregion
		#region CompuConst
		/// <summary>
		/// Only the optional Vt part is walked. A constant without it produces no visits.
		/// </summary>
		protected virtual void DescendCompuConst (VCompuConst item)
		{
			if (item.HasVt())
			{
				VisitVt(item.GetVt());
			}
		}
		#endregion
		#region SizedefPhysSegment
		/// <summary>
		/// Same shape as the address-defined segment but with no end address. The fill byte and
		/// then the start address both go to VisitByteStream. When the fill byte is absent, the
		/// start address is the only byte stream visited.
		/// </summary>
		protected virtual void DescendSizedefPhysSegment (VSizedefPhysSegment item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasFillbyte())
			{
				VisitByteStream(item.GetFillbyte());
			}
			if (item.HasStartAddress())
			{
				VisitByteStream(item.GetStartAddress());
			}
		}
		#endregion
		#region FunctionalGroupRef
		/// <summary>
		/// Walks only the not-inherited diag comm and variable collections, in that order. The same
		/// pair of calls appears in DescendBaseVariantRef and DescendEcuSharedDataRef.
		/// </summary>
		protected virtual void DescendFunctionalGroupRef (VFunctionalGroupRef item)
		{
			VisitNotInheritedDiagCommCollection(item.NotInheritedDiagCommCollection());
			VisitNotInheritedVariableCollection(item.NotInheritedVariableCollection());
		}
		#endregion
		#region NotInheritedDiagComm
		/// <summary>
		/// Follows the optional diag comm reference and nothing else.
		/// </summary>
		protected virtual void DescendNotInheritedDiagComm (VNotInheritedDiagComm item)
		{
			if (item.HasDiagCommSnref())
			{
				VisitDiagCommLink(item.GetDiagCommSnref());
			}
		}
		#endregion
		#region NotInheritedDiagCommCollection
		protected virtual void DescendNotInheritedDiagCommCollection (VNotInheritedDiagCommCollection item)
		{
			IEnumerator<VNotInheritedDiagComm> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VNotInheritedDiagComm current = collectionEnum.Current;
				VisitNotInheritedDiagComm(current);
			}
		}
		#endregion
		#region NotInheritedVariable
		/// <summary>
		/// Follows the optional diag variable reference and nothing else.
		/// </summary>
		protected virtual void DescendNotInheritedVariable (VNotInheritedVariable item)
		{
			if (item.HasDiagVariableSnref())
			{
				VisitDiagVariableLink(item.GetDiagVariableSnref());
			}
		}
		#endregion
		#region NotInheritedVariableCollection
		protected virtual void DescendNotInheritedVariableCollection (VNotInheritedVariableCollection item)
		{
			IEnumerator<VNotInheritedVariable> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VNotInheritedVariable current = collectionEnum.Current;
				VisitNotInheritedVariable(current);
			}
		}
		#endregion
		#region MinMaxLengthType
		/// <summary>
		/// Empty. Reaching this element ends the descent on this branch unless a subclass overrides
		/// the method to add children.
		/// </summary>
		protected virtual void DescendMinMaxLengthType (VMinMaxLengthType item)
		{
		}
		#endregion
		#region System
		/// <summary>
		/// The optional data object prop link is followed after the texts.
		/// </summary>
		protected virtual void DescendSystem (VSystem item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasDataObjectPropLink())
			{
				VisitDataObjectPropLink(item.GetDataObjectPropLink());
			}
		}
		#endregion
		#region SecurityMethod
		/// <summary>
		/// Empty. Visiting a security method ends the descent on this branch.
		/// </summary>
		protected virtual void DescendSecurityMethod (VSecurityMethod item)
		{
		}
		#endregion
		#region BasicStructureLink
		/// <summary>
		/// A link is walked by following it. When the link has a target, GetLink's result is cast
		/// to VOdxElement and accepted, so the walk continues into the referenced element itself,
		/// picked by its own type. A link with no target visits nothing further.
		/// </summary>
		protected virtual void DescendBasicStructureLink (VBasicStructureLink item)
		{
			if (item.HasLink())
			{
				((VOdxElement)item.GetLink()).Accept(this);
			}
		}
		#endregion
		#region NegResponse
		/// <summary>
		/// Texts, then admin data, then the parameter collection. Requests and global negative
		/// responses are walked the same way.
		/// </summary>
		protected virtual void DescendNegResponse (VNegResponse item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasAdminData())
			{
				VisitAdminData(item.GetAdminData());
			}
			VisitParamCollection(item.ParamCollection());
		}
		#endregion
		#region ProjectInfo
		/// <summary>
		/// The optional company data reference is followed before the project ident collection.
		/// </summary>
		protected virtual void DescendProjectInfo (VProjectInfo item)
		{
			if (item.HasCompanyDataRef())
			{
				VisitCompanyDataLink(item.GetCompanyDataRef());
			}
			VisitProjectIdentCollection(item.ProjectIdentCollection());
		}
		#endregion
		#region ProjectIdentCollection
		protected virtual void DescendProjectIdentCollection (VProjectIdentCollection item)
		{
			IEnumerator<VProjectIdent> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VProjectIdent current = collectionEnum.Current;
				VisitProjectIdent(current);
			}
		}
		#endregion
		#region Segment
		/// <summary>
		/// The source start and end addresses both go to VisitByteStream, start first. If only the
		/// end address is present, it is the single byte stream visited, so position alone does not
		/// identify it.
		/// </summary>
		protected virtual void DescendSegment (VSegment item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasSourceStartAddress())
			{
				VisitByteStream(item.GetSourceStartAddress());
			}
			if (item.HasSourceEndAddress())
			{
				VisitByteStream(item.GetSourceEndAddress());
			}
		}
		#endregion
		#region IdentIfLink
		/// <summary>
		/// Follows the IdentIf link to its target through Accept when a target is present.
		/// </summary>
		protected virtual void DescendIdentIfLink (VIdentIfLink item)
		{
			if (item.HasLink())
			{
				((VOdxElement)item.GetLink()).Accept(this);
			}
		}
		#endregion
		#region CompanyData
		/// <summary>
		/// Walks the texts, then the team member collection, then the optional company specific
		/// info.
		/// </summary>
		protected virtual void DescendCompanyData (VCompanyData item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			VisitTeamMemberCollection(item.TeamMemberCollection());
			if (item.HasCompanySpecificInfo())
			{
				VisitCompanySpecificInfo(item.GetCompanySpecificInfo());
			}
		}
		#endregion
		#region MultipleEcuJobLink
		/// <summary>
		/// Follows the link target through Accept when one is present. A link without a target ends
		/// here.
		/// </summary>
		protected virtual void DescendMultipleEcuJobLink (VMultipleEcuJobLink item)
		{
			if (item.HasLink())
			{
				((VOdxElement)item.GetLink()).Accept(this);
			}
		}
		#endregion
		#region PosOffset
		/// <summary>
		/// Only the positive offset byte stream is visited, and only when present.
		/// </summary>
		protected virtual void DescendPosOffset (VPosOffset item)
		{
			if (item.HasPositiveOffset())
			{
				VisitByteStream(item.GetPositiveOffset());
			}
		}
		#endregion
		#region TeamMemberCollection
		protected virtual void DescendTeamMemberCollection (VTeamMemberCollection item)
		{
			IEnumerator<VTeamMember> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VTeamMember current = collectionEnum.Current;
				VisitTeamMember(current);
			}
		}
		#endregion
		#region Dtc
		/// <summary>
		/// The DTC's text is read through GetText rather than LongName, and is passed to the same
		/// VisitText used for long names elsewhere. The SDG collection follows.
		/// </summary>
		protected virtual void DescendDtc (VDtc item)
		{
			if (item.HasText())
			{
				VisitText(item.GetText());
			}
			VisitSdgCollection(item.SdgCollection());
		}
		#endregion
		#region PosResponseLink
		/// <summary>
		/// Follows the positive response link into its target when one is set.
		/// </summary>
		protected virtual void DescendPosResponseLink (VPosResponseLink item)
		{
			if (item.HasLink())
			{
				((VOdxElement)item.GetLink()).Accept(this);
			}
		}
		#endregion
		#region RequestLink
		/// <summary>
		/// Follows the request link into its target when one is set.
		/// </summary>
		protected virtual void DescendRequestLink (VRequestLink item)
		{
			if (item.HasLink())
			{
				((VOdxElement)item.GetLink()).Accept(this);
			}
		}
		#endregion
		#region Request
		/// <summary>
		/// Same walk as for negative responses: texts, admin data, then the parameters.
		/// </summary>
		protected virtual void DescendRequest (VRequest item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasAdminData())
			{
				VisitAdminData(item.GetAdminData());
			}
			VisitParamCollection(item.ParamCollection());
		}
		#endregion
		#region MatchingParameter
		/// <summary>
		/// Visits the optional diag comm reference, then the optional OutParamIf reference.
		/// </summary>
		protected virtual void DescendMatchingParameter (VMatchingParameter item)
		{
			if (item.HasDiagCommSnref())
			{
				VisitDiagCommLink(item.GetDiagCommSnref());
			}
			if (item.HasOutParamIfSnref())
			{
				VisitOutParamIfLink(item.GetOutParamIfSnref());
			}
		}
		#endregion
		#region MatchingParameterCollection
		protected virtual void DescendMatchingParameterCollection (VMatchingParameterCollection item)
		{
			IEnumerator<VMatchingParameter> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VMatchingParameter current = collectionEnum.Current;
				VisitMatchingParameter(current);
			}
		}
		#endregion
		#region RelatedDiagCommRef
		/// <summary>
		/// Empty. A related diag comm reference has no children walked here.
		/// </summary>
		protected virtual void DescendRelatedDiagCommRef (VRelatedDiagCommRef item)
		{
		}
		#endregion
		#region ResponseCollection
		/// <summary>
		/// VResponse entries go through Accept rather than one fixed Visit call, so each entry's
		/// concrete response type selects its visit. The cast assumes every entry derives from
		/// VOdxElement.
		/// </summary>
		protected virtual void DescendResponseCollection (VResponseCollection item)
		{
			IEnumerator<VResponse> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VOdxElement current = (VOdxElement)collectionEnum.Current;
				current.Accept(this);
			}
		}
		#endregion
		#region CompanyDataCollection
		protected virtual void DescendCompanyDataCollection (VCompanyDataCollection item)
		{
			IEnumerator<VCompanyData> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VCompanyData current = collectionEnum.Current;
				VisitCompanyData(current);
			}
		}
		#endregion
		#region DiagCommProxyCollection
		/// <summary>
		/// The entries are typed only by the interface IDiagCommProxy, so each is cast and
		/// dispatched through Accept according to its concrete type.
		/// </summary>
		protected virtual void DescendDiagCommProxyCollection (VDiagCommProxyCollection item)
		{
			IEnumerator<IDiagCommProxy> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VOdxElement current = (VOdxElement)collectionEnum.Current;
				current.Accept(this);
			}
		}
		#endregion
		#region RequestCollection
		/// <summary>
		/// Each request is passed to VisitRequest in enumeration order.
		/// </summary>
		protected virtual void DescendRequestCollection (VRequestCollection item)
		{
			IEnumerator<VRequest> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VRequest current = collectionEnum.Current;
				VisitRequest(current);
			}
		}
		#endregion
		#region DtcDop
		/// <summary>
		/// The diag coded type is dispatched through its own Accept with no cast, because its
		/// declared type already offers Accept; its concrete subtype decides the visit. The
		/// physical type and compu method use fixed Visit calls. The DTC proxy collection is always
		/// walked last.
		/// </summary>
		protected virtual void DescendDtcDop (VDtcDop item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasAdminData())
			{
				VisitAdminData(item.GetAdminData());
			}
			if (item.HasDiagCodedType())
			{
				item.GetDiagCodedType().Accept(this);
			}
			if (item.HasPhysicalType())
			{
				VisitPhysicalType(item.GetPhysicalType());
			}
			if (item.HasCompuMethod())
			{
				VisitCompuMethod(item.GetCompuMethod());
			}
			VisitDtcProxyCollection(item.DtcProxyCollection());
		}
		#endregion
		#region DtcProxyCollection
		/// <summary>
		/// The entries are typed by the interface IDtcProxy and are dispatched through Accept after
		/// a cast to VOdxElement.
		/// </summary>
		protected virtual void DescendDtcProxyCollection (VDtcProxyCollection item)
		{
			IEnumerator<IDtcProxy> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VOdxElement current = (VOdxElement)collectionEnum.Current;
				current.Accept(this);
			}
		}
		#endregion
		#region UnionValue
		/// <summary>
		/// Empty. A union value ends the descent on this branch.
		/// </summary>
		protected virtual void DescendUnionValue (VUnionValue item)
		{
		}
		#endregion
		#region FwSignature
		/// <summary>
		/// Empty. A firmware signature element has nothing walked here.
		/// </summary>
		protected virtual void DescendFwSignature (VFwSignature item)
		{
		}
		#endregion
		#region CodedConst
		/// <summary>
		/// Texts first, then the optional diag coded type, dispatched through its own Accept so its
		/// concrete subtype picks the visit.
		/// </summary>
		protected virtual void DescendCodedConst (VCodedConst item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasDiagCodedType())
			{
				item.GetDiagCodedType().Accept(this);
			}
		}
		#endregion
		#region PhysConst
		/// <summary>
		/// Texts, then the optional data object prop link, in the same order as DescendSystem.
		/// </summary>
		protected virtual void DescendPhysConst (VPhysConst item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasDataObjectPropLink())
			{
				VisitDataObjectPropLink(item.GetDataObjectPropLink());
			}
		}
		#endregion
		#region AddrdefFilter
		/// <summary>
		/// Filter start and then filter end, both through VisitByteStream. Either one can be
		/// missing, so an override cannot rely on position alone to tell them apart.
		/// </summary>
		protected virtual void DescendAddrdefFilter (VAddrdefFilter item)
		{
			if (item.HasFilterStart())
			{
				VisitByteStream(item.GetFilterStart());
			}
			if (item.HasFilterEnd())
			{
				VisitByteStream(item.GetFilterEnd());
			}
		}
		#endregion
		#region SessionLink
		/// <summary>
		/// Follows the session link into its target when one is set.
		/// </summary>
		protected virtual void DescendSessionLink (VSessionLink item)
		{
			if (item.HasLink())
			{
				((VOdxElement)item.GetLink()).Accept(this);
			}
		}
		#endregion
		#region LengthDescriptor
		/// <summary>
		/// Empty. A length descriptor has no children walked here.
		/// </summary>
		protected virtual void DescendLengthDescriptor (VLengthDescriptor item)
		{
		}
		#endregion
		#region ProjectInfoCollection
		protected virtual void DescendProjectInfoCollection (VProjectInfoCollection item)
		{
			IEnumerator<VProjectInfo> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VProjectInfo current = collectionEnum.Current;
				VisitProjectInfo(current);
			}
		}
		#endregion
		#region Mem
		/// <summary>
		/// Walks the sessions, then the data blocks, then the flash data. This element has no texts
		/// or single optional parts to visit.
		/// </summary>
		protected virtual void DescendMem (VMem item)
		{
			VisitSessionCollection(item.SessionCollection());
			VisitDatablockCollection(item.DatablockCollection());
			VisitFlashdataCollection(item.FlashdataCollection());
		}
		#endregion
		#region CompuScale
		/// <summary>
		/// The text comes from GetShortLabel and the description from GetDesc, not from LongName
		/// and Desc as in most other methods. The lower limit is visited before the upper limit,
		/// and both go through VisitLimit, so an override there can tell them apart only by this
		/// order, and only when both are present.
		/// </summary>
		protected virtual void DescendCompuScale (VCompuScale item)
		{
			if (item.HasShortLabel())
			{
				VisitText(item.GetShortLabel());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.GetDesc());
			}
			if (item.HasLowerLimit())
			{
				VisitLimit(item.GetLowerLimit());
			}
			if (item.HasUpperLimit())
			{
				VisitLimit(item.GetUpperLimit());
			}
			if (item.HasCompuInverseValue())
			{
				VisitCompuInverseValue(item.GetCompuInverseValue());
			}
			// This part is a choice between alternative element types, so it is dispatched through
			// Accept and the kind actually stored picks its own visit.
			if (item.HasCompuConstCompuRationalCoeffsChoice())
			{
				((VOdxElement)item.GetCompuConstCompuRationalCoeffsChoice()).Accept(this);
			}
		}
		#endregion
		#region CompuInverseValue
		/// <summary>
		/// Empty. The inverse value has no children walked here.
		/// </summary>
		protected virtual void DescendCompuInverseValue (VCompuInverseValue item)
		{
		}
		#endregion
		#region BaseVariantRef
		/// <summary>
		/// The same two not-inherited collections as for functional group references, in the same
		/// order.
		/// </summary>
		protected virtual void DescendBaseVariantRef (VBaseVariantRef item)
		{
			VisitNotInheritedDiagCommCollection(item.NotInheritedDiagCommCollection());
			VisitNotInheritedVariableCollection(item.NotInheritedVariableCollection());
		}
		#endregion
		#region InfoComponentLinkCollection
		protected virtual void DescendInfoComponentLinkCollection (VInfoComponentLinkCollection item)
		{
			IEnumerator<VInfoComponentLink> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VInfoComponentLink current = collectionEnum.Current;
				VisitInfoComponentLink(current);
			}
		}
		#endregion
		#region VehicleConnectorCollection
		protected virtual void DescendVehicleConnectorCollection (VVehicleConnectorCollection item)
		{
			IEnumerator<VVehicleConnector> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VVehicleConnector current = collectionEnum.Current;
				VisitVehicleConnector(current);
			}
		}
		#endregion
		#region LogicalLinkCollection
		/// <summary>
		/// VLogicalLink entries are dispatched through Accept, so the concrete logical link type of
		/// each entry selects the visit that handles it.
		/// </summary>
		protected virtual void DescendLogicalLinkCollection (VLogicalLinkCollection item)
		{
			IEnumerator<VLogicalLink> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VOdxElement current = (VOdxElement)collectionEnum.Current;
				current.Accept(this);
			}
		}
		#endregion
		#region EcuGroupCollection
		protected virtual void DescendEcuGroupCollection (VEcuGroupCollection item)
		{
			IEnumerator<VEcuGroup> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VEcuGroup current = collectionEnum.Current;
				VisitEcuGroup(current);
			}
		}
		#endregion
		#region PhysicalVehicleLinkCollection
		protected virtual void DescendPhysicalVehicleLinkCollection (VPhysicalVehicleLinkCollection item)
		{
			IEnumerator<VPhysicalVehicleLink> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VPhysicalVehicleLink current = collectionEnum.Current;
				VisitPhysicalVehicleLink(current);
			}
		}
		#endregion
		#region Datablock
		/// <summary>
		/// Walks the texts, the optional flash data reference, the filters and the segments. Next
		/// comes the target address offset, through its own Accept so its concrete type picks the
		/// visit. The own idents, securities and SDGs follow in that order.
		/// </summary>
		protected virtual void DescendDatablock (VDatablock item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasFlashdataRef())
			{
				VisitFlashdataLink(item.GetFlashdataRef());
			}
			VisitFilterCollection(item.FilterCollection());
			VisitSegmentCollection(item.SegmentCollection());
			if (item.HasTargetAddrOffset())
			{
				// Dispatched through Accept rather than a fixed Visit call, because the offset's
				// concrete type decides how it is visited.
				item.GetTargetAddrOffset().Accept(this);
			}
			VisitOwnIdentCollection(item.OwnIdentCollection());
			VisitSecurityCollection(item.SecurityCollection());
			VisitSdgCollection(item.SdgCollection());
		}
		#endregion
		#region FlashdataLink
		/// <summary>
		/// Follows the flash data link into its target when one is set.
		/// </summary>
		protected virtual void DescendFlashdataLink (VFlashdataLink item)
		{
			if (item.HasLink())
			{
				((VOdxElement)item.GetLink()).Accept(this);
			}
		}
		#endregion
		#region FilterCollection
		/// <summary>
		/// Filters are dispatched through Accept because an entry's concrete filter type decides
		/// its visit.
		/// </summary>
		protected virtual void DescendFilterCollection (VFilterCollection item)
		{
			IEnumerator<VFilter> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VOdxElement current = (VOdxElement)collectionEnum.Current;
				current.Accept(this);
			}
		}
		#endregion
		#region SegmentCollection
		protected virtual void DescendSegmentCollection (VSegmentCollection item)
		{
			IEnumerator<VSegment> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VSegment current = collectionEnum.Current;
				VisitSegment(current);
			}
		}
		#endregion
		#region OwnIdent
		/// <summary>
		/// Texts, then the optional ident value.
		/// </summary>
		protected virtual void DescendOwnIdent (VOwnIdent item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasIdentValue())
			{
				VisitIdentValue(item.GetIdentValue());
			}
		}
		#endregion
		#region OwnIdentCollection
		protected virtual void DescendOwnIdentCollection (VOwnIdentCollection item)
		{
			IEnumerator<VOwnIdent> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VOwnIdent current = collectionEnum.Current;
				VisitOwnIdent(current);
			}
		}
		#endregion
		#region IdentValueCollection
		protected virtual void DescendIdentValueCollection (VIdentValueCollection item)
		{
			IEnumerator<VIdentValue> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VIdentValue current = collectionEnum.Current;
				VisitIdentValue(current);
			}
		}
		#endregion
		#region EcuSharedDataRef
		/// <summary>
		/// The same two not-inherited collections as for base variant and functional group
		/// references.
		/// </summary>
		protected virtual void DescendEcuSharedDataRef (VEcuSharedDataRef item)
		{
			VisitNotInheritedDiagCommCollection(item.NotInheritedDiagCommCollection());
			VisitNotInheritedVariableCollection(item.NotInheritedVariableCollection());
		}
		#endregion
		#region VehicleModel
		/// <summary>
		/// Texts, then the matching component collection. Oem elements are walked the same way.
		/// </summary>
		protected virtual void DescendVehicleModel (VVehicleModel item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			VisitMatchingComponentCollection(item.MatchingComponentCollection());
		}
		#endregion
		#region Dataformat
		/// <summary>
		/// Empty. A data format has no children walked here.
		/// </summary>
		protected virtual void DescendDataformat (VDataformat item)
		{
		}
		#endregion
		#region NegResponseLink
		/// <summary>
		/// Follows the negative response link into its target when one is set.
		/// </summary>
		protected virtual void DescendNegResponseLink (VNegResponseLink item)
		{
			if (item.HasLink())
			{
				((VOdxElement)item.GetLink()).Accept(this);
			}
		}
		#endregion
		#region MatchingRequestParam
		/// <summary>
		/// Only the two texts are visited.
		/// </summary>
		protected virtual void DescendMatchingRequestParam (VMatchingRequestParam item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
		}
		#endregion
		#region Sd
		protected virtual void DescendSd (VSd item)
		{
		}
		#endregion
		#region CompuRationalCoeffs
		protected virtual void DescendCompuRationalCoeffs (VCompuRationalCoeffs item)
		{
		}
		#endregion
		#region InternFlashdata
		/// <summary>
		/// Texts, then the optional data format, then the optional encrypt/compress method.
		/// </summary>
		protected virtual void DescendInternFlashdata (VInternFlashdata item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasDataformat())
			{
				VisitDataformat(item.GetDataformat());
			}
			if (item.HasEncryptCompressMethod())
			{
				VisitEncryptCompressMethod(item.GetEncryptCompressMethod());
			}
		}
		#endregion
		#region ComparamRef
		/// <summary>
		/// No long name is visited here, only the optional description (through GetDesc) and the
		/// optional protocol reference.
		/// </summary>
		protected virtual void DescendComparamRef (VComparamRef item)
		{
			if (item.HasDesc())
			{
				VisitDescription(item.GetDesc());
			}
			if (item.HasProtocolSnref())
			{
				VisitProtocolLink(item.GetProtocolSnref());
			}
		}
		#endregion
		#region ComparamRefCollection
		protected virtual void DescendComparamRefCollection (VComparamRefCollection item)
		{
			IEnumerator<VComparamRef> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VComparamRef current = collectionEnum.Current;
				VisitComparamRef(current);
			}
		}
		#endregion
		#region EcuSharedDataLinkCollection
		protected virtual void DescendEcuSharedDataLinkCollection (VEcuSharedDataLinkCollection item)
		{
			IEnumerator<VEcuSharedDataLink> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VEcuSharedDataLink current = collectionEnum.Current;
				VisitEcuSharedDataLink(current);
			}
		}
		#endregion
		#region DynIdDefModeInfoCollection
		protected virtual void DescendDynIdDefModeInfoCollection (VDynIdDefModeInfoCollection item)
		{
			IEnumerator<VDynIdDefModeInfo> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VDynIdDefModeInfo current = collectionEnum.Current;
				VisitDynIdDefModeInfo(current);
			}
		}
		#endregion
		#region EcuMemCollection
		protected virtual void DescendEcuMemCollection (VEcuMemCollection item)
		{
			IEnumerator<VEcuMem> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VEcuMem current = collectionEnum.Current;
				VisitEcuMem(current);
			}
		}
		#endregion
		#region EcuMemConnectorCollection
		protected virtual void DescendEcuMemConnectorCollection (VEcuMemConnectorCollection item)
		{
			IEnumerator<VEcuMemConnector> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VEcuMemConnector current = collectionEnum.Current;
				VisitEcuMemConnector(current);
			}
		}
		#endregion
		#region Reserved
		/// <summary>
		/// Texts, then the optional diag coded type through its own Accept, the same as for coded
		/// constants.
		/// </summary>
		protected virtual void DescendReserved (VReserved item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasDiagCodedType())
			{
				item.GetDiagCodedType().Accept(this);
			}
		}
		#endregion
		#region SessionCollection
		protected virtual void DescendSessionCollection (VSessionCollection item)
		{
			IEnumerator<VSession> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VSession current = collectionEnum.Current;
				VisitSession(current);
			}
		}
		#endregion
		#region DatablockCollection
		protected virtual void DescendDatablockCollection (VDatablockCollection item)
		{
			IEnumerator<VDatablock> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VDatablock current = collectionEnum.Current;
				VisitDatablock(current);
			}
		}
		#endregion
		#region FlashdataCollection
		/// <summary>
		/// Flash data entries are dispatched through Accept, so each entry's concrete flash data
		/// type selects the visit. DescendInternFlashdata above is one handler such a dispatch can
		/// reach.
		/// </summary>
		protected virtual void DescendFlashdataCollection (VFlashdataCollection item)
		{
			IEnumerator<VFlashdata> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VOdxElement current = (VOdxElement)collectionEnum.Current;
				current.Accept(this);
			}
		}
		#endregion
		#region DtcLink
		/// <summary>
		/// Follows the DTC link into its target when one is set.
		/// </summary>
		protected virtual void DescendDtcLink (VDtcLink item)
		{
			if (item.HasLink())
			{
				((VOdxElement)item.GetLink()).Accept(this);
			}
		}
		#endregion
		#region Oem
		protected virtual void DescendOem (VOem item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			VisitMatchingComponentCollection(item.MatchingComponentCollection());
		}
		#endregion
		#region TableKey
		/// <summary>
		/// Texts first. The last part is a choice between a table reference and a table row
		/// reference, dispatched through Accept so the stored kind picks its visit.
		/// </summary>
		protected virtual void DescendTableKey (VTableKey item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasTableRefTableRowRefChoice())
			{
				((VOdxElement)item.GetTableRefTableRowRefChoice()).Accept(this);
			}
		}
		#endregion
		#region NegOffset
		/// <summary>
		/// Only the negative offset byte stream is visited, and only when present.
		/// </summary>
		protected virtual void DescendNegOffset (VNegOffset item)
		{
			if (item.HasNegativeOffset())
			{
				VisitByteStream(item.GetNegativeOffset());
			}
		}
		#endregion
		#region GlobalNegResponse
		/// <summary>
		/// Same walk as for requests and negative responses: texts, admin data, parameters.
		/// </summary>
		protected virtual void DescendGlobalNegResponse (VGlobalNegResponse item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasAdminData())
			{
				VisitAdminData(item.GetAdminData());
			}
			VisitParamCollection(item.ParamCollection());
		}
		#endregion
		#region StandardLengthType
		/// <summary>
		/// Only the optional bit mask is visited, as a byte stream.
		/// </summary>
		protected virtual void DescendStandardLengthType (VStandardLengthType item)
		{
			if (item.HasBitMask())
			{
				VisitByteStream(item.GetBitMask());
			}
		}
		#endregion
		#region FlashClassLinkCollection
		protected virtual void DescendFlashClassLinkCollection (VFlashClassLinkCollection item)
		{
			IEnumerator<VFlashClassLink> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VFlashClassLink current = collectionEnum.Current;
				VisitFlashClassLink(current);
			}
		}
		#endregion
		#region ComparamCollection
		protected virtual void DescendComparamCollection (VComparamCollection item)
		{
			IEnumerator<VComparam> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VComparam current = collectionEnum.Current;
				VisitComparam(current);
			}
		}
		#endregion
		#region DataObjectPropCollection
		protected virtual void DescendDataObjectPropCollection (VDataObjectPropCollection item)
		{
			IEnumerator<VDataObjectProp> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VDataObjectProp current = collectionEnum.Current;
				VisitDataObjectProp(current);
			}
		}
		#endregion
		#region ProtocolLinkCollection
		protected virtual void DescendProtocolLinkCollection (VProtocolLinkCollection item)
		{
			IEnumerator<VProtocolLink> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VProtocolLink current = collectionEnum.Current;
				VisitProtocolLink(current);
			}
		}
		#endregion
		#region RelatedDiagCommRefCollection
		protected virtual void DescendRelatedDiagCommRefCollection (VRelatedDiagCommRefCollection item)
		{
			IEnumerator<VRelatedDiagCommRef> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VRelatedDiagCommRef current = collectionEnum.Current;
				VisitRelatedDiagCommRef(current);
			}
		}
		#endregion
		#region DiagService
		/// <summary>
		/// Walks the texts and admin data, then the SDGs, comparam refs and function class links.
		/// Then come the optional audience, the protocol links, the related diag comm refs and the
		/// optional request reference. The positive and negative response link collections come
		/// last, positive first. A visitor that needs the request before the responses depends on
		/// this order.
		/// </summary>
		protected virtual void DescendDiagService (VDiagService item)
		{
			if (item.HasLongName())
			{
				VisitText(item.LongName());
			}
			if (item.HasDesc())
			{
				VisitDescription(item.Desc());
			}
			if (item.HasAdminData())
			{
				VisitAdminData(item.GetAdminData());
			}
			VisitSdgCollection(item.SdgCollection());
			VisitComparamRefCollection(item.ComparamRefCollection());
			VisitFunctClassLinkCollection(item.FunctClassLinkCollection());
			if (item.HasAudience())
			{
				VisitAudience(item.GetAudience());
			}
			VisitProtocolLinkCollection(item.ProtocolLinkCollection());
			VisitRelatedDiagCommRefCollection(item.RelatedDiagCommRefCollection());
			if (item.HasRequestRef())
			{
				VisitRequestLink(item.GetRequestRef());
			}
			VisitPosResponseLinkCollection(item.PosResponseLinkCollection());
			VisitNegResponseLinkCollection(item.NegResponseLinkCollection());
		}
		#endregion
		#region PosResponseLinkCollection
		/// <summary>
		/// Each positive response link is passed to VisitPosResponseLink. DescendPosResponseLink is
		/// what follows it into the response itself.
		/// </summary>
		protected virtual void DescendPosResponseLinkCollection (VPosResponseLinkCollection item)
		{
			IEnumerator<VPosResponseLink> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VPosResponseLink current = collectionEnum.Current;
				VisitPosResponseLink(current);
			}
		}
		#endregion
		#region NegResponseLinkCollection
		protected virtual void DescendNegResponseLinkCollection (VNegResponseLinkCollection item)
		{
			IEnumerator<VNegResponseLink> collectionEnum = item.GetEnumerator();
			while (collectionEnum.MoveNext())
			{
				VNegResponseLink current = collectionEnum.Current;
				VisitNegResponseLink(current);
			}
		}
		#endregion
		#region InParamIfLink
		/// <summary>
		/// Follows the InParamIf link to its target through Accept when a target is present.
		/// </summary>
		protected virtual void DescendInParamIfLink (VInParamIfLink item)
		{
			if (item.HasLink())
			{
				((VOdxElement)item.GetLink()).Accept(this);
			}
		}
		#endregion
		#region AllValue
		/// <summary>
		/// Empty. An all-value element ends the descent on this branch.
		/// </summary>
		protected virtual void DescendAllValue (VAllValue item)
		{
		}
		#endregion
		#region PostProcessUnitGroup
		/// <summary>
		/// Unlike the methods above, this is not a Descend method. It is an empty virtual hook
		/// taking a unit group that does nothing unless a subclass overrides it.
		/// </summary>
		protected virtual void PostProcessUnitGroup (VUnitGroup item)
		{
		}
		#endregion
	}
}
