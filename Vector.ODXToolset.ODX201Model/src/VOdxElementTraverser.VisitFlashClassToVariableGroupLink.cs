/*
 * Each Visit override below runs one fixed sequence for its element type. If a publisher is
 * attached, it first announces the call with a visitor-events event whose text is the method's own
 * signature. It then adds one to the shared _visitedNodeCount and calls that type's PreProcess,
 * Descend and PostProcess hooks, in that order. The type-specific work lives in the hooks; the
 * overrides only announce, count and order them. Collection types get overrides of their own and
 * are announced and counted like single elements. Nothing is caught, so an exception from any hook
 * ends the method there and skips the hooks after it.
 */
namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Implementation for the "Traverser Design-Pattern".
    /// This is the common base type for all traverser implementations.
    /// </summary>
    public partial class VOdxElementTraverser : VOdxElementVisitor
    {
        /// <summary />
        public override void VisitFlashClass(VFlashClass item) 
        {
            // The publisher is optional: when mPublisher is null the method skips announcing and
            // goes straight to counting and the hooks, so the traversal runs the same with or
            // without a listener. The field is read on every call, so a publisher assigned between
            // two Visit calls takes effect from the next call onward.
            if (this.mPublisher != null)
            {
                // The event text is a literal copy of this method's signature, not something
                // derived at run time, so renaming the method or its parameter type leaves the old
                // text in published events until this literal is edited to match.
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFlashClass(VFlashClass item)"));
            }

            // The count rises before any hook runs, so the node is counted even if
            // PreProcessFlashClass throws. It rises once per call, so visiting the same item twice
            // counts it twice.
            this._visitedNodeCount++;
	        // The pre hook sees the item before anything beneath it is descended into, so set-up
	        // that later work on children relies on belongs here rather than in the post hook.
	        PreProcessFlashClass(item);
	        // Descent sits between the two hooks. If it reaches children through overrides like
	        // these, each child's whole pre, descend and post sequence finishes before
	        // PostProcessFlashClass runs, giving the order parent pre, child pre, child post,
	        // parent post.
	        DescendFlashClass(item);
	        // This runs only when both earlier hooks returned normally; with no try/finally, an
	        // exception thrown during descent leaves this hook uncalled.
	        PostProcessFlashClass(item);
        }
        /// <summary />
        public override void VisitOdx(VOdx item) 
        {
            // As in every override here, the event is published before the count changes, so a
            // listener is notified about a VOdx before that node is added to _visitedNodeCount.
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitOdx(VOdx item)"));
            }

            // Worked example: starting from zero, suppose DescendOdx visits one
            // VDiagLayerContainerCollection holding one VDiagLayerContainer through these
            // overrides. Each override adds exactly one, so the count ends at 3.
            this._visitedNodeCount++;
	        PreProcessOdx(item);
	        DescendOdx(item);
	        PostProcessOdx(item);
        }
        /// <summary />
        public override void VisitDiagLayerContainer(VDiagLayerContainer item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDiagLayerContainer(VDiagLayerContainer item)"));
            }

            // One counter is shared by all overrides, so it reports total Visit calls across every
            // element type, not a count for each type.
            this._visitedNodeCount++;
	        PreProcessDiagLayerContainer(item);
	        DescendDiagLayerContainer(item);
	        PostProcessDiagLayerContainer(item);
        }
        /// <summary />
        public override void VisitDiagLayerContainerCollection(VDiagLayerContainerCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDiagLayerContainerCollection(VDiagLayerContainerCollection item)"));
            }

            // A collection is counted as a node of its own, apart from its items. A collection of
            // two containers visited through these overrides therefore adds three, not two.
            this._visitedNodeCount++;
	        PreProcessDiagLayerContainerCollection(item);
	        DescendDiagLayerContainerCollection(item);
	        PostProcessDiagLayerContainerCollection(item);
        }
        /// <summary />
        public override void VisitComparamSpec(VComparamSpec item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitComparamSpec(VComparamSpec item)"));
            }

            this._visitedNodeCount++;
	        PreProcessComparamSpec(item);
	        // Each override calls exactly its own PreProcess, Descend and PostProcess trio, so
	        // this method compiles only while all three ComparamSpec hooks exist with a
	        // VComparamSpec parameter.
	        DescendComparamSpec(item);
	        PostProcessComparamSpec(item);
        }
        /// <summary />
        public override void VisitComparamSpecCollection(VComparamSpecCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitComparamSpecCollection(VComparamSpecCollection item)"));
            }

            // The collection's pre hook runs before any of its contents are descended into, so it
            // sees the collection as a whole before individual specs are handled.
            this._visitedNodeCount++;
	        PreProcessComparamSpecCollection(item);
	        DescendComparamSpecCollection(item);
	        PostProcessComparamSpecCollection(item);
        }
        /// <summary />
        public override void VisitVehicleInfoSpec(VVehicleInfoSpec item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVehicleInfoSpec(VVehicleInfoSpec item)"));
            }

            this._visitedNodeCount++;
	        PreProcessVehicleInfoSpec(item);
	        // Whatever DescendVehicleInfoSpec reaches is handled between this spec's pre and post
	        // hooks, so state set up in PreProcessVehicleInfoSpec is in place throughout the
	        // descent.
	        DescendVehicleInfoSpec(item);
	        PostProcessVehicleInfoSpec(item);
        }
        /// <summary />
        public override void VisitVehicleInfoSpecCollection(VVehicleInfoSpecCollection item) 
        {
            if (this.mPublisher != null)
            {
                // The event type is the same visitor-events value in every override; listeners can
                // tell visited types apart only through the signature text.
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVehicleInfoSpecCollection(VVehicleInfoSpecCollection item)"));
            }

            this._visitedNodeCount++;
	        PreProcessVehicleInfoSpecCollection(item);
	        DescendVehicleInfoSpecCollection(item);
	        PostProcessVehicleInfoSpecCollection(item);
        }
        /// <summary />
        public override void VisitFlash(VFlash item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFlash(VFlash item)"));
            }

            this._visitedNodeCount++;
	        PreProcessFlash(item);
	        DescendFlash(item);
	        // The post hook runs after descent returns, so it can act on results gathered from
	        // everything beneath this VFlash.
	        PostProcessFlash(item);
        }
        /// <summary />
        public override void VisitFlashCollection(VFlashCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFlashCollection(VFlashCollection item)"));
            }

            // The increment happens even if the collection holds nothing to descend into, so an
            // empty VFlashCollection still adds one to the count.
            this._visitedNodeCount++;
	        PreProcessFlashCollection(item);
	        DescendFlashCollection(item);
	        PostProcessFlashCollection(item);
        }
        /// <summary />
        public override void VisitMultipleEcuJobSpec(VMultipleEcuJobSpec item) 
        {
            if (this.mPublisher != null)
            {
                // The event object is created only inside the null check, so nothing is allocated
                // for it when no publisher is attached.
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMultipleEcuJobSpec(VMultipleEcuJobSpec item)"));
            }

            this._visitedNodeCount++;
	        PreProcessMultipleEcuJobSpec(item);
	        DescendMultipleEcuJobSpec(item);
	        PostProcessMultipleEcuJobSpec(item);
        }
        /// <summary />
        public override void VisitMultipleEcuJobSpecCollection(VMultipleEcuJobSpecCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMultipleEcuJobSpecCollection(VMultipleEcuJobSpecCollection item)"));
            }

            this._visitedNodeCount++;
	        // This hook runs before DescendMultipleEcuJobSpecCollection, so any per-collection
	        // set-up is done before the first job spec beneath it is reached.
	        PreProcessMultipleEcuJobSpecCollection(item);
	        DescendMultipleEcuJobSpecCollection(item);
	        PostProcessMultipleEcuJobSpecCollection(item);
        }
        /// <summary />
        public override void VisitEcuGroup(VEcuGroup item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuGroup(VEcuGroup item)"));
            }

            this._visitedNodeCount++;
	        PreProcessEcuGroup(item);
	        // The override itself does not test item for null; it passes the argument straight to
	        // the hooks, so any handling of a null group is left to them.
	        DescendEcuGroup(item);
	        PostProcessEcuGroup(item);
        }
        /// <summary />
        public override void VisitLogicalLinkLink(VLogicalLinkLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitLogicalLinkLink(VLogicalLinkLink item)"));
            }

            this._visitedNodeCount++;
	        PreProcessLogicalLinkLink(item);
	        // Whether descending a link reaches the element it refers to depends on
	        // DescendLogicalLinkLink; this override only fixes when that descent happens relative
	        // to the two hooks.
	        DescendLogicalLinkLink(item);
	        PostProcessLogicalLinkLink(item);
        }
        /// <summary />
        public override void VisitLogicalLinkLinkCollection(VLogicalLinkLinkCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitLogicalLinkLinkCollection(VLogicalLinkLinkCollection item)"));
            }

            // The count for the collection is taken before its links are descended into, so at the
            // time of PreProcessLogicalLinkLinkCollection the collection is already counted but
            // none of its items are.
            this._visitedNodeCount++;
	        PreProcessLogicalLinkLinkCollection(item);
	        DescendLogicalLinkLinkCollection(item);
	        PostProcessLogicalLinkLinkCollection(item);
        }
        /// <summary />
        public override void VisitVehicleType(VVehicleType item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVehicleType(VVehicleType item)"));
            }

            this._visitedNodeCount++;
	        PreProcessVehicleType(item);
	        DescendVehicleType(item);
	        // With no try/finally around the earlier calls, PostProcessVehicleType sees only
	        // traversals that completed; a failure during descent leaves this item without its
	        // post step.
	        PostProcessVehicleType(item);
        }
        /// <summary />
        public override void VisitUnitSpec(VUnitSpec item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitUnitSpec(VUnitSpec item)"));
            }

            this._visitedNodeCount++;
	        // Pre-processing the unit spec comes before its unit groups, units and dimensions, if
	        // any, are reached by the descent.
	        PreProcessUnitSpec(item);
	        DescendUnitSpec(item);
	        PostProcessUnitSpec(item);
        }
        /// <summary />
        public override void VisitUnitGroupCollection(VUnitGroupCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitUnitGroupCollection(VUnitGroupCollection item)"));
            }

            this._visitedNodeCount++;
	        PreProcessUnitGroupCollection(item);
	        // The group collection is descended between its own two hooks, so work on the groups
	        // it contains nests inside the collection's pre and post steps.
	        DescendUnitGroupCollection(item);
	        PostProcessUnitGroupCollection(item);
        }
        /// <summary />
        public override void VisitUnit(VUnit item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitUnit(VUnit item)"));
            }

            this._visitedNodeCount++;
	        PreProcessUnit(item);
	        // A unit's descent is bracketed by PreProcessUnit and PostProcessUnit, so anything the
	        // pre hook records stays available until the post hook runs.
	        DescendUnit(item);
	        PostProcessUnit(item);
        }
        /// <summary />
        public override void VisitUnitCollection(VUnitCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitUnitCollection(VUnitCollection item)"));
            }

            this._visitedNodeCount++;
	        PreProcessUnitCollection(item);
	        DescendUnitCollection(item);
	        // Runs after every unit reached by DescendUnitCollection has finished, so this is the
	        // point where totals over the collection are complete.
	        PostProcessUnitCollection(item);
        }
        /// <summary />
        public override void VisitPhysicalDimension(VPhysicalDimension item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPhysicalDimension(VPhysicalDimension item)"));
            }

            // Each VPhysicalDimension visited adds exactly one to the shared counter, whichever
            // parent it was reached from.
            this._visitedNodeCount++;
	        PreProcessPhysicalDimension(item);
	        DescendPhysicalDimension(item);
	        PostProcessPhysicalDimension(item);
        }
        /// <summary />
        public override void VisitPhysicalDimensionCollection(VPhysicalDimensionCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPhysicalDimensionCollection(VPhysicalDimensionCollection item)"));
            }

            // As with the other collection overrides, this adds one for the collection itself, on
            // top of whatever its dimensions add when they are visited.
            this._visitedNodeCount++;
	        PreProcessPhysicalDimensionCollection(item);
	        DescendPhysicalDimensionCollection(item);
	        PostProcessPhysicalDimensionCollection(item);
        }
        /// <summary />
        public override void VisitBaseVariantLink(VBaseVariantLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitBaseVariantLink(VBaseVariantLink item)"));
            }

            this._visitedNodeCount++;
	        // The pre hook runs even for a link, before any descent, so link-level bookkeeping can
	        // happen whether or not the descent follows the reference.
	        PreProcessBaseVariantLink(item);
	        DescendBaseVariantLink(item);
	        PostProcessBaseVariantLink(item);
        }
        /// <summary />
        public override void VisitBaseVariant(VBaseVariant item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitBaseVariant(VBaseVariant item)"));
            }

            this._visitedNodeCount++;
	        PreProcessBaseVariant(item);
	        // Descent into a base variant happens only after PreProcessBaseVariant returns; if
	        // that hook throws, nothing beneath the variant is visited.
	        DescendBaseVariant(item);
	        PostProcessBaseVariant(item);
        }
        /// <summary />
        public override void VisitModelYear(VModelYear item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitModelYear(VModelYear item)"));
            }

            this._visitedNodeCount++;
	        // VModelYear follows the same three-step order, with the pre hook always before
	        // descent and post after it when no exception intervenes.
	        PreProcessModelYear(item);
	        DescendModelYear(item);
	        PostProcessModelYear(item);
        }
        /// <summary />
        public override void VisitPhysicalDimensionLink(VPhysicalDimensionLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitPhysicalDimensionLink(VPhysicalDimensionLink item)"));
            }

            this._visitedNodeCount++;
	        PreProcessPhysicalDimensionLink(item);
	        // How far this descent goes, including whether it follows the linked dimension, is
	        // decided inside DescendPhysicalDimensionLink, not here.
	        DescendPhysicalDimensionLink(item);
	        PostProcessPhysicalDimensionLink(item);
        }
        /// <summary />
        public override void VisitVt(VVt item) 
        {
            // The null check is repeated inside each override instead of being shared, so a change
            // to the announce step has to be made in every Visit method.
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVt(VVt item)"));
            }

            this._visitedNodeCount++;
	        PreProcessVt(item);
	        DescendVt(item);
	        PostProcessVt(item);
        }
        /// <summary />
        public override void VisitComparamSpecLink(VComparamSpecLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitComparamSpecLink(VComparamSpecLink item)"));
            }

            this._visitedNodeCount++;
	        PreProcessComparamSpecLink(item);
	        // Descent for the link sits between its two hooks; if it visits the referenced spec
	        // through VisitComparamSpec, that spec is counted again as a separate node.
	        DescendComparamSpecLink(item);
	        PostProcessComparamSpecLink(item);
        }
        /// <summary />
        public override void VisitEcuProxy(VEcuProxy item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuProxy(VEcuProxy item)"));
            }

            this._visitedNodeCount++;
	        // The proxy's pre hook runs after the node has already been counted and announced.
	        PreProcessEcuProxy(item);
	        DescendEcuProxy(item);
	        PostProcessEcuProxy(item);
        }
        /// <summary />
        public override void VisitCompuDefaultValue(VCompuDefaultValue item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitCompuDefaultValue(VCompuDefaultValue item)"));
            }

            this._visitedNodeCount++;
	        PreProcessCompuDefaultValue(item);
	        // Even a default value goes through full descent, so any nested parts it has are
	        // handled between its pre and post steps.
	        DescendCompuDefaultValue(item);
	        PostProcessCompuDefaultValue(item);
        }
        /// <summary />
        public override void VisitDopBaseLink(VDopBaseLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDopBaseLink(VDopBaseLink item)"));
            }

            this._visitedNodeCount++;
	        PreProcessDopBaseLink(item);
	        // Any type-specific handling for the link, including whether the referenced object is
	        // visited, lives in DescendDopBaseLink.
	        DescendDopBaseLink(item);
	        PostProcessDopBaseLink(item);
        }
        /// <summary />
        public override void VisitByteStream(VByteStream item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitByteStream(VByteStream item)"));
            }

            // A byte stream is counted like any other node: one per Visit call, regardless of its
            // contents or size.
            this._visitedNodeCount++;
	        PreProcessByteStream(item);
	        DescendByteStream(item);
	        PostProcessByteStream(item);
        }
        /// <summary />
        public override void VisitChecksumResult(VChecksumResult item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitChecksumResult(VChecksumResult item)"));
            }

            this._visitedNodeCount++;
	        PreProcessChecksumResult(item);
	        DescendChecksumResult(item);
	        // The post hook for a checksum result runs only if both the pre hook and the descent
	        // finished without throwing.
	        PostProcessChecksumResult(item);
        }
        /// <summary />
        public override void VisitEcuMemLink(VEcuMemLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuMemLink(VEcuMemLink item)"));
            }

            this._visitedNodeCount++;
	        PreProcessEcuMemLink(item);
	        DescendEcuMemLink(item);
	        // Post-processing follows the descent, so anything DescendEcuMemLink produced is
	        // visible here.
	        PostProcessEcuMemLink(item);
        }
        /// <summary />
        public override void VisitEcuMem(VEcuMem item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEcuMem(VEcuMem item)"));
            }

            this._visitedNodeCount++;
	        // Pre-processing of VEcuMem comes before any of its contents are descended into.
	        PreProcessEcuMem(item);
	        DescendEcuMem(item);
	        PostProcessEcuMem(item);
        }
        /// <summary />
        public override void VisitSwVariable(VSwVariable item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitSwVariable(VSwVariable item)"));
            }

            this._visitedNodeCount++;
	        PreProcessSwVariable(item);
	        DescendSwVariable(item);
	        // Any exception from DescendSwVariable skips this hook and propagates to the caller,
	        // which in a nested traversal is the parent's descent.
	        PostProcessSwVariable(item);
        }
        /// <summary />
        public override void VisitInfoComponentLink(VInfoComponentLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitInfoComponentLink(VInfoComponentLink item)"));
            }

            this._visitedNodeCount++;
	        PreProcessInfoComponentLink(item);
	        // The override places no limit on depth; how deep traversal goes from an
	        // info-component link depends only on DescendInfoComponentLink.
	        DescendInfoComponentLink(item);
	        PostProcessInfoComponentLink(item);
        }
        /// <summary />
        public override void VisitHierarchyElementLink(VHierarchyElementLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitHierarchyElementLink(VHierarchyElementLink item)"));
            }

            this._visitedNodeCount++;
	        PreProcessHierarchyElementLink(item);
	        // Descent is bracketed by this link's pre and post hooks; if it visits the referenced
	        // element, the work for that element nests inside them.
	        DescendHierarchyElementLink(item);
	        PostProcessHierarchyElementLink(item);
        }
        /// <summary />
        public override void VisitValidityFor(VValidityFor item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitValidityFor(VValidityFor item)"));
            }

            this._visitedNodeCount++;
	        PreProcessValidityFor(item);
	        DescendValidityFor(item);
	        // As in the other overrides, this is the last step, and nothing runs after it inside
	        // the method.
	        PostProcessValidityFor(item);
        }
        /// <summary />
        public override void VisitMultipleEcuJob(VMultipleEcuJob item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMultipleEcuJob(VMultipleEcuJob item)"));
            }

            this._visitedNodeCount++;
	        // The job's pre hook runs before anything beneath the job is visited.
	        PreProcessMultipleEcuJob(item);
	        DescendMultipleEcuJob(item);
	        PostProcessMultipleEcuJob(item);
        }
        /// <summary />
        public override void VisitMultipleEcuJobCollection(VMultipleEcuJobCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMultipleEcuJobCollection(VMultipleEcuJobCollection item)"));
            }

            // One is added for the job collection before any job it holds is visited and counted.
            this._visitedNodeCount++;
	        PreProcessMultipleEcuJobCollection(item);
	        DescendMultipleEcuJobCollection(item);
	        PostProcessMultipleEcuJobCollection(item);
        }
        /// <summary />
        public override void VisitDiagDataDictionarySpec(VDiagDataDictionarySpec item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDiagDataDictionarySpec(VDiagDataDictionarySpec item)"));
            }

            this._visitedNodeCount++;
	        // Pre-processing the dictionary spec comes first, so set-up done here applies to
	        // everything its descent reaches.
	        PreProcessDiagDataDictionarySpec(item);
	        DescendDiagDataDictionarySpec(item);
	        PostProcessDiagDataDictionarySpec(item);
        }
        /// <summary />
        public override void VisitFunctClass(VFunctClass item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFunctClass(VFunctClass item)"));
            }

            this._visitedNodeCount++;
	        PreProcessFunctClass(item);
	        // Descent is bracketed by the class's pre and post hooks.
	        DescendFunctClass(item);
	        PostProcessFunctClass(item);
        }
        /// <summary />
        public override void VisitFunctClassCollection(VFunctClassCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFunctClassCollection(VFunctClassCollection item)"));
            }

            // Empty or not, the collection adds exactly one to _visitedNodeCount on each call.
            this._visitedNodeCount++;
	        PreProcessFunctClassCollection(item);
	        DescendFunctClassCollection(item);
	        PostProcessFunctClassCollection(item);
        }
        /// <summary />
        public override void VisitEnvDataDescLink(VEnvDataDescLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitEnvDataDescLink(VEnvDataDescLink item)"));
            }

            this._visitedNodeCount++;
	        PreProcessEnvDataDescLink(item);
	        DescendEnvDataDescLink(item);
	        // The link's post hook runs only after a descent that completed normally.
	        PostProcessEnvDataDescLink(item);
        }
        /// <summary />
        public override void VisitTableEntry(VTableEntry item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTableEntry(VTableEntry item)"));
            }

            this._visitedNodeCount++;
	        PreProcessTableEntry(item);
	        // Descent for a table entry happens between its hooks, so nested elements are
	        // processed inside the entry's pre and post steps.
	        DescendTableEntry(item);
	        PostProcessTableEntry(item);
        }
        /// <summary />
        public override void VisitTableRowLink(VTableRowLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitTableRowLink(VTableRowLink item)"));
            }

            this._visitedNodeCount++;
	        PreProcessTableRowLink(item);
	        // What this descent reaches from the row link is decided by DescendTableRowLink; the
	        // override guarantees only that it runs after the pre hook and before the post hook.
	        DescendTableRowLink(item);
	        PostProcessTableRowLink(item);
        }
        /// <summary />
        public override void VisitLengthKey(VLengthKey item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitLengthKey(VLengthKey item)"));
            }

            this._visitedNodeCount++;
	        // The pre hook follows publishing and counting, so a length key is already announced
	        // and counted when it runs.
	        PreProcessLengthKey(item);
	        DescendLengthKey(item);
	        PostProcessLengthKey(item);
        }
        /// <summary />
        public override void VisitLeadingLengthInfoType(VLeadingLengthInfoType item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitLeadingLengthInfoType(VLeadingLengthInfoType item)"));
            }

            this._visitedNodeCount++;
	        PreProcessLeadingLengthInfoType(item);
	        // Descent for the leading-length info follows its pre hook and precedes its post hook.
	        DescendLeadingLengthInfoType(item);
	        PostProcessLeadingLengthInfoType(item);
        }
        /// <summary />
        public override void VisitFunctionalGroup(VFunctionalGroup item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitFunctionalGroup(VFunctionalGroup item)"));
            }

            this._visitedNodeCount++;
	        // The group's pre hook runs before any of the group's contents are descended into.
	        PreProcessFunctionalGroup(item);
	        DescendFunctionalGroup(item);
	        PostProcessFunctionalGroup(item);
        }
        /// <summary />
        public override void VisitDiagVariableProxyCollection(VDiagVariableProxyCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDiagVariableProxyCollection(VDiagVariableProxyCollection item)"));
            }

            this._visitedNodeCount++;
	        // The proxy collection gets its own pre hook, separate from any hooks for the items it
	        // holds.
	        PreProcessDiagVariableProxyCollection(item);
	        DescendDiagVariableProxyCollection(item);
	        PostProcessDiagVariableProxyCollection(item);
        }
        /// <summary />
        public override void VisitVariableGroup(VVariableGroup item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVariableGroup(VVariableGroup item)"));
            }

            this._visitedNodeCount++;
	        PreProcessVariableGroup(item);
	        // The descent into a variable group is bracketed by its own pre and post hooks.
	        DescendVariableGroup(item);
	        PostProcessVariableGroup(item);
        }
        /// <summary />
        public override void VisitVariableGroupCollection(VVariableGroupCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVariableGroupCollection(VVariableGroupCollection item)"));
            }

            // The collection adds one for itself; each group visited beneath it adds its own one.
            this._visitedNodeCount++;
	        PreProcessVariableGroupCollection(item);
	        DescendVariableGroupCollection(item);
	        PostProcessVariableGroupCollection(item);
        }
        /// <summary />
        public override void VisitAccessLevelCollection(VAccessLevelCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitAccessLevelCollection(VAccessLevelCollection item)"));
            }

            this._visitedNodeCount++;
	        // The collection-level pre hook runs once per Visit call, before any access level
	        // beneath it is handled.
	        PreProcessAccessLevelCollection(item);
	        DescendAccessLevelCollection(item);
	        PostProcessAccessLevelCollection(item);
        }
        /// <summary />
        public override void VisitParentRefCollection(VParentRefCollection item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitParentRefCollection(VParentRefCollection item)"));
            }

            this._visitedNodeCount++;
	        // Like the other collection overrides, this pre hook sees the collection before any of
	        // its references are descended into.
	        PreProcessParentRefCollection(item);
	        DescendParentRefCollection(item);
	        PostProcessParentRefCollection(item);
        }
        /// <summary />
        public override void VisitMemberLogicalLink(VMemberLogicalLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitMemberLogicalLink(VMemberLogicalLink item)"));
            }

            this._visitedNodeCount++;
	        PreProcessMemberLogicalLink(item);
	        // Whether the logical link a member refers to is visited is left to
	        // DescendMemberLogicalLink.
	        DescendMemberLogicalLink(item);
	        PostProcessMemberLogicalLink(item);
        }
        /// <summary />
        public override void VisitProjectIdent(VProjectIdent item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitProjectIdent(VProjectIdent item)"));
            }

            this._visitedNodeCount++;
	        // Pre-processing of the project identifier happens after it has been announced and
	        // counted.
	        PreProcessProjectIdent(item);
	        DescendProjectIdent(item);
	        PostProcessProjectIdent(item);
        }
        /// <summary />
        public override void VisitParamLengthInfoType(VParamLengthInfoType item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitParamLengthInfoType(VParamLengthInfoType item)"));
            }

            this._visitedNodeCount++;
	        PreProcessParamLengthInfoType(item);
	        // Descent for the parameter length info sits between its pre and post hooks.
	        DescendParamLengthInfoType(item);
	        PostProcessParamLengthInfoType(item);
        }
        /// <summary />
        public override void VisitLengthKeyLink(VLengthKeyLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitLengthKeyLink(VLengthKeyLink item)"));
            }

            this._visitedNodeCount++;
	        // The link's pre hook runs before any descent, whether or not that descent follows the
	        // referenced key.
	        PreProcessLengthKeyLink(item);
	        DescendLengthKeyLink(item);
	        PostProcessLengthKeyLink(item);
        }
        /// <summary />
        public override void VisitDiagVariable(VDiagVariable item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitDiagVariable(VDiagVariable item)"));
            }

            this._visitedNodeCount++;
	        // Pre-processing of a diagnostic variable runs before whatever its descent reaches.
	        PreProcessDiagVariable(item);
	        DescendDiagVariable(item);
	        PostProcessDiagVariable(item);
        }
        /// <summary />
        public override void VisitVariableGroupLink(VVariableGroupLink item) 
        {
            if (this.mPublisher != null)
            {
                this.mPublisher.Publish(new Vector.ODXToolset.ODX201EventPublisher.VOdxBaseEvent(ODX201EventPublisher.VEventType.ODX_EVENT_VISITOR_EVENTS, "VisitVariableGroupLink(VVariableGroupLink item)"));
            }

            this._visitedNodeCount++;
	        PreProcessVariableGroupLink(item);
	        DescendVariableGroupLink(item);
	        // Last step for a variable-group link; it runs after its descent completes, so any
	        // work on a group reached through the link is already finished.
	        PostProcessVariableGroupLink(item);
        }
    }
}
