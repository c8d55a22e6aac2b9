    using System.Xml.Schema;
    using Vector.ODXToolset.ODX201EventPublisher;

    namespace Vector.ODXToolset.ODX201Model
    {
        /// <summary>
        /// Default traverser/descender for ODX elements.
        /// </summary>
        public partial class VOdxElementTraverser : VOdxElementVisitor
        {
            /// <summary>
            /// Implements the Visit() method for all VFwSignature objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitFwSignature(VFwSignature item)
            {
                // A null publisher is allowed: the visit then runs silently, with no highlight
                // event and no other change to the traversal.
                if (mPublisher != null)
                {
                    // The event text is this method's own signature written as a literal, so
                    // renaming the method or its parameter type does not change what listeners
                    // receive unless this string is edited too.
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFwSignature(VFwSignature item)")
                    );
                }

                // The count rises before any hook runs, so PreProcess, Descend and PostProcess all
                // see a total that already includes this node. If a hook throws, the node stays
                // counted.
                _visitedNodeCount++;
                // The order pre-process, descend, post-process is the contract for subclasses: pre
                // sees the node before any child, post only after every child has been visited.
                this.PreProcessFwSignature(item);
                // Descent is the only step that reaches the children; an override that skips it
                // leaves the whole subtree unvisited and uncounted.
                this.DescendFwSignature(item);
                // Runs only if PreProcess and Descend return normally, so an exception in either
                // leaves this node without its post-processing.
                this.PostProcessFwSignature(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VCodedConst objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitCodedConst(VCodedConst item)
            {
                // The publisher is checked again on every visit, so it can be set or cleared
                // between visits and each node follows whatever value is current.
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCodedConst(VCodedConst item)")
                    );
                }

                // Counted once per visit, not once per distinct object, so a constant reached
                // along two paths adds two.
                _visitedNodeCount++;
                // Pre-processing runs before the children are descended; any state it sets is
                // visible to them.
                this.PreProcessCodedConst(item);
                this.DescendCodedConst(item);
                // Post-processing follows the full subtree, so anything it gathers from the
                // children is complete by this point.
                this.PostProcessCodedConst(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VPhysConst objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitPhysConst(VPhysConst item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPhysConst(VPhysConst item)")
                    );
                }

                // The counter is raised before the hooks, so hooks never see a total that leaves
                // out the current node.
                _visitedNodeCount++;
                // The same three-step pattern holds here: pre before the children, then descent,
                // then post.
                this.PreProcessPhysConst(item);
                this.DescendPhysConst(item);
                this.PostProcessPhysConst(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VAddrdefFilter objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitAddrdefFilter(VAddrdefFilter item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitAddrdefFilter(VAddrdefFilter item)")
                    );
                }

                // Counted before filtering logic in the hooks runs, so a hook that ignores the
                // node still leaves it counted.
                _visitedNodeCount++;
                this.PreProcessAddrdefFilter(item);
                this.DescendAddrdefFilter(item);
                this.PostProcessAddrdefFilter(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VSessionLink objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitSessionLink(VSessionLink item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSessionLink(VSessionLink item)")
                    );
                }

                // The increment comes after the highlight event, so a listener reacting to the
                // event sees the count without this node.
                _visitedNodeCount++;
                this.PreProcessSessionLink(item);
                this.DescendSessionLink(item);
                this.PostProcessSessionLink(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VLengthDescriptor objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitLengthDescriptor(VLengthDescriptor item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitLengthDescriptor(VLengthDescriptor item)")
                    );
                }

                // Length descriptors follow the same order; a subclass that needs the child values
                // must read them in PostProcess, not PreProcess.
                _visitedNodeCount++;
                this.PreProcessLengthDescriptor(item);
                this.DescendLengthDescriptor(item);
                this.PostProcessLengthDescriptor(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VProjectInfoCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitProjectInfoCollection(VProjectInfoCollection item)
            {
                // The highlight event fires for the collection itself before any of its members,
                // so listeners see a parent event ahead of its children.
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitProjectInfoCollection(VProjectInfoCollection item)")
                    );
                }

                // The collection node is counted on its own, apart from its members; a collection
                // of n members adds n + 1 when each member is a visited element.
                _visitedNodeCount++;
                this.PreProcessProjectInfoCollection(item);
                // Descent over the members happens between the two hooks, so the hooks bracket the
                // whole member list.
                this.DescendProjectInfoCollection(item);
                this.PostProcessProjectInfoCollection(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VMem objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitMem(VMem item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMem(VMem item)")
                    );
                }

                // The count here includes memory nodes; the total is the sum over every element
                // type the traverser visits.
                _visitedNodeCount++;
                this.PreProcessMem(item);
                this.DescendMem(item);
                this.PostProcessMem(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VCompuScale objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitCompuScale(VCompuScale item)
            {
                // A scale published here is followed by events for its nested content, so event
                // order mirrors depth-first order.
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompuScale(VCompuScale item)")
                    );
                }

                // Incremented before pre-processing, like every other element, so counts stay
                // comparable across element types.
                _visitedNodeCount++;
                this.PreProcessCompuScale(item);
                this.DescendCompuScale(item);
                this.PostProcessCompuScale(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VCompuInverseValue objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitCompuInverseValue(VCompuInverseValue item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompuInverseValue(VCompuInverseValue item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessCompuInverseValue(item);
                this.DescendCompuInverseValue(item);
                this.PostProcessCompuInverseValue(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VBaseVariantRef objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitBaseVariantRef(VBaseVariantRef item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitBaseVariantRef(VBaseVariantRef item)")
                    );
                }

                // A reference node is counted as a node in its own right, apart from whatever it
                // refers to.
                _visitedNodeCount++;
                // The hook receives the reference element, not its target.
                this.PreProcessBaseVariantRef(item);
                this.DescendBaseVariantRef(item);
                this.PostProcessBaseVariantRef(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VInfoComponentLinkCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitInfoComponentLinkCollection(VInfoComponentLinkCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitInfoComponentLinkCollection(VInfoComponentLinkCollection item)")
                    );
                }

                // Collection visits use the same order as single elements, so a collection's
                // PostProcess runs after every member's PostProcess.
                _visitedNodeCount++;
                this.PreProcessInfoComponentLinkCollection(item);
                this.DescendInfoComponentLinkCollection(item);
                this.PostProcessInfoComponentLinkCollection(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VVehicleConnectorCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitVehicleConnectorCollection(VVehicleConnectorCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVehicleConnectorCollection(VVehicleConnectorCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessVehicleConnectorCollection(item);
                this.DescendVehicleConnectorCollection(item);
                this.PostProcessVehicleConnectorCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VLogicalLinkCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitLogicalLinkCollection(VLogicalLinkCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitLogicalLinkCollection(VLogicalLinkCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessLogicalLinkCollection(item);
                this.DescendLogicalLinkCollection(item);
                this.PostProcessLogicalLinkCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VEcuGroupCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitEcuGroupCollection(VEcuGroupCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuGroupCollection(VEcuGroupCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessEcuGroupCollection(item);
                this.DescendEcuGroupCollection(item);
                this.PostProcessEcuGroupCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VPhysicalVehicleLinkCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitPhysicalVehicleLinkCollection(VPhysicalVehicleLinkCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPhysicalVehicleLinkCollection(VPhysicalVehicleLinkCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessPhysicalVehicleLinkCollection(item);
                this.DescendPhysicalVehicleLinkCollection(item);
                this.PostProcessPhysicalVehicleLinkCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VDatablock objects in the tree.
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitDatablock(VDatablock item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDatablock(VDatablock item)")
                    );
                }

                // A datablock is counted once here, and its descendants add their own counts
                // during descent.
                _visitedNodeCount++;
                this.PreProcessDatablock(item);
                // Everything under the datablock is visited within this call, before
                // PostProcessDatablock starts.
                this.DescendDatablock(item);
                this.PostProcessDatablock(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VFlashdataLink objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitFlashdataLink(VFlashdataLink item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFlashdataLink(VFlashdataLink item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessFlashdataLink(item);
                this.DescendFlashdataLink(item);
                this.PostProcessFlashdataLink(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VFilterCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitFilterCollection(VFilterCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFilterCollection(VFilterCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessFilterCollection(item);
                this.DescendFilterCollection(item);
                this.PostProcessFilterCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VSegmentCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitSegmentCollection(VSegmentCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSegmentCollection(VSegmentCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessSegmentCollection(item);
                this.DescendSegmentCollection(item);
                this.PostProcessSegmentCollection(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VOwnIdent objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitOwnIdent(VOwnIdent item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitOwnIdent(VOwnIdent item)")
                    );
                }

                // Own-ident elements follow the fixed order; PostProcessOwnIdent sees a count that
                // includes all of its descendants.
                _visitedNodeCount++;
                this.PreProcessOwnIdent(item);
                this.DescendOwnIdent(item);
                this.PostProcessOwnIdent(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VOwnIdentCollections objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitOwnIdentCollection(VOwnIdentCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitOwnIdentCollection(VOwnIdentCollection item)")
                    );
                }

                // The collection is counted before its members, so at PreProcessOwnIdentCollection
                // the count includes the collection but none of its members.
                _visitedNodeCount++;
                this.PreProcessOwnIdentCollection(item);
                this.DescendOwnIdentCollection(item);
                this.PostProcessOwnIdentCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VIdentValueCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitIdentValueCollection(VIdentValueCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitIdentValueCollection(VIdentValueCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessIdentValueCollection(item);
                this.DescendIdentValueCollection(item);
                this.PostProcessIdentValueCollection(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VEcuSharedDataRef objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitEcuSharedDataRef(VEcuSharedDataRef item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuSharedDataRef(VEcuSharedDataRef item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessEcuSharedDataRef(item);
                this.DescendEcuSharedDataRef(item);
                this.PostProcessEcuSharedDataRef(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VVehicleModel objects in the tree.
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitVehicleModel(VVehicleModel item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVehicleModel(VVehicleModel item)")
                    );
                }

                // The vehicle model follows the same pattern; its PostProcess is among the last
                // hooks run for that subtree.
                _visitedNodeCount++;
                this.PreProcessVehicleModel(item);
                // Descent from here reaches every child of the model; skipping it in an override
                // drops the whole subtree from the count and from events.
                this.DescendVehicleModel(item);
                this.PostProcessVehicleModel(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VDataformat objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitDataformat(VDataformat item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDataformat(VDataformat item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessDataformat(item);
                this.DescendDataformat(item);
                this.PostProcessDataformat(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VNegResponseLink objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitNegResponseLink(VNegResponseLink item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitNegResponseLink(VNegResponseLink item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessNegResponseLink(item);
                this.DescendNegResponseLink(item);
                this.PostProcessNegResponseLink(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VMatchingRequestParam objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitMatchingRequestParam(VMatchingRequestParam item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMatchingRequestParam(VMatchingRequestParam item)")
                    );
                }

                // Counted before its hooks run, like every other element type.
                _visitedNodeCount++;
                this.PreProcessMatchingRequestParam(item);
                this.DescendMatchingRequestParam(item);
                this.PostProcessMatchingRequestParam(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VSd objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitSd(VSd item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSd(VSd item)")
                    );
                }

                // The same order applies; any data gathered in PostProcessSd already includes its
                // children.
                _visitedNodeCount++;
                this.PreProcessSd(item);
                this.DescendSd(item);
                this.PostProcessSd(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VCompuRationalCoeffs objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitCompuRationalCoeffs(VCompuRationalCoeffs item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompuRationalCoeffs(VCompuRationalCoeffs item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessCompuRationalCoeffs(item);
                this.DescendCompuRationalCoeffs(item);
                this.PostProcessCompuRationalCoeffs(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VInternFlashdata objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitInternFlashdata(VInternFlashdata item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitInternFlashdata(VInternFlashdata item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessInternFlashdata(item);
                this.DescendInternFlashdata(item);
                this.PostProcessInternFlashdata(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VComparamRef objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitComparamRef(VComparamRef item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitComparamRef(VComparamRef item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessComparamRef(item);
                this.DescendComparamRef(item);
                this.PostProcessComparamRef(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VComparamRefCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitComparamRefCollection(VComparamRefCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitComparamRefCollection(VComparamRefCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessComparamRefCollection(item);
                this.DescendComparamRefCollection(item);
                this.PostProcessComparamRefCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VEcuSharedDataLinkCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitEcuSharedDataLinkCollection(VEcuSharedDataLinkCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuSharedDataLinkCollection(VEcuSharedDataLinkCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessEcuSharedDataLinkCollection(item);
                this.DescendEcuSharedDataLinkCollection(item);
                this.PostProcessEcuSharedDataLinkCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VDynIdDefModeInfoCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitDynIdDefModeInfoCollection(VDynIdDefModeInfoCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDynIdDefModeInfoCollection(VDynIdDefModeInfoCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessDynIdDefModeInfoCollection(item);
                this.DescendDynIdDefModeInfoCollection(item);
                this.PostProcessDynIdDefModeInfoCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VEcuMemCollection objects in the tree.
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitEcuMemCollection(VEcuMemCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuMemCollection(VEcuMemCollection item)")
                    );
                }

                // A memory collection adds one to the count for itself, and its members are
                // counted during descent.
                _visitedNodeCount++;
                this.PreProcessEcuMemCollection(item);
                this.DescendEcuMemCollection(item);
                this.PostProcessEcuMemCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VEcuMemConnectorCollection objects in the tree.
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitEcuMemConnectorCollection(VEcuMemConnectorCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuMemConnectorCollection(VEcuMemConnectorCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessEcuMemConnectorCollection(item);
                this.DescendEcuMemConnectorCollection(item);
                this.PostProcessEcuMemConnectorCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VReserved objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitReserved(VReserved item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitReserved(VReserved item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessReserved(item);
                this.DescendReserved(item);
                this.PostProcessReserved(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VSessionCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitSessionCollection(VSessionCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSessionCollection(VSessionCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessSessionCollection(item);
                this.DescendSessionCollection(item);
                this.PostProcessSessionCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VDatablockCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitDatablockCollection(VDatablockCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDatablockCollection(VDatablockCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessDatablockCollection(item);
                this.DescendDatablockCollection(item);
                this.PostProcessDatablockCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VFlashdataCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitFlashdataCollection(VFlashdataCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFlashdataCollection(VFlashdataCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessFlashdataCollection(item);
                this.DescendFlashdataCollection(item);
                this.PostProcessFlashdataCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VDtcLink objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitDtcLink(VDtcLink item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDtcLink(VDtcLink item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessDtcLink(item);
                this.DescendDtcLink(item);
                this.PostProcessDtcLink(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VOem objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitOem(VOem item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitOem(VOem item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessOem(item);
                this.DescendOem(item);
                this.PostProcessOem(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VTableKey objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitTableKey(VTableKey item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTableKey(VTableKey item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessTableKey(item);
                this.DescendTableKey(item);
                this.PostProcessTableKey(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VNegOffset objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitNegOffset(VNegOffset item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitNegOffset(VNegOffset item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessNegOffset(item);
                this.DescendNegOffset(item);
                this.PostProcessNegOffset(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VGlobalNegResponse objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitGlobalNegResponse(VGlobalNegResponse item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitGlobalNegResponse(VGlobalNegResponse item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessGlobalNegResponse(item);
                this.DescendGlobalNegResponse(item);
                this.PostProcessGlobalNegResponse(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VStandardLengthType objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitStandardLengthType(VStandardLengthType item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitStandardLengthType(VStandardLengthType item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessStandardLengthType(item);
                this.DescendStandardLengthType(item);
                this.PostProcessStandardLengthType(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VFlashClassLinkCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitFlashClassLinkCollection(VFlashClassLinkCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFlashClassLinkCollection(VFlashClassLinkCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessFlashClassLinkCollection(item);
                this.DescendFlashClassLinkCollection(item);
                this.PostProcessFlashClassLinkCollection(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VComparamCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitComparamCollection(VComparamCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitComparamCollection(VComparamCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessComparamCollection(item);
                this.DescendComparamCollection(item);
                this.PostProcessComparamCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VDataObjectPropCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitDataObjectPropCollection(VDataObjectPropCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDataObjectPropCollection(VDataObjectPropCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessDataObjectPropCollection(item);
                this.DescendDataObjectPropCollection(item);
                this.PostProcessDataObjectPropCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VProtocolLinkCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitProtocolLinkCollection(VProtocolLinkCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitProtocolLinkCollection(VProtocolLinkCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessProtocolLinkCollection(item);
                this.DescendProtocolLinkCollection(item);
                this.PostProcessProtocolLinkCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VRelatedDiagCommRefCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitRelatedDiagCommRefCollection(VRelatedDiagCommRefCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitRelatedDiagCommRefCollection(VRelatedDiagCommRefCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessRelatedDiagCommRefCollection(item);
                this.DescendRelatedDiagCommRefCollection(item);
                this.PostProcessRelatedDiagCommRefCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VDiagService objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitDiagService(VDiagService item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDiagService(VDiagService item)")
                    );
                }

                // A diagnostic service is counted before pre-processing, so the count
                // PreProcessDiagService sees already includes the service but none of its
                // children.
                _visitedNodeCount++;
                this.PreProcessDiagService(item);
                // Service children are visited here, between the two hooks, so
                // PostProcessDiagService always sees them done.
                this.DescendDiagService(item);
                this.PostProcessDiagService(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VPosResponseLinkCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitPosResponseLinkCollection(VPosResponseLinkCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPosResponseLinkCollection(VPosResponseLinkCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessPosResponseLinkCollection(item);
                this.DescendPosResponseLinkCollection(item);
                this.PostProcessPosResponseLinkCollection(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VNegResponseLinkCollection objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitNegResponseLinkCollection(VNegResponseLinkCollection item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitNegResponseLinkCollection(VNegResponseLinkCollection item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessNegResponseLinkCollection(item);
                this.DescendNegResponseLinkCollection(item);
                this.PostProcessNegResponseLinkCollection(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VInParamIfLink objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitInParamIfLink(VInParamIfLink item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitInParamIfLink(VInParamIfLink item)")
                    );
                }

                _visitedNodeCount++;
                this.PreProcessInParamIfLink(item);
                this.DescendInParamIfLink(item);
                this.PostProcessInParamIfLink(item);
            }


            /// <summary>
            /// Implements the Visit() method for all VAllValue objects in the tree
            /// </summary>
            /// <param name="item">The element to be visited.</param>
            public override void VisitAllValue(VAllValue item)
            {
                if (mPublisher != null)
                {
                    mPublisher.Publish(
                        new VOdxBaseEvent(VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitAllValue(VAllValue item)")
                    );
                }

                // The count includes this node before any hook runs, matching every other element
                // type.
                _visitedNodeCount++;
                this.PreProcessAllValue(item);
                this.DescendAllValue(item);
                this.PostProcessAllValue(item);
            }

            /// <summary>
            /// Implements the Visit() method for all VDoubleCollection objects in the tree.
            /// </summary>
            /// <param name="visited"> The element to be visited.</param>
            public override void VisitDoubleCollection(VDoubleCollection visited)
            {
            }

            /// <summary>
            /// Implements the Visit() method for all VStringCollection objects in the tree.
            /// </summary>
            /// <param name="visited">The element to be visited.</param>
            public override void VisitStringCollection(VStringCollection visited)
            {
            }

            /// <summary>
            /// Implements the Visit() method for all VCharAccCollection objects in the tree.
            /// </summary>
            /// <param name="visited">The element to be visited.</param>
            public override void VisitCharAccCollection(VCharAccCollection visited)
            {
            }


            // Pre-Process nodes. Pre-Process is the call that is performed before the current element's child elements are processed
            protected virtual void PreProcessUnitGroup(VUnitGroup item)
            {
                // Pre-process hooks fall back to the shared DefaultProcess, so an override that
                // does not call it loses that shared handling for this type only.
                DefaultProcess(item);
            }

            /// <summary>
            /// Shared handling applies, and it runs before the link's children are descended.
            /// </summary>
            protected virtual void PreProcessUnitLink(VUnitLink item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// The collection gets shared handling before its members do; the members then get
            /// their own pre-process calls.
            /// </summary>
            protected virtual void PreProcessUnitLinkCollection(VUnitLinkCollection item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// Uses the default pre-processing; an override here changes only this element type.
            /// </summary>
            protected virtual void PreProcessEncryptCompressMethod(VEncryptCompressMethod item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// The session gets shared handling before its children are descended.
            /// </summary>
            protected virtual void PreProcessSession(VSession item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// Uses DefaultProcess, so the shared handling runs once for this element before its
            /// children.
            /// </summary>
            protected virtual void PreProcessExpectedIdent(VExpectedIdent item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// The collection is pre-processed before each member's own hook runs.
            /// </summary>
            protected virtual void PreProcessExpectedIdentCollection(VExpectedIdentCollection item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// Uses the default pre-processing; it runs before the checksum's children.
            /// </summary>
            protected virtual void PreProcessChecksum(VChecksum item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// Pre-processing here covers the collection itself, not its members.
            /// </summary>
            protected virtual void PreProcessChecksumCollection(VChecksumCollection item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// Shared handling runs before the security element's children are visited.
            /// </summary>
            protected virtual void PreProcessSecurity(VSecurity item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// The collection is handled before its members, which get their own pre-process calls.
            /// </summary>
            protected virtual void PreProcessSecurityCollection(VSecurityCollection item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// The link element receives the shared handling, not the block it links to.
            /// </summary>
            protected virtual void PreProcessDatablockLink(VDatablockLink item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// The collection hook runs once, ahead of its members' hooks.
            /// </summary>
            protected virtual void PreProcessDatablockLinkCollection(VDatablockLinkCollection item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// Runs the shared handling before the group's children, which may include nested
            /// groups that pass through this hook again.
            /// </summary>
            protected virtual void PreProcessSdg(VSdg item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// The collection is handled before its groups, which get their own pre-process calls.
            /// </summary>
            protected virtual void PreProcessSdgCollection(VSdgCollection item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// Default handling applies to the link element itself.
            /// </summary>
            protected virtual void PreProcessOdxlink(VOdxlink item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// Collection pre-processing comes ahead of each link's own hook.
            /// </summary>
            protected virtual void PreProcessOdxlinkCollection(VOdxlinkCollection item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// Uses the shared default; overriding changes only audience elements.
            /// </summary>
            protected virtual void PreProcessAudience(VAudience item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// Shared handling runs before the element's children are descended.
            /// </summary>
            protected virtual void PreProcessCompanySpecificInfo(VCompanySpecificInfo item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// The document element gets the default handling before its children.
            /// </summary>
            protected virtual void PreProcessRelatedDoc(VRelatedDoc item)
            {
                DefaultProcess(item);
            }

            /// <summary>
            /// The collection hook runs before every member's own pre-process call.
            /// </summary>
            protected virtual void PreProcessRelatedDocCollection(VRelatedDocCollection item)
            {
                DefaultProcess(item);
            }
        }
    }
