/*
 * Walks a tree of model elements by overriding the visit methods of VOdxElementVisitor. Every
 * visit method runs the same fixed sequence: it optionally publishes a visitor event, counts the
 * node, and then calls that type's PreProcess hook, its Descend method and its PostProcess hook,
 * in that order. The IEventPublisher passed at construction is the only thing that decides whether
 * the traversal is silent or reports each visit as a VOdxBaseEvent of type
 * ODX_EVENT_VISITOR_EVENTS. That event carries the visited method's signature as text. All visit
 * methods share one counter, _visitedNodeCount, which keeps growing until ResetVisitedNodeCount
 * sets it back to zero. Callers reset it before a run and read GetVisitedNodeCount after it, and
 * any change to the sequence has to be repeated in every method to keep them consistent.
 */
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    public partial class VOdxElementTraverser : VOdxElementVisitor
    {
        /// <summary>
        /// Holds the running total of visit calls on this instance. It starts at 0 by field
        /// default, because neither constructor sets it. No visit ever resets it, so successive
        /// traversals add up: a run of 5 visits followed by a run of 3 reads as 8 unless
        /// ResetVisitedNodeCount is called in between. As a uint in C#'s default unchecked context,
        /// it would wrap to 0 after 4294967295.
        /// </summary>
        private uint _visitedNodeCount;
        /// <summary>
        /// Builds a traverser that publishes nothing. With mPublisher null, every visit skips its
        /// publish step and only counts the node and runs the hooks.
        /// </summary>
        public VOdxElementTraverser()
        {
            mPublisher = null;
        }

        /// <summary>
        /// Builds a traverser that reports each visit to the given publisher before counting it.
        /// Passing null here behaves exactly like the parameterless constructor, because every
        /// visit tests mPublisher for null before using it.
        /// </summary>
        public VOdxElementTraverser(IEventPublisher publisher)
        {
            mPublisher = publisher;
        }

        /// <summary>
        /// Returns the running total without clearing it. It can therefore be read during a
        /// traversal, for instance from a PreProcess or PostProcess hook, as well as after the
        /// traversal ends.
        /// </summary>
        public uint GetVisitedNodeCount()
        {
            return _visitedNodeCount;
        }

        /// <summary>
        /// Sets the counter back to zero and leaves the publisher untouched. Call it before a
        /// traversal whose count should stand alone, since visits only ever add to the counter.
        /// </summary>
        public void ResetVisitedNodeCount()
        {
            _visitedNodeCount = 0;
        }
        /// <summary>
        /// This is the template shared by every visit method here: publish if a publisher exists,
        /// count, PreProcess, Descend, PostProcess. The class is public and not sealed, and this
        /// override is not sealed either. A subclass that overrides it again without calling base
        /// therefore skips the event, the count and all three calls.
        /// </summary>
        public override void VisitUnitGroup(VUnitGroup item)
        {
            // This null test is what makes publishing optional. Without it, a traverser built with
            // the parameterless constructor would throw NullReferenceException on its first visit.
            if (null != mPublisher)
            {
                // A new event object is built on every visit. All visits use the same event type,
                // so a subscriber can tell which kind of element was visited only from this
                // literal message text. The text has to be kept in step by hand if the method is
                // renamed. If Publish throws, the counter is not incremented and no hook runs for
                // this node.
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitUnitGroup(VUnitGroup item)"));
            }
            // Counting comes before the hooks, so a hook already sees this node included. Starting
            // from 0, a call here makes GetVisitedNodeCount return 1 inside PreProcessUnitGroup.
            // It also means the node stays counted even if a later step throws.
            _visitedNodeCount++;
            // Runs before Descend, so work on this node happens ahead of anything the descent
            // does. The item is passed on without a null check, so a null item is still published
            // and counted before it reaches this call.
            this.PreProcessUnitGroup(item);
            // Descent sits between the two hooks, so anything it calls finishes before
            // PostProcessUnitGroup sees the item.
            DescendUnitGroup(item);
            // Runs last, after descent returns. There is no try/finally, so this call is skipped
            // when PreProcess or Descend throws, and teardown placed here does not run in that
            // case.
            this.PostProcessUnitGroup(item);
        }

        public override void VisitUnitLink(VUnitLink item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitUnitLink(VUnitLink item)"));
            }
            _visitedNodeCount++;
            this.PreProcessUnitLink(item);
            DescendUnitLink(item);
            this.PostProcessUnitLink(item);
        }

        /// <summary>
        /// A collection node is counted like a single element: this call adds 1 for the collection
        /// itself. Any counts for its members come only from separate visit calls.
        /// </summary>
        public override void VisitUnitLinkCollection(VUnitLinkCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitUnitLinkCollection(VUnitLinkCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessUnitLinkCollection(item);
            DescendUnitLinkCollection(item);
            this.PostProcessUnitLinkCollection(item);
        }

        public override void VisitEncryptCompressMethod(VEncryptCompressMethod item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEncryptCompressMethod(VEncryptCompressMethod item)"));
            }
            _visitedNodeCount++;
            this.PreProcessEncryptCompressMethod(item);
            DescendEncryptCompressMethod(item);
            this.PostProcessEncryptCompressMethod(item);
        }

        /// <summary>
        /// No record of already visited items is kept. Visiting the same VSession twice publishes
        /// two events and adds 2 to the counter.
        /// </summary>
        public override void VisitSession(VSession item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSession(VSession item)"));
            }
            _visitedNodeCount++;
            this.PreProcessSession(item);
            DescendSession(item);
            this.PostProcessSession(item);
        }

        public override void VisitExpectedIdent(VExpectedIdent item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitExpectedIdent(VExpectedIdent item)"));
            }
            _visitedNodeCount++;
            this.PreProcessExpectedIdent(item);
            DescendExpectedIdent(item);
            this.PostProcessExpectedIdent(item);
        }

        public override void VisitExpectedIdentCollection(VExpectedIdentCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitExpectedIdentCollection(VExpectedIdentCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessExpectedIdentCollection(item);
            DescendExpectedIdentCollection(item);
            this.PostProcessExpectedIdentCollection(item);
        }

        /// <summary>
        /// Because this is an override, a caller holding this traverser as a VOdxElementVisitor
        /// reference still reaches this publishing and counting code through virtual dispatch.
        /// </summary>
        public override void VisitChecksum(VChecksum item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitChecksum(VChecksum item)"));
            }
            _visitedNodeCount++;
            this.PreProcessChecksum(item);
            DescendChecksum(item);
            this.PostProcessChecksum(item);
        }

        public override void VisitChecksumCollection(VChecksumCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitChecksumCollection(VChecksumCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessChecksumCollection(item);
            DescendChecksumCollection(item);
            this.PostProcessChecksumCollection(item);
        }

        public override void VisitSecurity(VSecurity item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSecurity(VSecurity item)"));
            }
            _visitedNodeCount++;
            this.PreProcessSecurity(item);
            DescendSecurity(item);
            this.PostProcessSecurity(item);
        }

        public override void VisitSecurityCollection(VSecurityCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSecurityCollection(VSecurityCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessSecurityCollection(item);
            DescendSecurityCollection(item);
            this.PostProcessSecurityCollection(item);
        }

        public override void VisitDatablockLink(VDatablockLink item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDatablockLink(VDatablockLink item)"));
            }
            _visitedNodeCount++;
            this.PreProcessDatablockLink(item);
            DescendDatablockLink(item);
            this.PostProcessDatablockLink(item);
        }

        public override void VisitDatablockLinkCollection(VDatablockLinkCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDatablockLinkCollection(VDatablockLinkCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessDatablockLinkCollection(item);
            DescendDatablockLinkCollection(item);
            this.PostProcessDatablockLinkCollection(item);
        }

        /// <summary>
        /// If the descent calls back into a visit method on this same instance, the inner call adds
        /// its own 1 before PostProcessSdg runs. For example, starting from 0, this outer VisitSdg
        /// plus one inner VisitSdgCaption leaves the counter at 2 when PostProcessSdg starts.
        /// </summary>
        public override void VisitSdg(VSdg item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSdg(VSdg item)"));
            }
            _visitedNodeCount++;
            this.PreProcessSdg(item);
            DescendSdg(item);
            this.PostProcessSdg(item);
        }

        public override void VisitSdgCollection(VSdgCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSdgCollection(VSdgCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessSdgCollection(item);
            DescendSdgCollection(item);
            this.PostProcessSdgCollection(item);
        }

        /// <summary>
        /// Events are published in call order and before counting. For nested calls on this
        /// instance, the outer item's event therefore comes before the inner item's, the same
        /// pre-order in which nodes are counted.
        /// </summary>
        public override void VisitOdxlink(VOdxlink item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitOdxlink(VOdxlink item)"));
            }
            _visitedNodeCount++;
            this.PreProcessOdxlink(item);
            DescendOdxlink(item);
            this.PostProcessOdxlink(item);
        }

        public override void VisitAudience(VAudience item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitAudience(VAudience item)"));
            }
            _visitedNodeCount++;
            this.PreProcessAudience(item);
            DescendAudience(item);
            this.PostProcessAudience(item);
        }

        public override void VisitCompanySpecificInfo(VCompanySpecificInfo item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompanySpecificInfo(VCompanySpecificInfo item)"));
            }
            _visitedNodeCount++;
            this.PreProcessCompanySpecificInfo(item);
            DescendCompanySpecificInfo(item);
            this.PostProcessCompanySpecificInfo(item);
        }

        public override void VisitRelatedDoc(VRelatedDoc item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitRelatedDoc(VRelatedDoc item)"));
            }
            _visitedNodeCount++;
            this.PreProcessRelatedDoc(item);
            DescendRelatedDoc(item);
            this.PostProcessRelatedDoc(item);
        }

        /// <summary>
        /// The message string includes the parameter list as well as the type name. A subscriber
        /// matching on this text must compare the whole signature, not just
        /// "VRelatedDocCollection".
        /// </summary>
        public override void VisitRelatedDocCollection(VRelatedDocCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitRelatedDocCollection(VRelatedDocCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessRelatedDocCollection(item);
            DescendRelatedDocCollection(item);
            this.PostProcessRelatedDocCollection(item);
        }

        public override void VisitVehicleConnector(VVehicleConnector item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVehicleConnector(VVehicleConnector item)"));
            }
            _visitedNodeCount++;
            this.PreProcessVehicleConnector(item);
            DescendVehicleConnector(item);
            this.PostProcessVehicleConnector(item);
        }

        public override void VisitVehicleConnectorPin(VVehicleConnectorPin item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVehicleConnectorPin(VVehicleConnectorPin item)"));
            }
            _visitedNodeCount++;
            this.PreProcessVehicleConnectorPin(item);
            DescendVehicleConnectorPin(item);
            this.PostProcessVehicleConnectorPin(item);
        }

        public override void VisitVehicleConnectorPinCollection(VVehicleConnectorPinCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVehicleConnectorPinCollection(VVehicleConnectorPinCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessVehicleConnectorPinCollection(item);
            DescendVehicleConnectorPinCollection(item);
            this.PostProcessVehicleConnectorPinCollection(item);
        }

        public override void VisitCompanyRevisionInfo(VCompanyRevisionInfo item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompanyRevisionInfo(VCompanyRevisionInfo item)"));
            }
            _visitedNodeCount++;
            this.PreProcessCompanyRevisionInfo(item);
            DescendCompanyRevisionInfo(item);
            this.PostProcessCompanyRevisionInfo(item);
        }

        public override void VisitCompanyDataLink(VCompanyDataLink item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompanyDataLink(VCompanyDataLink item)"));
            }
            _visitedNodeCount++;
            this.PreProcessCompanyDataLink(item);
            DescendCompanyDataLink(item);
            this.PostProcessCompanyDataLink(item);
        }

        /// <summary>
        /// A reference element gets its own visit, event and count, separate from VProtocol.
        /// Whether the target is reached from here is decided by DescendProtocolRef, not by this
        /// method.
        /// </summary>
        public override void VisitProtocolRef(VProtocolRef item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitProtocolRef(VProtocolRef item)"));
            }
            _visitedNodeCount++;
            this.PreProcessProtocolRef(item);
            DescendProtocolRef(item);
            this.PostProcessProtocolRef(item);
        }

        public override void VisitProtocol(VProtocol item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitProtocol(VProtocol item)"));
            }
            _visitedNodeCount++;
            this.PreProcessProtocol(item);
            DescendProtocol(item);
            this.PostProcessProtocol(item);
        }

        /// <summary>
        /// The hook and descent calls for VTable keep the same order as every other type. Code in
        /// PostProcessTable can therefore rely on PreProcessTable having completed for the same
        /// item.
        /// </summary>
        public override void VisitTable(VTable item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTable(VTable item)"));
            }
            _visitedNodeCount++;
            this.PreProcessTable(item);
            DescendTable(item);
            this.PostProcessTable(item);
        }


        /// <summary>
        /// Every visit type sends its events to the same mPublisher, with no per-type switch.
        /// Silencing events for admin data alone needs either a subscriber-side filter on the
        /// message text or an override of this method.
        /// </summary>
        public override void VisitAdminData(VAdminData item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitAdminData(VAdminData item)"));
            }
            _visitedNodeCount++;
            this.PreProcessAdminData(item);
            DescendAdminData(item);
            this.PostProcessAdminData(item);
        }

        public override void VisitDataObjectPropLink(VDataObjectPropLink item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDataObjectPropLink(VDataObjectPropLink item)"));
            }
            _visitedNodeCount++;
            this.PreProcessDataObjectPropLink(item);
            DescendDataObjectPropLink(item);
            this.PostProcessDataObjectPropLink(item);
        }

        /// <summary>
        /// The template never checks whether a collection is empty. An empty VRowWrapperCollection
        /// still costs one event and one count.
        /// </summary>
        public override void VisitRowWrapperCollection(VRowWrapperCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitRowWrapperCollection(VRowWrapperCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessRowWrapperCollection(item);
            DescendRowWrapperCollection(item);
            this.PostProcessRowWrapperCollection(item);
        }

        public override void VisitDynEndDopRef(VDynEndDopRef item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDynEndDopRef(VDynEndDopRef item)"));
            }
            _visitedNodeCount++;
            this.PreProcessDynEndDopRef(item);
            DescendDynEndDopRef(item);
            this.PostProcessDynEndDopRef(item);
        }

        public override void VisitParamCollection(VParamCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitParamCollection(VParamCollection item)"));
            }
            _visitedNodeCount++;
            // The hooks are called through this and Descend is called without it. Both forms call
            // the same instance's members, so the difference has no effect on behaviour.
            this.PreProcessParamCollection(item);
            DescendParamCollection(item);
            this.PostProcessParamCollection(item);
        }

        public override void VisitEnvDataDesc(VEnvDataDesc item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEnvDataDesc(VEnvDataDesc item)"));
            }
            _visitedNodeCount++;
            this.PreProcessEnvDataDesc(item);
            DescendEnvDataDesc(item);
            this.PostProcessEnvDataDesc(item);
        }

        public override void VisitParamLink(VParamLink item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitParamLink(VParamLink item)"));
            }
            _visitedNodeCount++;
            this.PreProcessParamLink(item);
            DescendParamLink(item);
            this.PostProcessParamLink(item);
        }

        public override void VisitOutParamIfLink(VOutParamIfLink item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitOutParamIfLink(VOutParamIfLink item)"));
            }
            _visitedNodeCount++;
            this.PreProcessOutParamIfLink(item);
            DescendOutParamIfLink(item);
            this.PostProcessOutParamIfLink(item);
        }

        public override void VisitEnvDataProxyCollection(VEnvDataProxyCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEnvDataProxyCollection(VEnvDataProxyCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessEnvDataProxyCollection(item);
            DescendEnvDataProxyCollection(item);
            this.PostProcessEnvDataProxyCollection(item);
        }

        public override void VisitTableStruct(VTableStruct item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTableStruct(VTableStruct item)"));
            }
            _visitedNodeCount++;
            this.PreProcessTableStruct(item);
            DescendTableStruct(item);
            this.PostProcessTableStruct(item);
        }

        public override void VisitTableKeyLink(VTableKeyLink item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTableKeyLink(VTableKeyLink item)"));
            }
            _visitedNodeCount++;
            this.PreProcessTableKeyLink(item);
            DescendTableKeyLink(item);
            this.PostProcessTableKeyLink(item);
        }

        /// <summary>
        /// Exceptions from the publisher, the hooks or the descent propagate to the caller
        /// unchanged. Nothing here catches them, and the counter keeps whatever increments already
        /// happened before the throw.
        /// </summary>
        public override void VisitModification(VModification item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitModification(VModification item)"));
            }
            _visitedNodeCount++;
            this.PreProcessModification(item);
            DescendModification(item);
            this.PostProcessModification(item);
        }

        public override void VisitDynamicEndmarkerField(VDynamicEndmarkerField item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDynamicEndmarkerField(VDynamicEndmarkerField item)"));
            }
            _visitedNodeCount++;
            this.PreProcessDynamicEndmarkerField(item);
            DescendDynamicEndmarkerField(item);
            this.PostProcessDynamicEndmarkerField(item);
        }

        public override void VisitMatchingComponent(VMatchingComponent item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMatchingComponent(VMatchingComponent item)"));
            }
            _visitedNodeCount++;
            this.PreProcessMatchingComponent(item);
            DescendMatchingComponent(item);
            this.PostProcessMatchingComponent(item);
        }

        public override void VisitMatchingComponentCollection(VMatchingComponentCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMatchingComponentCollection(VMatchingComponentCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessMatchingComponentCollection(item);
            DescendMatchingComponentCollection(item);
            this.PostProcessMatchingComponentCollection(item);
        }

        /// <summary>
        /// The visit returns nothing. The effects of the hooks and the descent are visible only
        /// through their own side effects, the published events and the counter.
        /// </summary>
        public override void VisitSingleEcuJob(VSingleEcuJob item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSingleEcuJob(VSingleEcuJob item)"));
            }
            _visitedNodeCount++;
            this.PreProcessSingleEcuJob(item);
            DescendSingleEcuJob(item);
            this.PostProcessSingleEcuJob(item);
        }

        public override void VisitProgCode(VProgCode item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitProgCode(VProgCode item)"));
            }
            _visitedNodeCount++;
            this.PreProcessProgCode(item);
            DescendProgCode(item);
            this.PostProcessProgCode(item);
        }

        public override void VisitProgCodeCollection(VProgCodeCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitProgCodeCollection(VProgCodeCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessProgCodeCollection(item);
            DescendProgCodeCollection(item);
            this.PostProcessProgCodeCollection(item);
        }

        public override void VisitInputParam(VInputParam item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitInputParam(VInputParam item)"));
            }
            _visitedNodeCount++;
            this.PreProcessInputParam(item);
            DescendInputParam(item);
            this.PostProcessInputParam(item);
        }

        public override void VisitInputParamCollection(VInputParamCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitInputParamCollection(VInputParamCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessInputParamCollection(item);
            DescendInputParamCollection(item);
            this.PostProcessInputParamCollection(item);
        }

        public override void VisitOutputParam(VOutputParam item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitOutputParam(VOutputParam item)"));
            }
            _visitedNodeCount++;
            this.PreProcessOutputParam(item);
            DescendOutputParam(item);
            this.PostProcessOutputParam(item);
        }

        public override void VisitOutputParamCollection(VOutputParamCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitOutputParamCollection(VOutputParamCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessOutputParamCollection(item);
            DescendOutputParamCollection(item);
            this.PostProcessOutputParamCollection(item);
        }

        /// <summary>
        /// Input, output and negative-output parameters each have their own visit, hooks and event
        /// text. Code that must handle every parameter kind has to be placed in each of the three
        /// pairs of PreProcess and PostProcess hooks.
        /// </summary>
        public override void VisitNegOutputParam(VNegOutputParam item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitNegOutputParam(VNegOutputParam item)"));
            }
            _visitedNodeCount++;
            this.PreProcessNegOutputParam(item);
            DescendNegOutputParam(item);
            this.PostProcessNegOutputParam(item);
        }

        public override void VisitNegOutputParamCollection(VNegOutputParamCollection item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitNegOutputParamCollection(VNegOutputParamCollection item)"));
            }
            _visitedNodeCount++;
            this.PreProcessNegOutputParamCollection(item);
            DescendNegOutputParamCollection(item);
            this.PostProcessNegOutputParamCollection(item);
        }

        /// <summary>
        /// The event is constructed only inside the null check, so a silent traverser allocates no
        /// event objects. Visiting 1000 VDataObjectProp items silently adds 1000 to the counter and
        /// creates no VOdxBaseEvent.
        /// </summary>
        public override void VisitDataObjectProp(VDataObjectProp item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDataObjectProp(VDataObjectProp item)"));
            }
            _visitedNodeCount++;
            this.PreProcessDataObjectProp(item);
            DescendDataObjectProp(item);
            this.PostProcessDataObjectProp(item);
        }

        public override void VisitSdgCaption(VSdgCaption item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSdgCaption(VSdgCaption item)"));
            }
            _visitedNodeCount++;
            this.PreProcessSdgCaption(item);
            DescendSdgCaption(item);
            this.PostProcessSdgCaption(item);
        }

        public override void VisitSizedefFilter(VSizedefFilter item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSizedefFilter(VSizedefFilter item)"));
            }
            _visitedNodeCount++;
            this.PreProcessSizedefFilter(item);
            DescendSizedefFilter(item);
            this.PostProcessSizedefFilter(item);
        }

        /// <summary>
        /// GetVisitedNodeCount mixes all element types. Counting only one kind, such as
        /// VAccessLevel, needs either a separate counter kept in PreProcessAccessLevel or a
        /// subscriber that counts this event's text.
        /// </summary>
        public override void VisitAccessLevel(VAccessLevel item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitAccessLevel(VAccessLevel item)"));
            }
            _visitedNodeCount++;
            this.PreProcessAccessLevel(item);
            DescendAccessLevel(item);
            this.PostProcessAccessLevel(item);
        }

        public override void VisitDescription(VDescription item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDescription(VDescription item)"));
            }
            _visitedNodeCount++;
            this.PreProcessDescription(item);
            DescendDescription(item);
            this.PostProcessDescription(item);
        }

        /// <summary>
        /// The sequence matches the other visits; only the blank line inside the publish block
        /// differs, and it changes nothing.
        /// </summary>
        public override void VisitDiagCommLink(VDiagCommLink item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDiagCommLink(VDiagCommLink item)"));

            }
            _visitedNodeCount++;
            this.PreProcessDiagCommLink(item);
            DescendDiagCommLink(item);
            this.PostProcessDiagCommLink(item);
        }

        public override void VisitCompuMethod(VCompuMethod item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompuMethod(VCompuMethod item)"));
            }
            _visitedNodeCount++;
            this.PreProcessCompuMethod(item);
            DescendCompuMethod(item);
            this.PostProcessCompuMethod(item);
        }

        public override void VisitPhysicalType(VPhysicalType item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPhysicalType(VPhysicalType item)"));
            }
            _visitedNodeCount++;
            this.PreProcessPhysicalType(item);
            DescendPhysicalType(item);
            this.PostProcessPhysicalType(item);
        }

        public override void VisitInternalConstr(VInternalConstr item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitInternalConstr(VInternalConstr item)"));
            }
            _visitedNodeCount++;
            this.PreProcessInternalConstr(item);
            DescendInternalConstr(item);
            this.PostProcessInternalConstr(item);
        }

        /// <summary>
        /// This is the last visit override and uses the same order as the rest. A traversal ending
        /// here has already counted this node before PostProcessFlashClassLink runs.
        /// </summary>
        public override void VisitFlashClassLink(VFlashClassLink item)
        {
            if (null != mPublisher)
            {
                mPublisher.Publish(new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFlashClassLink(VFlashClassLink item)"));
            }
            _visitedNodeCount++;
            this.PreProcessFlashClassLink(item);
            DescendFlashClassLink(item);
            this.PostProcessFlashClassLink(item);
        }

        /// <summary>
        /// Assigned only by the two constructors and read by every visit method. No method here
        /// reassigns it, so each instance keeps the publisher it was built with. Switching between
        /// silent and reporting runs therefore needs a second instance.
        /// </summary>
        private IEventPublisher mPublisher;
    }
}
