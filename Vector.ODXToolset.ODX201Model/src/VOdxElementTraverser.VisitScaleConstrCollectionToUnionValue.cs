/*
 * Each override below handles one element type of the ODX model during a visitor traversal, and
 * all of them follow one fixed sequence: announce the visit through mPublisher when a publisher is
 * set, increment the shared _visitedNodeCount, then call the type's PreProcess, Descend and
 * PostProcess methods in that order with the same item. The publisher and the counter are the only
 * state these methods touch directly; all type-specific work lives in the three per-type methods.
 * Because the order is identical in every handler, a hook for any type can rely on the event
 * having gone out and on the count already including the current element.
 */
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    public partial class VOdxElementTraverser : VOdxElementVisitor
    {
        #region ScaleConstrCollection

        /// <summary>
        /// The base visitor dispatches here for a VScaleConstrCollection. The item is passed on
        /// unchanged and is not checked for null here, so any null handling belongs to the three
        /// methods it is forwarded to.
        /// </summary>
        public override void VisitScaleConstrCollection(VScaleConstrCollection item)
        {
            // Publishing is optional. With no publisher set, the visit still counts and still runs
            // its hooks; it only skips the notification.
            if (mPublisher != null)
            {
                // The message is a fixed literal copied from the method signature. A subscriber
                // filtering on it must match this exact text, and renaming the method leaves the
                // string unchanged.
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitScaleConstrCollection(VScaleConstrCollection item)"));
            }

            // The count rises before any hook runs. For example, a count of 4 on entry means
            // PreProcessScaleConstrCollection already reads 5.
            _visitedNodeCount++;

            // Pre, Descend and Post run strictly in sequence with no try/finally. If this call
            // throws, the descend and post steps are skipped, but the event and the increment have
            // already happened.
            PreProcessScaleConstrCollection(item);
            DescendScaleConstrCollection(item);
            PostProcessScaleConstrCollection(item);
        }

        #endregion

        #region Dynamic

        /// <summary>
        /// This handler uses the same four-step sequence as every other handler. That matters
        /// because subscribers and hooks can assume the event precedes the count and the count
        /// precedes the hooks.
        /// </summary>
        public override void VisitDynamic(VDynamic item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDynamic(VDynamic item)"));
            }

            // After this step the counter includes one more visited element whether or not a
            // publisher exists, so the count does not depend on event logging being on.
            _visitedNodeCount++;

            PreProcessDynamic(item);
            DescendDynamic(item);
            // PostProcessDynamic runs last, after DescendDynamic returns, so it can observe
            // whatever DescendDynamic changed.
            PostProcessDynamic(item);
        }

        #endregion

        #region IntCollection

        /// <summary>
        /// If an exception leaves any of the three calls below, the counter still includes this
        /// VIntCollection. A count read after a failed traversal can therefore exceed the number of
        /// elements fully processed.
        /// </summary>
        public override void VisitIntCollection(VIntCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitIntCollection(VIntCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessIntCollection(item);
            DescendIntCollection(item);
            PostProcessIntCollection(item);
        }

        #endregion

        #region TeamMember

        /// <summary>
        /// Every handler passes the same ODX_EVENT_VISITOR_EVENTS type, so only the message string
        /// tells subscribers that a VTeamMember visit fired.
        /// </summary>
        public override void VisitTeamMember(VTeamMember item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTeamMember(VTeamMember item)"));
            }

            _visitedNodeCount++;

            // All three calls receive the same item reference. Anything the pre hook sets on that
            // object is visible to the descend and post steps.
            PreProcessTeamMember(item);
            DescendTeamMember(item);
            PostProcessTeamMember(item);
        }

        #endregion

        #region DopBaseCollection

        /// <summary>
        /// If DescendDopBaseCollection starts nested visits through handlers like these, each adds
        /// one to _visitedNodeCount before the post hook runs. With two nested visits and a count
        /// of 10 on entry, the pre hook sees 11 and the post hook sees 13.
        /// </summary>
        public override void VisitDopBaseCollection(VDopBaseCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDopBaseCollection(VDopBaseCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessDopBaseCollection(item);
            DescendDopBaseCollection(item);
            PostProcessDopBaseCollection(item);
        }

        #endregion

        #region TableCollection

        /// <summary>
        /// Moving the increment after the hooks would change what every hook reads from the
        /// counter, so the step order here should stay aligned with the other handlers.
        /// </summary>
        public override void VisitTableCollection(VTableCollection item)
        {
            if (mPublisher != null)
            {
                // A new event object is created on each visit, so the number of allocated events
                // equals the number of visited elements whenever a publisher is attached.
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTableCollection(VTableCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessTableCollection(item);
            DescendTableCollection(item);
            PostProcessTableCollection(item);
        }

        #endregion

        #region InfoComponentCollection

        /// <summary>
        /// mPublisher is read at the moment of each visit. Attaching or detaching a publisher
        /// mid-traversal takes effect at the next handler call.
        /// </summary>
        public override void VisitInfoComponentCollection(VInfoComponentCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitInfoComponentCollection(VInfoComponentCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessInfoComponentCollection(item);
            DescendInfoComponentCollection(item);
            PostProcessInfoComponentCollection(item);
        }

        #endregion

        #region VehicleInformation

        /// <summary>
        /// This overrides the base visitor's member. Code holding a VOdxElementVisitor reference
        /// reaches this body when the runtime object is a VOdxElementTraverser, unless a further
        /// subclass overrides it again.
        /// </summary>
        public override void VisitVehicleInformation(VVehicleInformation item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVehicleInformation(VVehicleInformation item)"));
            }

            _visitedNodeCount++;

            // PreProcessVehicleInformation runs before DescendVehicleInformation, so any setup the
            // pre hook does is already in place for the descend step.
            PreProcessVehicleInformation(item);
            DescendVehicleInformation(item);
            PostProcessVehicleInformation(item);
        }

        #endregion

        #region VehicleInformationCollection

        /// <summary>
        /// Collection handlers and single-element handlers count alike. Visiting a
        /// VVehicleInformationCollection adds one, just as visiting a VVehicleInformation does, so
        /// the counter tallies handler calls, not leaf elements.
        /// </summary>
        public override void VisitVehicleInformationCollection(VVehicleInformationCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVehicleInformationCollection(VVehicleInformationCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessVehicleInformationCollection(item);
            DescendVehicleInformationCollection(item);
            PostProcessVehicleInformationCollection(item);
        }

        #endregion

        #region Value

        /// <summary>
        /// Nothing is returned. The results of a visit exist only as side effects on the publisher,
        /// the counter, and the three per-type methods.
        /// </summary>
        public override void VisitValue(VValue item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitValue(VValue item)"));
            }

            _visitedNodeCount++;

            // The three calls share no local state here. Anything the pre hook must hand to the
            // post hook has to travel through fields or through the item itself.
            PreProcessValue(item);
            DescendValue(item);
            PostProcessValue(item);
        }

        #endregion

        #region PhysMem

        /// <summary>
        /// Trace for a VPhysMem with a publisher set and a count of 0: one event is published, the
        /// count becomes 1, then the pre, descend and post methods run in turn.
        /// </summary>
        public override void VisitPhysMem(VPhysMem item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPhysMem(VPhysMem item)"));
            }

            _visitedNodeCount++;

            PreProcessPhysMem(item);
            DescendPhysMem(item);
            PostProcessPhysMem(item);
        }

        #endregion

        #region PhysSegmentCollection

        /// <summary>
        /// The literal includes the parameter list, so the message has the form of a call signature
        /// rather than a bare type name.
        /// </summary>
        public override void VisitPhysSegmentCollection(VPhysSegmentCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPhysSegmentCollection(VPhysSegmentCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessPhysSegmentCollection(item);
            DescendPhysSegmentCollection(item);
            PostProcessPhysSegmentCollection(item);
        }

        #endregion

        #region GatewayLogicalLink

        /// <summary>
        /// Without a publisher, this handler does only two things before its hooks: the null test
        /// and the increment.
        /// </summary>
        public override void VisitGatewayLogicalLink(VGatewayLogicalLink item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitGatewayLogicalLink(VGatewayLogicalLink item)"));
            }

            _visitedNodeCount++;

            PreProcessGatewayLogicalLink(item);
            DescendGatewayLogicalLink(item);
            PostProcessGatewayLogicalLink(item);
        }

        #endregion

        #region CompuPhysToInternal

        /// <summary>
        /// Publish is called before the counter changes. If Publish delivers the event before
        /// returning, a subscriber that reads the count sees the value from before this
        /// VCompuPhysToInternal was added.
        /// </summary>
        public override void VisitCompuPhysToInternal(VCompuPhysToInternal item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompuPhysToInternal(VCompuPhysToInternal item)"));
            }

            _visitedNodeCount++;

            PreProcessCompuPhysToInternal(item);
            DescendCompuPhysToInternal(item);
            PostProcessCompuPhysToInternal(item);
        }

        #endregion

        #region AddrdefPhysSegment

        /// <summary>
        /// There is no record of earlier visits apart from the counter. Visiting the same
        /// VAddrdefPhysSegment twice publishes twice, counts twice and runs the hooks twice.
        /// </summary>
        public override void VisitAddrdefPhysSegment(VAddrdefPhysSegment item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitAddrdefPhysSegment(VAddrdefPhysSegment item)"));
            }

            _visitedNodeCount++;

            PreProcessAddrdefPhysSegment(item);
            DescendAddrdefPhysSegment(item);
            PostProcessAddrdefPhysSegment(item);
        }

        #endregion

        #region PhysicalVehicleLink

        /// <summary>
        /// DescendPhysicalVehicleLink sits between the two hooks, so PostProcessPhysicalVehicleLink
        /// runs only after it returns normally.
        /// </summary>
        public override void VisitPhysicalVehicleLink(VPhysicalVehicleLink item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPhysicalVehicleLink(VPhysicalVehicleLink item)"));
            }

            _visitedNodeCount++;

            PreProcessPhysicalVehicleLink(item);
            DescendPhysicalVehicleLink(item);
            PostProcessPhysicalVehicleLink(item);
        }

        #endregion

        #region VehicleConnectorPinLinkCollection

        /// <summary>
        /// A handler for a further element type would follow this same shape: its own message
        /// literal, one increment, and its own PreProcess, Descend and PostProcess methods called
        /// in this order.
        /// </summary>
        public override void VisitVehicleConnectorPinLinkCollection(VVehicleConnectorPinLinkCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVehicleConnectorPinLinkCollection(VVehicleConnectorPinLinkCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessVehicleConnectorPinLinkCollection(item);
            DescendVehicleConnectorPinLinkCollection(item);
            PostProcessVehicleConnectorPinLinkCollection(item);
        }

        #endregion

        #region EcuMemConnector

        /// <summary>
        /// The parameter is typed as VEcuMemConnector, so the per-type methods get a strongly typed
        /// reference and need no cast.
        /// </summary>
        public override void VisitEcuMemConnector(VEcuMemConnector item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuMemConnector(VEcuMemConnector item)"));
            }

            _visitedNodeCount++;

            PreProcessEcuMemConnector(item);
            DescendEcuMemConnector(item);
            PostProcessEcuMemConnector(item);
        }

        #endregion

        #region FlashClassCollection

        /// <summary>
        /// The counter rises by one per call here no matter how many entries the
        /// VFlashClassCollection holds. Entries add to it only if they are visited through their
        /// own handlers.
        /// </summary>
        public override void VisitFlashClassCollection(VFlashClassCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFlashClassCollection(VFlashClassCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessFlashClassCollection(item);
            DescendFlashClassCollection(item);
            PostProcessFlashClassCollection(item);
        }

        #endregion

        #region SessionDesc

        /// <summary>
        /// Subscribers see one event per VSessionDesc visit, emitted on entry rather than on exit,
        /// so an event does not mean the hooks finished.
        /// </summary>
        public override void VisitSessionDesc(VSessionDesc item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSessionDesc(VSessionDesc item)"));
            }

            _visitedNodeCount++;

            PreProcessSessionDesc(item);
            DescendSessionDesc(item);
            PostProcessSessionDesc(item);
        }

        #endregion

        #region SessionDescCollection

        /// <summary>
        /// Publishing on entry also means this collection's event is raised before any event its
        /// descend step causes. Subscribers therefore see parent-before-child order when visits
        /// nest.
        /// </summary>
        public override void VisitSessionDescCollection(VSessionDescCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSessionDescCollection(VSessionDescCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessSessionDescCollection(item);
            DescendSessionDescCollection(item);
            PostProcessSessionDescCollection(item);
        }

        #endregion

        #region IdentDesc

        /// <summary>
        /// If PostProcessIdentDesc throws, the pre and descend work has already run, and this
        /// method does not undo it.
        /// </summary>
        public override void VisitIdentDesc(VIdentDesc item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitIdentDesc(VIdentDesc item)"));
            }

            _visitedNodeCount++;

            PreProcessIdentDesc(item);
            DescendIdentDesc(item);
            PostProcessIdentDesc(item);
        }

        #endregion

        #region IdentDescCollection

        /// <summary>
        /// After a complete traversal, _visitedNodeCount reflects every call to a handler of this
        /// kind, including this one for each VIdentDescCollection visited.
        /// </summary>
        public override void VisitIdentDescCollection(VIdentDescCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitIdentDescCollection(VIdentDescCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessIdentDescCollection(item);
            DescendIdentDescCollection(item);
            PostProcessIdentDescCollection(item);
        }

        #endregion

        #region HierarchyElementLinkCollection

        /// <summary>
        /// This handler makes no choice of its own. Every VHierarchyElementLinkCollection that
        /// reaches here gets all three per-type methods, so skipping work for some instances has to
        /// be decided inside those methods.
        /// </summary>
        public override void VisitHierarchyElementLinkCollection(VHierarchyElementLinkCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitHierarchyElementLinkCollection(VHierarchyElementLinkCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessHierarchyElementLinkCollection(item);
            DescendHierarchyElementLinkCollection(item);
            PostProcessHierarchyElementLinkCollection(item);
        }

        #endregion

        #region SdgSdChoiceCollection

        /// <summary>
        /// Building the event needs only the literal, not the item, so notification happens the
        /// same way even when the collection is empty.
        /// </summary>
        public override void VisitSdgSdChoiceCollection(VSdgSdChoiceCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSdgSdChoiceCollection(VSdgSdChoiceCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessSdgSdChoiceCollection(item);
            DescendSdgSdChoiceCollection(item);
            PostProcessSdgSdChoiceCollection(item);
        }

        #endregion

        #region CompanyDocInfoCollection

        /// <summary>
        /// This method only increments _visitedNodeCount and never resets it. Two traversals on the
        /// same instance keep adding to one count unless it is reset between them.
        /// </summary>
        public override void VisitCompanyDocInfoCollection(VCompanyDocInfoCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompanyDocInfoCollection(VCompanyDocInfoCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessCompanyDocInfoCollection(item);
            DescendCompanyDocInfoCollection(item);
            PostProcessCompanyDocInfoCollection(item);
        }

        #endregion

        #region DocRevisionCollection

        /// <summary>
        /// Trace with no publisher and a count of 7: the null test fails, the count becomes 8, and
        /// PreProcessDocRevisionCollection is the first hook to run.
        /// </summary>
        public override void VisitDocRevisionCollection(VDocRevisionCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDocRevisionCollection(VDocRevisionCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessDocRevisionCollection(item);
            DescendDocRevisionCollection(item);
            PostProcessDocRevisionCollection(item);
        }

        #endregion

        #region CompuConst

        /// <summary>
        /// Handlers here do not call one another directly. This method only forwards the
        /// VCompuConst to its own three methods, and reaching it depends on dispatch from its
        /// caller.
        /// </summary>
        public override void VisitCompuConst(VCompuConst item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompuConst(VCompuConst item)"));
            }

            _visitedNodeCount++;

            PreProcessCompuConst(item);
            DescendCompuConst(item);
            PostProcessCompuConst(item);
        }

        #endregion

        #region SizedefPhysSegment

        /// <summary>
        /// The event carries only the type constant and the literal, not the item. A subscriber
        /// learns which handler ran but not which VSizedefPhysSegment instance was visited.
        /// </summary>
        public override void VisitSizedefPhysSegment(VSizedefPhysSegment item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSizedefPhysSegment(VSizedefPhysSegment item)"));
            }

            _visitedNodeCount++;

            PreProcessSizedefPhysSegment(item);
            DescendSizedefPhysSegment(item);
            PostProcessSizedefPhysSegment(item);
        }

        #endregion

        #region FunctionalGroupRef

        /// <summary>
        /// Every handler here passes the same event type constant, so subscribers that filter by
        /// type receive all visitor events together, including this one.
        /// </summary>
        public override void VisitFunctionalGroupRef(VFunctionalGroupRef item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFunctionalGroupRef(VFunctionalGroupRef item)"));
            }

            _visitedNodeCount++;

            PreProcessFunctionalGroupRef(item);
            DescendFunctionalGroupRef(item);
            PostProcessFunctionalGroupRef(item);
        }

        #endregion

        #region NotInheritedDiagComm

        /// <summary>
        /// The pre hook is the earliest point where code specific to VNotInheritedDiagComm runs.
        /// The publish and count steps before it are identical for every type.
        /// </summary>
        public override void VisitNotInheritedDiagComm(VNotInheritedDiagComm item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitNotInheritedDiagComm(VNotInheritedDiagComm item)"));
            }

            _visitedNodeCount++;

            PreProcessNotInheritedDiagComm(item);
            DescendNotInheritedDiagComm(item);
            PostProcessNotInheritedDiagComm(item);
        }

        #endregion

        #region NotInheritedDiagCommCollection

        /// <summary>
        /// The pre and post hooks for the collection bracket the descend step. A post hook here can
        /// summarize after every nested visit the descend step triggered has returned.
        /// </summary>
        public override void VisitNotInheritedDiagCommCollection(VNotInheritedDiagCommCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitNotInheritedDiagCommCollection(VNotInheritedDiagCommCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessNotInheritedDiagCommCollection(item);
            DescendNotInheritedDiagCommCollection(item);
            PostProcessNotInheritedDiagCommCollection(item);
        }

        #endregion

        #region NotInheritedVariable

        /// <summary>
        /// This literal is the only place the event names a VNotInheritedVariable visit, so it must
        /// be kept in step with the method name by hand.
        /// </summary>
        public override void VisitNotInheritedVariable(VNotInheritedVariable item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitNotInheritedVariable(VNotInheritedVariable item)"));
            }

            _visitedNodeCount++;

            PreProcessNotInheritedVariable(item);
            DescendNotInheritedVariable(item);
            PostProcessNotInheritedVariable(item);
        }

        #endregion

        #region NotInheritedVariableCollection

        /// <summary>
        /// A null item still reaches all three methods unless one of them throws first. The handler
        /// neither returns early nor substitutes a default.
        /// </summary>
        public override void VisitNotInheritedVariableCollection(VNotInheritedVariableCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitNotInheritedVariableCollection(VNotInheritedVariableCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessNotInheritedVariableCollection(item);
            DescendNotInheritedVariableCollection(item);
            PostProcessNotInheritedVariableCollection(item);
        }

        #endregion

        #region MinMaxLengthType

        /// <summary>
        /// Worked count for a VMinMaxLengthType visited three times in one traversal starting from
        /// 0: the pre hook sees 1, 2 and 3 on successive visits, provided nothing else increments
        /// in between.
        /// </summary>
        public override void VisitMinMaxLengthType(VMinMaxLengthType item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMinMaxLengthType(VMinMaxLengthType item)"));
            }

            _visitedNodeCount++;

            PreProcessMinMaxLengthType(item);
            DescendMinMaxLengthType(item);
            PostProcessMinMaxLengthType(item);
        }

        #endregion

        #region System

        /// <summary>
        /// The handler for VSystem increments exactly once per call, like every other handler here,
        /// so no element type carries more weight than another in the count.
        /// </summary>
        public override void VisitSystem(VSystem item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSystem(VSystem item)"));
            }

            _visitedNodeCount++;

            PreProcessSystem(item);
            DescendSystem(item);
            PostProcessSystem(item);
        }

        #endregion

        #region SecurityMethod

        /// <summary>
        /// The pre and post hooks give two fixed points around DescendSecurityMethod. Work that
        /// must see the element both before and after descent belongs in them rather than in this
        /// method.
        /// </summary>
        public override void VisitSecurityMethod(VSecurityMethod item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSecurityMethod(VSecurityMethod item)"));
            }

            _visitedNodeCount++;

            PreProcessSecurityMethod(item);
            DescendSecurityMethod(item);
            PostProcessSecurityMethod(item);
        }

        #endregion

        #region BasicStructureLink

        /// <summary>
        /// All steps run in sequence on the calling thread. Nothing here is deferred or queued,
        /// apart from whatever mPublisher does with the event.
        /// </summary>
        public override void VisitBasicStructureLink(VBasicStructureLink item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitBasicStructureLink(VBasicStructureLink item)"));
            }

            _visitedNodeCount++;

            PreProcessBasicStructureLink(item);
            DescendBasicStructureLink(item);
            PostProcessBasicStructureLink(item);
        }

        #endregion

        #region NegResponse

        /// <summary>
        /// A publisher attached partway through a traversal receives events for VNegResponse and
        /// other elements only from that point on. The counter, by contrast, holds every visit
        /// since it was last set.
        /// </summary>
        public override void VisitNegResponse(VNegResponse item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitNegResponse(VNegResponse item)"));
            }

            _visitedNodeCount++;

            PreProcessNegResponse(item);
            DescendNegResponse(item);
            PostProcessNegResponse(item);
        }

        #endregion

        #region ProjectInfo

        /// <summary>
        /// The VOdxBaseEvent is constructed inside the null check, so no event object is created
        /// when no publisher is set.
        /// </summary>
        public override void VisitProjectInfo(VProjectInfo item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitProjectInfo(VProjectInfo item)"));
            }

            _visitedNodeCount++;

            PreProcessProjectInfo(item);
            DescendProjectInfo(item);
            PostProcessProjectInfo(item);
        }

        #endregion

        #region ProjectIdentCollection

        /// <summary>
        /// Descent into a VProjectIdentCollection is delegated entirely to
        /// DescendProjectIdentCollection. This method does not iterate the collection itself.
        /// </summary>
        public override void VisitProjectIdentCollection(VProjectIdentCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitProjectIdentCollection(VProjectIdentCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessProjectIdentCollection(item);
            DescendProjectIdentCollection(item);
            PostProcessProjectIdentCollection(item);
        }

        #endregion

        #region Segment

        /// <summary>
        /// There is no flag here that skips the descend step. Stopping descent below a VSegment has
        /// to happen inside DescendSegment.
        /// </summary>
        public override void VisitSegment(VSegment item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSegment(VSegment item)"));
            }

            _visitedNodeCount++;

            PreProcessSegment(item);
            DescendSegment(item);
            PostProcessSegment(item);
        }

        #endregion

        #region IdentIfLink

        /// <summary>
        /// Counting precedes all three hooks, so a VIdentIfLink is counted even when every hook
        /// returns immediately.
        /// </summary>
        public override void VisitIdentIfLink(VIdentIfLink item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitIdentIfLink(VIdentIfLink item)"));
            }

            _visitedNodeCount++;

            PreProcessIdentIfLink(item);
            DescendIdentIfLink(item);
            PostProcessIdentIfLink(item);
        }

        #endregion

        #region CompanyData

        /// <summary>
        /// Each VCompanyData counts once. If DescendCompanyDataCollection visits two entries
        /// through VisitCompanyData, the collection and its entries together add 3 to the count.
        /// </summary>
        public override void VisitCompanyData(VCompanyData item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompanyData(VCompanyData item)"));
            }

            _visitedNodeCount++;

            PreProcessCompanyData(item);
            DescendCompanyData(item);
            PostProcessCompanyData(item);
        }

        #endregion

        #region MultipleEcuJobLink

        /// <summary>
        /// Per-type method names follow the pattern PreProcess, Descend or PostProcess plus the
        /// type name without its leading V. The three called here must accept a VMultipleEcuJobLink
        /// for the class to compile.
        /// </summary>
        public override void VisitMultipleEcuJobLink(VMultipleEcuJobLink item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMultipleEcuJobLink(VMultipleEcuJobLink item)"));
            }

            _visitedNodeCount++;

            PreProcessMultipleEcuJobLink(item);
            DescendMultipleEcuJobLink(item);
            PostProcessMultipleEcuJobLink(item);
        }

        #endregion

        #region PosOffset

        /// <summary>
        /// For a VPosOffset with a publisher set, this method itself publishes exactly one event
        /// and increments once, regardless of what the three hooks then do.
        /// </summary>
        public override void VisitPosOffset(VPosOffset item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPosOffset(VPosOffset item)"));
            }

            _visitedNodeCount++;

            PreProcessPosOffset(item);
            DescendPosOffset(item);
            PostProcessPosOffset(item);
        }

        #endregion

        #region TeamMemberCollection

        /// <summary>
        /// If a VTeamMemberCollection and each VTeamMember inside it are visited through their
        /// handlers, subscribers get one event per object, collection first, because each handler
        /// publishes on entry.
        /// </summary>
        public override void VisitTeamMemberCollection(VTeamMemberCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTeamMemberCollection(VTeamMemberCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessTeamMemberCollection(item);
            DescendTeamMemberCollection(item);
            PostProcessTeamMemberCollection(item);
        }
        #endregion

        #region Dtc

        /// <summary>
        /// The only branch in this handler is the publisher test. Every other step runs
        /// unconditionally for each VDtc.
        /// </summary>
        public override void VisitDtc(VDtc item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDtc(VDtc item)"));
            }

            _visitedNodeCount++;

            PreProcessDtc(item);
            DescendDtc(item);
            PostProcessDtc(item);
        }

        #endregion

        #region PosResponseLink

        /// <summary>
        /// The number of events a subscriber receives matches _visitedNodeCount only if the
        /// publisher was attached for the whole traversal, because the count rises even when no
        /// event is sent.
        /// </summary>
        public override void VisitPosResponseLink(VPosResponseLink item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPosResponseLink(VPosResponseLink item)"));
            }

            _visitedNodeCount++;

            PreProcessPosResponseLink(item);
            DescendPosResponseLink(item);
            PostProcessPosResponseLink(item);
        }

        #endregion
 
        #region RequestLink

        /// <summary>
        /// This handler and the VRequest handler below share only the counter and the publisher.
        /// Their per-type methods are distinct.
        /// </summary>
        public override void VisitRequestLink(VRequestLink item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitRequestLink(VRequestLink item)"));
            }

            _visitedNodeCount++;

            PreProcessRequestLink(item);
            DescendRequestLink(item);
            PostProcessRequestLink(item);
        }

        #endregion

        #region Request

        /// <summary>
        /// Trace with a publisher and a count of 20: the event naming VisitRequest is published,
        /// the count becomes 21, then PreProcessRequest, DescendRequest and PostProcessRequest run
        /// with the same item.
        /// </summary>
        public override void VisitRequest(VRequest item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitRequest(VRequest item)"));
            }

            _visitedNodeCount++;

            PreProcessRequest(item);
            DescendRequest(item);
            PostProcessRequest(item);
        }

        #endregion

        #region MatchingParameter

        /// <summary>
        /// A hook that needs this element's position in the visit order can read _visitedNodeCount
        /// in PreProcessMatchingParameter, where the count already includes this element.
        /// </summary>
        public override void VisitMatchingParameter(VMatchingParameter item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMatchingParameter(VMatchingParameter item)"));
            }

            _visitedNodeCount++;

            PreProcessMatchingParameter(item);
            DescendMatchingParameter(item);
            PostProcessMatchingParameter(item);
        }

        #endregion

        #region MatchingParameterCollection

        /// <summary>
        /// The collection's pre and post hooks run once each, however many elements the descend
        /// step leads to.
        /// </summary>
        public override void VisitMatchingParameterCollection(VMatchingParameterCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMatchingParameterCollection(VMatchingParameterCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessMatchingParameterCollection(item);
            DescendMatchingParameterCollection(item);
            PostProcessMatchingParameterCollection(item);
        }

        #endregion

        #region RelatedDiagCommRef

        /// <summary>
        /// Nothing here is caught. An exception from Publish stops the visit before the counter
        /// changes or any hook runs.
        /// </summary>
        public override void VisitRelatedDiagCommRef(VRelatedDiagCommRef item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitRelatedDiagCommRef(VRelatedDiagCommRef item)"));
            }

            _visitedNodeCount++;

            PreProcessRelatedDiagCommRef(item);
            DescendRelatedDiagCommRef(item);
            PostProcessRelatedDiagCommRef(item);
        }

        #endregion
  
        #region ResponseCollection

        /// <summary>
        /// The handler is public, so it can be called directly as well as through dispatch. A
        /// direct call runs the same publish, count and hook sequence.
        /// </summary>
        public override void VisitResponseCollection(VResponseCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitResponseCollection(VResponseCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessResponseCollection(item);
            DescendResponseCollection(item);
            PostProcessResponseCollection(item);
        }

        #endregion

        #region CompanyDataCollection

        /// <summary>
        /// Compared with VisitCompanyData, only the parameter type, the message text and the hook
        /// names differ; the control flow is the same.
        /// </summary>
        public override void VisitCompanyDataCollection(VCompanyDataCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompanyDataCollection(VCompanyDataCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessCompanyDataCollection(item);
            DescendCompanyDataCollection(item);
            PostProcessCompanyDataCollection(item);
        }

        #endregion

        #region DiagCommProxyCollection

        /// <summary>
        /// If PreProcessDiagCommProxyCollection throws, the element has been counted and announced
        /// without any descent. Subscribers can therefore see events for elements whose processing
        /// never completed.
        /// </summary>
        public override void VisitDiagCommProxyCollection(VDiagCommProxyCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDiagCommProxyCollection(VDiagCommProxyCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessDiagCommProxyCollection(item);
            DescendDiagCommProxyCollection(item);
            PostProcessDiagCommProxyCollection(item);
        }

        #endregion

        #region RequestCollection

        /// <summary>
        /// The counter is shared by every handler on this instance, so it cannot tell how many
        /// VRequestCollection objects were visited. A per-type tally would have to be kept in the
        /// hooks.
        /// </summary>
        public override void VisitRequestCollection(VRequestCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitRequestCollection(VRequestCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessRequestCollection(item);
            DescendRequestCollection(item);
            PostProcessRequestCollection(item);
        }

        #endregion

        #region DtcDop

        /// <summary>
        /// The three per-type methods for VDtcDop receive only the item, so any further context
        /// they need must come from fields of the traverser.
        /// </summary>
        public override void VisitDtcDop(VDtcDop item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDtcDop(VDtcDop item)"));
            }

            _visitedNodeCount++;

            PreProcessDtcDop(item);
            DescendDtcDop(item);
            PostProcessDtcDop(item);
        }

        #endregion

        #region DtcProxyCollection

        /// <summary>
        /// With mPublisher null, a VDtcProxyCollection visit costs one comparison and one increment
        /// before the hooks, and no event is allocated.
        /// </summary>
        public override void VisitDtcProxyCollection(VDtcProxyCollection item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDtcProxyCollection(VDtcProxyCollection item)"));
            }

            _visitedNodeCount++;

            PreProcessDtcProxyCollection(item);
            DescendDtcProxyCollection(item);
            PostProcessDtcProxyCollection(item);
        }

        #endregion

        #region UnionValue

        /// <summary>
        /// This handler follows the same sequence as the rest: optional event, increment, then the
        /// three UnionValue methods.
        /// </summary>
        public override void VisitUnionValue(VUnionValue item)
        {
            if (mPublisher != null)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitUnionValue(VUnionValue item)"));
            }

            _visitedNodeCount++;

            PreProcessUnionValue(item);
            DescendUnionValue(item);
            // PostProcessUnionValue is the final action of the visit. When it returns, control
            // goes back to whichever caller dispatched this VUnionValue.
            PostProcessUnionValue(item);
        }

        #endregion
  
    }
}
