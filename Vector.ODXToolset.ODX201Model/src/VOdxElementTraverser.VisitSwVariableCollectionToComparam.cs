/*
 * Handles one group of ODX element types with a single pattern: each override may publish a
 * visitor event, adds one to the traverser's _visitedNodeCount, and then calls that type's
 * PreProcess, Descend and PostProcess methods in that order. The overrides share the partial
 * class's mPublisher and _visitedNodeCount fields, so one traverser instance keeps a single
 * running count across every type it visits. Because the Descend call sits between the two hooks,
 * a PreProcess hook acts before whatever Descend does for the item and a PostProcess hook acts
 * after it. Items are passed on with no null check and no check for an item that was already
 * visited.
 */
using Vector.ODXToolset.ODX201EventPublisher;


namespace Vector.ODXToolset.ODX201Model
{
	/// <summary>
	/// Describes a typical implementation of an element traverser for ODX graphs.
	/// </summary>
	public partial class VOdxElementTraverser : VOdxElementVisitor
	{
		/// <summary>
		/// Handles a VSwVariableCollection. Its steps are the template that every later override in
		/// this class copies for its own type.
		/// </summary>
		public override void VisitSwVariableCollection(VSwVariableCollection item)
		{
			// Publishing is optional: with no publisher set the visit still runs and is still
			// counted, but no event is raised.
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSwVariableCollection(VSwVariableCollection item)"));
			// The count goes up before any hook runs, so a node is counted even if its PreProcess
			// hook throws. For example, if the count is 3 on entry, it is already 4 when
			// PreProcessSwVariableCollection starts.
			_visitedNodeCount++;
			// Runs first so that anything it prepares is in place before the Descend step.
			PreProcessSwVariableCollection(item);
			// Runs only if PreProcess returned normally. There is no try/finally, so an exception
			// here also skips PostProcess.
			DescendSwVariableCollection(item);
			// Runs last, after Descend has finished, so it can act on whatever the earlier two
			// steps left behind.
			PostProcessSwVariableCollection(item);
		}
		/// <summary>
		/// The event message is the exact text of this method's signature, so a subscriber can tell
		/// from the message alone which override raised it.
		/// </summary>
		public override void VisitCommRelation(VCommRelation item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCommRelation(VCommRelation item)"));
			// There is no check for a repeated item, so reaching the same VCommRelation twice adds
			// two to the count.
			_visitedNodeCount++;
			PreProcessCommRelation(item);
			DescendCommRelation(item);
			PostProcessCommRelation(item);
		}
		/// <summary>
		/// Counts the collection object itself as one node, separately from anything done for its
		/// members.
		/// </summary>
		public override void VisitCommRelationCollection(VCommRelationCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCommRelationCollection(VCommRelationCollection item)"));
			_visitedNodeCount++;
			PreProcessCommRelationCollection(item);
			DescendCommRelationCollection(item);
			PostProcessCommRelationCollection(item);
		}
		/// <summary>
		/// A null item is still published and counted; what then happens depends on the three
		/// hooks, which receive it unchanged.
		/// </summary>
		public override void VisitIdentValue(VIdentValue item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitIdentValue(VIdentValue item)"));
			_visitedNodeCount++;
			PreProcessIdentValue(item);
			DescendIdentValue(item);
			PostProcessIdentValue(item);
		}
		/// <summary>
		/// Every event in this class uses VEventType.ODX_EVENT_VISITOR_EVENTS, so the message text
		/// is the only thing that tells these events apart.
		/// </summary>
		public override void VisitCompanyDocInfo(VCompanyDocInfo item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompanyDocInfo(VCompanyDocInfo item)"));
			_visitedNodeCount++;
			PreProcessCompanyDocInfo(item);
			DescendCompanyDocInfo(item);
			PostProcessCompanyDocInfo(item);
		}
		/// <summary>
		/// Follows the same publish, count, pre, descend, post order as VisitSwVariableCollection.
		/// </summary>
		public override void VisitTeamMemberLink(VTeamMemberLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTeamMemberLink(VTeamMemberLink item)"));
			_visitedNodeCount++;
			PreProcessTeamMemberLink(item);
			DescendTeamMemberLink(item);
			PostProcessTeamMemberLink(item);
		}
		/// <summary>
		/// If an Xdoc hook throws, the exception leaves this method with the count already raised
		/// and no event raised to mark the failure.
		/// </summary>
		public override void VisitXdoc(VXdoc item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitXdoc(VXdoc item)"));
			_visitedNodeCount++;
			PreProcessXdoc(item);
			DescendXdoc(item);
			PostProcessXdoc(item);
		}
		/// <summary>
		/// The event is published before the count changes. With a count of 10 on entry, the event
		/// goes out while the count is still 10, and then the count becomes 11.
		/// </summary>
		public override void VisitDynIdDefModeInfo(VDynIdDefModeInfo item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDynIdDefModeInfo(VDynIdDefModeInfo item)"));
			_visitedNodeCount++;
			PreProcessDynIdDefModeInfo(item);
			DescendDynIdDefModeInfo(item);
			PostProcessDynIdDefModeInfo(item);
		}
		/// <summary>
		/// Counted once for the collection itself. Any members are counted only if their own Visit
		/// overrides are reached.
		/// </summary>
		public override void VisitByteStreamCollection(VByteStreamCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitByteStreamCollection(VByteStreamCollection item)"));
			_visitedNodeCount++;
			PreProcessByteStreamCollection(item);
			DescendByteStreamCollection(item);
			PostProcessByteStreamCollection(item);
		}
		/// <summary>
		/// The item is passed by reference to all three steps, so changes made to it by
		/// PreProcessTableLink are visible to DescendTableLink and PostProcessTableLink.
		/// </summary>
		public override void VisitTableLink(VTableLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTableLink(VTableLink item)"));
			_visitedNodeCount++;
			PreProcessTableLink(item);
			DescendTableLink(item);
			PostProcessTableLink(item);
		}
		/// <summary>
		/// Raises its event and counts the collection before its Pre, Descend and Post steps run.
		/// </summary>
		public override void VisitTableLinkCollection(VTableLinkCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTableLinkCollection(VTableLinkCollection item)"));
			_visitedNodeCount++;
			PreProcessTableLinkCollection(item);
			DescendTableLinkCollection(item);
			PostProcessTableLinkCollection(item);
		}
		/// <summary>
		/// Same order as the other overrides. Moving the increment after DescendPosResponse would
		/// stop a failing Descend from being counted.
		/// </summary>
		public override void VisitPosResponse(VPosResponse item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPosResponse(VPosResponse item)"));
			_visitedNodeCount++;
			PreProcessPosResponse(item);
			DescendPosResponse(item);
			PostProcessPosResponse(item);
		}
		/// <summary>
		/// When mPublisher is null, only the count and the three hooks take effect.
		/// </summary>
		public override void VisitTableRow(VTableRow item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTableRow(VTableRow item)"));
			_visitedNodeCount++;
			PreProcessTableRow(item);
			DescendTableRow(item);
			PostProcessTableRow(item);
		}
		/// <summary>
		/// Pre and Post bracket DescendMux, so paired setup and teardown for a mux belong in those
		/// two hooks.
		/// </summary>
		public override void VisitMux(VMux item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMux(VMux item)"));
			_visitedNodeCount++;
			PreProcessMux(item);
			DescendMux(item);
			PostProcessMux(item);
		}
		/// <summary>
		/// The three steps run synchronously in sequence, and control returns to the caller only
		/// after PostProcessSwitchKey finishes.
		/// </summary>
		public override void VisitSwitchKey(VSwitchKey item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSwitchKey(VSwitchKey item)"));
			_visitedNodeCount++;
			PreProcessSwitchKey(item);
			DescendSwitchKey(item);
			PostProcessSwitchKey(item);
		}
		/// <summary>
		/// A VDefaultCase is counted on its own terms and is not folded into a VCase or
		/// VCaseCollection visit.
		/// </summary>
		public override void VisitDefaultCase(VDefaultCase item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDefaultCase(VDefaultCase item)"));
			_visitedNodeCount++;
			PreProcessDefaultCase(item);
			DescendDefaultCase(item);
			PostProcessDefaultCase(item);
		}
		/// <summary>
		/// Follows the shared pattern; the event text names VCase so that it can be told apart from
		/// the default-case event.
		/// </summary>
		public override void VisitCase(VCase item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCase(VCase item)"));
			_visitedNodeCount++;
			PreProcessCase(item);
			DescendCase(item);
			PostProcessCase(item);
		}
		/// <summary>
		/// If a traversal visits this collection and then two VCase items through their own
		/// overrides, the count rises by three in total.
		/// </summary>
		public override void VisitCaseCollection(VCaseCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCaseCollection(VCaseCollection item)"));
			_visitedNodeCount++;
			PreProcessCaseCollection(item);
			DescendCaseCollection(item);
			PostProcessCaseCollection(item);
		}
		/// <summary>
		/// Counted and published like any other node.
		/// </summary>
		public override void VisitEndOfPduField(VEndOfPduField item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEndOfPduField(VEndOfPduField item)"));
			_visitedNodeCount++;
			PreProcessEndOfPduField(item);
			DescendEndOfPduField(item);
			PostProcessEndOfPduField(item);
		}
		/// <summary>
		/// Follows the shared pattern; no step depends on the item's contents before the hooks
		/// receive it.
		/// </summary>
		public override void VisitDiagVariableLink(VDiagVariableLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDiagVariableLink(VDiagVariableLink item)"));
			_visitedNodeCount++;
			PreProcessDiagVariableLink(item);
			DescendDiagVariableLink(item);
			PostProcessDiagVariableLink(item);
		}
		/// <summary>
		/// A link node is counted separately from whatever it links to, since only this call's own
		/// increment is made here.
		/// </summary>
		public override void VisitGatewayLogicalLinkLink(VGatewayLogicalLinkLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitGatewayLogicalLinkLink(VGatewayLogicalLinkLink item)"));
			_visitedNodeCount++;
			PreProcessGatewayLogicalLinkLink(item);
			DescendGatewayLogicalLinkLink(item);
			PostProcessGatewayLogicalLinkLink(item);
		}
		/// <summary>
		/// Counted as one node before any per-link work that
		/// DescendGatewayLogicalLinkLinkCollection may do.
		/// </summary>
		public override void VisitGatewayLogicalLinkLinkCollection(VGatewayLogicalLinkLinkCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitGatewayLogicalLinkLinkCollection(VGatewayLogicalLinkLinkCollection item)"));
			_visitedNodeCount++;
			PreProcessGatewayLogicalLinkLinkCollection(item);
			DescendGatewayLogicalLinkLinkCollection(item);
			PostProcessGatewayLogicalLinkLinkCollection(item);
		}
		/// <summary>
		/// Same four steps. Each step receives the item exactly as the caller passed it.
		/// </summary>
		public override void VisitPhysicalVehicleLinkLink(VPhysicalVehicleLinkLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPhysicalVehicleLinkLink(VPhysicalVehicleLinkLink item)"));
			_visitedNodeCount++;
			PreProcessPhysicalVehicleLinkLink(item);
			DescendPhysicalVehicleLinkLink(item);
			PostProcessPhysicalVehicleLinkLink(item);
		}
		/// <summary>
		/// An exception in PostProcessProtocolLink leaves the count and event already in place,
		/// because both happen first.
		/// </summary>
		public override void VisitProtocolLink(VProtocolLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitProtocolLink(VProtocolLink item)"));
			_visitedNodeCount++;
			PreProcessProtocolLink(item);
			DescendProtocolLink(item);
			PostProcessProtocolLink(item);
		}
		/// <summary>
		/// Follows the shared publish, count, pre, descend, post order.
		/// </summary>
		public override void VisitFunctionalGroupLink(VFunctionalGroupLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFunctionalGroupLink(VFunctionalGroupLink item)"));
			_visitedNodeCount++;
			PreProcessFunctionalGroupLink(item);
			DescendFunctionalGroupLink(item);
			PostProcessFunctionalGroupLink(item);
		}
		/// <summary>
		/// Counted once per call, whatever the hooks do with the item.
		/// </summary>
		public override void VisitEcuProxyLink(VEcuProxyLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuProxyLink(VEcuProxyLink item)"));
			_visitedNodeCount++;
			PreProcessEcuProxyLink(item);
			DescendEcuProxyLink(item);
			PostProcessEcuProxyLink(item);
		}
		/// <summary>
		/// For an empty collection the method still publishes, counts one node and calls all three
		/// steps.
		/// </summary>
		public override void VisitEcuProxyLinkCollection(VEcuProxyLinkCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuProxyLinkCollection(VEcuProxyLinkCollection item)"));
			_visitedNodeCount++;
			PreProcessEcuProxyLinkCollection(item);
			DescendEcuProxyLinkCollection(item);
			PostProcessEcuProxyLinkCollection(item);
		}
		/// <summary>
		/// Each call adds exactly one to the count.
		/// </summary>
		public override void VisitLinkComparamRef(VLinkComparamRef item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitLinkComparamRef(VLinkComparamRef item)"));
			_visitedNodeCount++;
			PreProcessLinkComparamRef(item);
			DescendLinkComparamRef(item);
			PostProcessLinkComparamRef(item);
		}
		/// <summary>
		/// Follows the shared pattern.
		/// </summary>
		public override void VisitLinkComparamRefCollection(VLinkComparamRefCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitLinkComparamRefCollection(VLinkComparamRefCollection item)"));
			_visitedNodeCount++;
			PreProcessLinkComparamRefCollection(item);
			DescendLinkComparamRefCollection(item);
			PostProcessLinkComparamRefCollection(item);
		}
		/// <summary>
		/// The three hooks run in a fixed order that subclasses overriding them can rely on.
		/// </summary>
		public override void VisitFwChecksum(VFwChecksum item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFwChecksum(VFwChecksum item)"));
			_visitedNodeCount++;
			PreProcessFwChecksum(item);
			DescendFwChecksum(item);
			PostProcessFwChecksum(item);
		}
		/// <summary>
		/// The event is built fresh on each call, so every visit produces its own event object.
		/// </summary>
		public override void VisitScaleConstr(VScaleConstr item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitScaleConstr(VScaleConstr item)"));
			_visitedNodeCount++;
			PreProcessScaleConstr(item);
			DescendScaleConstr(item);
			PostProcessScaleConstr(item);
		}
		/// <summary>
		/// Text nodes are counted like structural ones, so _visitedNodeCount counts every visited
		/// element of any kind, not only containers.
		/// </summary>
		public override void VisitText(VText item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitText(VText item)"));
			_visitedNodeCount++;
			PreProcessText(item);
			DescendText(item);
			PostProcessText(item);
		}
		/// <summary>
		/// Follows the shared order; PostProcessLimit is reached only if both earlier steps return
		/// normally.
		/// </summary>
		public override void VisitLimit(VLimit item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitLimit(VLimit item)"));
			_visitedNodeCount++;
			PreProcessLimit(item);
			DescendLimit(item);
			PostProcessLimit(item);
		}
		/// <summary>
		/// Counted and published before its hooks run.
		/// </summary>
		public override void VisitFunctClassLink(VFunctClassLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFunctClassLink(VFunctClassLink item)"));
			_visitedNodeCount++;
			PreProcessFunctClassLink(item);
			DescendFunctClassLink(item);
			PostProcessFunctClassLink(item);
		}
		/// <summary>
		/// Counts the collection itself as one node.
		/// </summary>
		public override void VisitFunctClassLinkCollection(VFunctClassLinkCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFunctClassLinkCollection(VFunctClassLinkCollection item)"));
			_visitedNodeCount++;
			PreProcessFunctClassLinkCollection(item);
			DescendFunctClassLinkCollection(item);
			PostProcessFunctClassLinkCollection(item);
		}
		/// <summary>
		/// Follows the shared pattern without type-specific checks.
		/// </summary>
		public override void VisitDiagLayerLink(VDiagLayerLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDiagLayerLink(VDiagLayerLink item)"));
			_visitedNodeCount++;
			PreProcessDiagLayerLink(item);
			DescendDiagLayerLink(item);
			PostProcessDiagLayerLink(item);
		}
		/// <summary>
		/// Counts the collection and hands it to its three steps.
		/// </summary>
		public override void VisitDiagLayerLinkCollection(VDiagLayerLinkCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDiagLayerLinkCollection(VDiagLayerLinkCollection item)"));
			_visitedNodeCount++;
			PreProcessDiagLayerLinkCollection(item);
			DescendDiagLayerLinkCollection(item);
			PostProcessDiagLayerLinkCollection(item);
		}
		/// <summary>
		/// A link node is counted on its own, separately from the structure it points to.
		/// </summary>
		public override void VisitStructureLink(VStructureLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitStructureLink(VStructureLink item)"));
			_visitedNodeCount++;
			PreProcessStructureLink(item);
			DescendStructureLink(item);
			PostProcessStructureLink(item);
		}
		/// <summary>
		/// Follows the shared pattern.
		/// </summary>
		public override void VisitCompuInternalToPhys(VCompuInternalToPhys item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompuInternalToPhys(VCompuInternalToPhys item)"));
			_visitedNodeCount++;
			PreProcessCompuInternalToPhys(item);
			DescendCompuInternalToPhys(item);
			PostProcessCompuInternalToPhys(item);
		}
		/// <summary>
		/// Counts the collection object as one node before its Pre and Descend steps.
		/// </summary>
		public override void VisitCompuScaleCollection(VCompuScaleCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompuScaleCollection(VCompuScaleCollection item)"));
			_visitedNodeCount++;
			PreProcessCompuScaleCollection(item);
			DescendCompuScaleCollection(item);
			PostProcessCompuScaleCollection(item);
		}
		/// <summary>
		/// The link and VEcuSharedData have separate overrides, so each one that is visited adds
		/// its own count.
		/// </summary>
		public override void VisitEcuSharedDataLink(VEcuSharedDataLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuSharedDataLink(VEcuSharedDataLink item)"));
			_visitedNodeCount++;
			PreProcessEcuSharedDataLink(item);
			DescendEcuSharedDataLink(item);
			PostProcessEcuSharedDataLink(item);
		}
		/// <summary>
		/// Follows the shared four-step pattern.
		/// </summary>
		public override void VisitEcuSharedData(VEcuSharedData item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuSharedData(VEcuSharedData item)"));
			_visitedNodeCount++;
			PreProcessEcuSharedData(item);
			DescendEcuSharedData(item);
			PostProcessEcuSharedData(item);
		}
		/// <summary>
		/// Counted and published once per call.
		/// </summary>
		public override void VisitStaticField(VStaticField item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitStaticField(VStaticField item)"));
			_visitedNodeCount++;
			PreProcessStaticField(item);
			DescendStaticField(item);
			PostProcessStaticField(item);
		}
		/// <summary>
		/// An exception in PreProcessStructure skips both DescendStructure and
		/// PostProcessStructure.
		/// </summary>
		public override void VisitStructure(VStructure item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitStructure(VStructure item)"));
			_visitedNodeCount++;
			PreProcessStructure(item);
			DescendStructure(item);
			PostProcessStructure(item);
		}
		/// <summary>
		/// Follows the shared pattern.
		/// </summary>
		public override void VisitDetermineNumberOfItems(VDetermineNumberOfItems item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDetermineNumberOfItems(VDetermineNumberOfItems item)"));
			_visitedNodeCount++;
			PreProcessDetermineNumberOfItems(item);
			DescendDetermineNumberOfItems(item);
			PostProcessDetermineNumberOfItems(item);
		}
		/// <summary>
		/// Counted as one node; its collections of company revisions and modifications each count
		/// again if their own overrides are reached.
		/// </summary>
		public override void VisitDocRevision(VDocRevision item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDocRevision(VDocRevision item)"));
			_visitedNodeCount++;
			PreProcessDocRevision(item);
			DescendDocRevision(item);
			PostProcessDocRevision(item);
		}
		/// <summary>
		/// Counts the collection itself.
		/// </summary>
		public override void VisitCompanyRevisionInfoCollection(VCompanyRevisionInfoCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompanyRevisionInfoCollection(VCompanyRevisionInfoCollection item)"));
			_visitedNodeCount++;
			PreProcessCompanyRevisionInfoCollection(item);
			DescendCompanyRevisionInfoCollection(item);
			PostProcessCompanyRevisionInfoCollection(item);
		}
		/// <summary>
		/// Counts the collection itself before its hooks.
		/// </summary>
		public override void VisitModificationCollection(VModificationCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitModificationCollection(VModificationCollection item)"));
			_visitedNodeCount++;
			PreProcessModificationCollection(item);
			DescendModificationCollection(item);
			PostProcessModificationCollection(item);
		}
		/// <summary>
		/// Follows the shared pattern.
		/// </summary>
		public override void VisitElementId(VElementId item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitElementId(VElementId item)"));
			_visitedNodeCount++;
			PreProcessElementId(item);
			DescendElementId(item);
			PostProcessElementId(item);
		}
		/// <summary>
		/// Counts the collection of layers as a single node.
		/// </summary>
		public override void VisitDiagLayerCollection(VDiagLayerCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDiagLayerCollection(VDiagLayerCollection item)"));
			_visitedNodeCount++;
			PreProcessDiagLayerCollection(item);
			DescendDiagLayerCollection(item);
			PostProcessDiagLayerCollection(item);
		}
		/// <summary>
		/// A link node is counted separately from the VEnvData it names.
		/// </summary>
		public override void VisitEnvDataLink(VEnvDataLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEnvDataLink(VEnvDataLink item)"));
			_visitedNodeCount++;
			PreProcessEnvDataLink(item);
			DescendEnvDataLink(item);
			PostProcessEnvDataLink(item);
		}
		/// <summary>
		/// Follows the shared pattern.
		/// </summary>
		public override void VisitEnvData(VEnvData item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEnvData(VEnvData item)"));
			_visitedNodeCount++;
			PreProcessEnvData(item);
			DescendEnvData(item);
			PostProcessEnvData(item);
		}
		/// <summary>
		/// Counted once per call.
		/// </summary>
		public override void VisitVehicleConnectorPinLink(VVehicleConnectorPinLink item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVehicleConnectorPinLink(VVehicleConnectorPinLink item)"));
			_visitedNodeCount++;
			PreProcessVehicleConnectorPinLink(item);
			DescendVehicleConnectorPinLink(item);
			PostProcessVehicleConnectorPinLink(item);
		}
		/// <summary>
		/// Follows the shared publish, count, pre, descend, post order.
		/// </summary>
		public override void VisitDynamicLengthField(VDynamicLengthField item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDynamicLengthField(VDynamicLengthField item)"));
			_visitedNodeCount++;
			PreProcessDynamicLengthField(item);
			DescendDynamicLengthField(item);
			PostProcessDynamicLengthField(item);
		}
		/// <summary>
		/// Counted like any other node, whatever it refers to.
		/// </summary>
		public override void VisitSnref(VSnref item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSnref(VSnref item)"));
			_visitedNodeCount++;
			PreProcessSnref(item);
			DescendSnref(item);
			PostProcessSnref(item);
		}
		/// <summary>
		/// Follows the shared pattern.
		/// </summary>
		public override void VisitEcuVariant(VEcuVariant item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuVariant(VEcuVariant item)"));
			_visitedNodeCount++;
			PreProcessEcuVariant(item);
			DescendEcuVariant(item);
			PostProcessEcuVariant(item);
		}
		/// <summary>
		/// Counts one pattern per call.
		/// </summary>
		public override void VisitEcuVariantPattern(VEcuVariantPattern item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuVariantPattern(VEcuVariantPattern item)"));
			_visitedNodeCount++;
			PreProcessEcuVariantPattern(item);
			DescendEcuVariantPattern(item);
			PostProcessEcuVariantPattern(item);
		}
		/// <summary>
		/// Counts the collection itself as one node.
		/// </summary>
		public override void VisitEcuVariantPatternCollection(VEcuVariantPatternCollection item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuVariantPatternCollection(VEcuVariantPatternCollection item)"));
			_visitedNodeCount++;
			PreProcessEcuVariantPatternCollection(item);
			DescendEcuVariantPatternCollection(item);
			PostProcessEcuVariantPatternCollection(item);
		}
		/// <summary>
		/// Follows the shared pattern.
		/// </summary>
		public override void VisitDynDefinedSpec(VDynDefinedSpec item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDynDefinedSpec(VDynDefinedSpec item)"));
			_visitedNodeCount++;
			PreProcessDynDefinedSpec(item);
			DescendDynDefinedSpec(item);
			PostProcessDynDefinedSpec(item);
		}
		/// <summary>
		/// Counted and published before its hooks run.
		/// </summary>
		public override void VisitExternFlashdata(VExternFlashdata item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitExternFlashdata(VExternFlashdata item)"));
			_visitedNodeCount++;
			PreProcessExternFlashdata(item);
			DescendExternFlashdata(item);
			PostProcessExternFlashdata(item);
		}
		/// <summary>
		/// Follows the shared pattern.
		/// </summary>
		public override void VisitDatafile(VDatafile item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDatafile(VDatafile item)"));
			_visitedNodeCount++;
			PreProcessDatafile(item);
			DescendDatafile(item);
			PostProcessDatafile(item);
		}
		/// <summary>
		/// Last override in this part of the class, and it follows the same order. Reordering steps
		/// here would make it behave unlike every other override.
		/// </summary>
		public override void VisitComparam(VComparam item)
		{
			if (mPublisher != null)
				mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitComparam(VComparam item)"));
			_visitedNodeCount++;
			PreProcessComparam(item);
			DescendComparam(item);
			PostProcessComparam(item);
		}
	}
}
