/*
 * Runs the ODX 2.0.1 model through numbered steps on one growing model: a factory-built container
 * with base variants, the tag-driven read protocol, id registration and ODXLINK resolution, SNREF
 * resolution through a caller's resolver, traversal with an event publisher, edit-mode changes,
 * XPath, cloning and the model cache. The steps share odx, dlc, bv1, bv2, the service and the
 * link, so their order matters: step 3 resolves the link before step 5 breaks and restores it, and
 * step 6 removes BV_2, the layer holding the DIAG-COMM-REF. MakeLayer and the two nested classes
 * serve single steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vector.ODXToolset.ODX201EventPublisher;
using Vector.ODXToolset.ODX201Model;

namespace Example
{
    /// <summary>
    /// The jobs of the ODX 2.0.1 model (Vector.ODXToolset.ODX201Model), each on a small model built in code.
    /// </summary>
    public static class Odx201ModelExample
    {
        public static void Run()
        {
            Console.WriteLine("== 004 ODX 2.0.1 model ==");
            VOdxFactory f = VOdxFactory.Instance();

            // 1. Build a model tree with the factory and navigate it.
            VOdx odx = f.MakeOdx();
            // The factory is given the parent, but the container is attached to odx by HandleTag
            // below, and the [0] lookup relies on that.
            VDiagLayerContainer dlc = f.MakeDiagLayerContainer(odx, VOdxTagEnum.OT_DiagLayerContainer);
            dlc.SetShortName("DLC");
            odx.HandleTag(VOdxTagEnum.OT_DiagLayerContainer, dlc);
            VBaseVariant bv1 = MakeLayer(dlc, "BV_1", "BV1");
            VBaseVariant bv2 = MakeLayer(dlc, "BV_2", "BV2");
            // This is the same dlc, read back through the root's container list.
            VDiagLayerContainer first = odx.DiagLayerContainerCollection()[0];
            Console.WriteLine("1 build: " + first.GetShortName() + " holds "
                + string.Join(", ", first.DiagLayerCollection().Select(l => l.GetShortName()))
                + "; parent of BV_2 is " + bv2.GetParent().GetXmlTag() + ", root is ODX: " + (bv2.GetRootElement() == odx));

            // 2. The read protocol: MakeX, Handle* for the values, HandleTag to attach, VEnumMapper for attributes.
            VDiagDataDictionarySpec ddds = f.MakeDiagDataDictionarySpec(bv1, VOdxTagEnum.OT_DiagDataDictionarySpec);
            // The DOP's parent is the dictionary spec's DOP list, the collection it is attached to
            // later.
            VDataObjectProp dop = f.MakeDataObjectProp(ddds.DopBaseCollection(), VOdxTagEnum.OT_DataObjectProp);
            // Sets the short name by tag, the way a reader feeding parsed XML would.
            dop.HandleString(VOdxTagEnum.OT_ShortName, "DOP_Speed");
            dop.SetId("DOP1");
            VPhysicalType pt = f.MakePhysicalType(dop, VOdxTagEnum.OT_PhysicalType);
            // The mapper turns the ODX text into the enum value; GetPhysicalDataTypeStr in the
            // printout turns it back.
            pt.SetBaseDataType(VEnumMapper.Instance().GetPhysicalDataType("A_UINT32"));
            // The bool reports whether the physical type accepted the precision tag.
            bool precision = pt.HandleUInt(VOdxTagEnum.OT_Precision, 2);
            // && stops at the first failed attach; the order is child into parent, from the
            // physical type up to the layer.
            bool attached = dop.HandleTag(VOdxTagEnum.OT_PhysicalType, pt)
                && ddds.DopBaseCollection().HandleTag(VOdxTagEnum.OT_DataObjectProp, dop)
                && bv1.HandleTag(VOdxTagEnum.OT_DiagDataDictionarySpec, ddds);
            // A physical type offered under the dictionary-spec tag is expected to return false;
            // the printout inverts it as "refused".
            bool refused = bv1.HandleTag(VOdxTagEnum.OT_DiagDataDictionarySpec, pt);
            Console.WriteLine("2 read: precision " + precision + ", attached " + attached + ", wrong child refused " + !refused
                + "; BV_1 has " + bv1.GetDiagDataDictionarySpec().DopBaseCollection().Count() + " DOP of type "
                + VEnumMapper.Instance().GetPhysicalDataTypeStr(pt.GetBaseDataType()) + "; A_BYTEFIELD -> "
                + VEnumMapper.Instance().GetSessionSubElemType("A_BYTEFIELD"));

            // 3. Register ids and resolve ODXLINKs: BV_2 holds a DIAG-COMM-REF to a service of BV_1.
            VDiagService service = f.MakeDiagService(bv1.DiagCommProxyCollection(), VOdxTagEnum.OT_DiagService);
            service.SetShortName("DS_Read");
            service.SetId("DS1");
            // Added directly to the collection instead of through HandleTag.
            bv1.DiagCommProxyCollection().Add(service);
            VDiagCommLink commRef = f.MakeDiagCommLink(bv2.DiagCommProxyCollection(), VOdxTagEnum.OT_DiagCommRef);
            VOdxlink link = f.MakeOdxlink(commRef, VOdxTagEnum.OT_Odxlink);
            // "DS1" matches the service id set above.
            link.SetIdRef("DS1");
            commRef.SetLink(link);
            bv2.DiagCommProxyCollection().Add(commRef);
            // Ids are registered before links are resolved, so DS1 is in the map when the resolver
            // looks it up.
            odx.Accept(new IdRefMapAdder(odx));
            odx.Accept(new OdxlinkResolver(odx));
            Console.WriteLine("3 links: " + odx.GetIdRefMap().Count() + " ids, " + odx.OdxLinkSet().Count() + " link(s); ID-REF DS1 -> "
                + ((VDiagService)link.GetReferencable()).GetShortName() + "; DIAG-COMM-REF HasDiagComm " + commRef.HasDiagComm()
                + " -> " + commRef.GetDiagComm().GetShortName() + " (" + service.References().Count() + " reference)");

            // 4. Resolve an SNREF through the caller's resolver handed to VOdx.Intialize.
            odx.Intialize(new LayerSnrefResolver());
            // The SNREF is parented to a DOP reference on BV_2, while the lookup layer is passed
            // separately to HasDataObjectProp.
            VDataObjectPropLink dopRef = f.MakeDataObjectPropLink(bv2, VOdxTagEnum.OT_DopSnref);
            VSnref snref = f.MakeSnref(dopRef, VOdxTagEnum.OT_Snref);
            snref.SetShortName("DOP_Speed");
            dopRef.SetLink(snref);
            // With LayerSnrefResolver, bv1 finds DOP_Speed in its dictionary spec; bv2 was never
            // given a spec, so the resolver returns null for it.
            bool found = dopRef.HasDataObjectProp(bv1);
            Console.WriteLine("4 snref: DOP_Speed in BV_1 found " + found + " -> id " + dopRef.GetDataObjectProp().GetId()
                + "; in BV_2 found " + dopRef.HasDataObjectProp(bv2));

            // 5. Traverse every element; the trace events reach the publisher handed to the traverser.
            TracePublisher trace = new TracePublisher();
            // The traverser sends its trace events to this publisher.
            VOdxElementTraverser traverser = new VOdxElementTraverser(trace);
            odx.Accept(traverser);
            // Events[0] assumes the traversal published at least one event.
            Console.WriteLine("5 traverse: " + traverser.GetVisitedNodeCount() + " elements visited, " + trace.Events.Count
                + " events, first \"" + trace.Events[0].GetMessage() + "\"");

            // An unresolvable link is reported through the root's event.
            List<string> warnings = new List<string>();
            // Subscribed before the link is broken, so the warning from the next resolve is
            // caught.
            odx.OdxEvent += e => warnings.Add(e.GetEventType() + ": " + e.GetMessage());
            // DS_GONE is not in the id map, so the link cannot resolve.
            link.SetIdRef("DS_GONE");
            odx.OdxLinkSet().ResolveReferences(false);
            Console.WriteLine("5 events: ResolveReferences(false) published " + string.Join(" | ", warnings));
            // Restored so that later steps see a resolvable link again.
            link.SetIdRef("DS1");

            // 6. Edit mode: Add and Remove keep the id map and the link set right.
            odx.ModelMode = VOdx.VModelMode.MM_EditMode;
            // Captured before the edits so the printout can compare it with the number afterwards.
            uint revision = odx.RevisionNumber;
            VBaseVariant bv3 = MakeLayer(dlc, "BV_3", "BV3");
            // Counted right after Add, so it includes BV3.
            int idsAfterAdd = odx.GetIdRefMap().Count();
            // BV_2 held the DIAG-COMM-REF, so the printout shows the link set and DS_Read's
            // references after its removal.
            dlc.DiagLayerCollection().Remove(bv2);
            Console.WriteLine("6 edit: add BV_3 -> " + idsAfterAdd + " ids; remove BV_2 -> " + odx.GetIdRefMap().Count() + " ids, "
                + odx.OdxLinkSet().Count() + " link(s), DS_Read referenced " + service.References().Count()
                + " times; revision " + revision + " -> " + odx.RevisionNumber);

            // 7. XPath and tag names.
            Console.WriteLine("7 xpath: " + bv3.GetXPath(VXPathType.Positional) + " | " + bv3.GetXPath(VXPathType.ShortName)
                + " | " + service.GetXPath(VXPathType.ShortName) + " | tag " + VOdxTagEnumMapper.EnumToChar(VOdxTagEnum.OT_DiagLayerContainer));

            // 8. Deep copy of a subtree and of the whole model.
            VDiagLayerContainer dlcCopy = dlc.Clone(odx);
            // Whole-model copy; the printout checks that a copied layer's root is the copy and not
            // odx.
            VOdx odxCopy = odx.Clone();
            VDiagLayerContainer copiedDlc = odxCopy.DiagLayerContainerCollection()[0];
            Console.WriteLine("8 clone: container copy holds " + dlcCopy.DiagLayerCollection().Count() + " layers; model copy holds "
                + copiedDlc.GetShortName() + " with " + string.Join(", ", copiedDlc.DiagLayerCollection().Select(l => l.GetShortName()))
                + ", its root is the copy: " + (copiedDlc.DiagLayerCollection()[0].GetRootElement() == odxCopy));

            // 9. Model cache: valid until the model changes.
            IModelCache<VDiagLayer> cache = odx.GetModelCacheFactory().CreateRefModelCache<VDiagLayer>(bv1, bv1);
            // Filled by TryGetResult; the printout reads its id, so this relies on a hit.
            VDiagLayer cached;
            bool hit = cache.TryGetResult(out cached);
            // Renamed after the read so that IsUpToDate shows whether the change was noticed.
            bv1.SetShortName("BV_1_NEW");
            Console.WriteLine("9 cache: hit " + hit + " (" + cached.GetId() + "), up to date after rename: " + cache.IsUpToDate);
        }

        /// <summary>
        /// Builds a base variant in the container, names it, gives it an id and adds it; step 6
        /// relies on this Add for the new id to be counted.
        /// </summary>
        private static VBaseVariant MakeLayer(VDiagLayerContainer dlc, string shortName, string id)
        {
            VBaseVariant bv = VOdxFactory.Instance().MakeBaseVariant(dlc, VOdxTagEnum.OT_BaseVariant);
            bv.SetShortName(shortName);
            bv.SetId(id);
            dlc.DiagLayerCollection().Add(bv);
            return bv;
        }

        /// <summary>
        /// Collects every published event in order, so the first traversal event can be printed.
        /// </summary>
        private sealed class TracePublisher : IEventPublisher
        {
            public readonly List<VOdxBaseEvent> Events = new List<VOdxBaseEvent>();

            public void Publish(VOdxBaseEvent baseEvent)
            {
                Events.Add(baseEvent);
            }
        }

        /// <summary>
        /// The caller's SNREF resolver: a DATA-OBJECT-PROP is looked up by short name in the layer's
        /// DIAG-DATA-DICTIONARY-SPEC; the other kinds are not needed here.
        /// </summary>
        private sealed class LayerSnrefResolver : VAbstractSnrefResolver
        {
            /// <summary>
            /// Returns null when the layer has no dictionary spec; otherwise the first
            /// DATA-OBJECT-PROP with that short name, with OfType skipping other DOP kinds.
            /// </summary>
            public override VDataObjectProp ResolveDataObjectPropSnref(string iShortName, VDiagLayer iContext)
            {
                VDiagDataDictionarySpec spec = iContext.GetDiagDataDictionarySpec();
                return spec == null ? null : spec.DopBaseCollection().OfType<VDataObjectProp>().FirstOrDefault(d => d.GetShortName() == iShortName);
            }

            /// <summary>
            /// Every other SNREF kind returns null, so such references stay unresolved with this
            /// resolver.
            /// </summary>
            public override IInParamIf ResolveInParamIfSnref(string iShortName, VDiagLayer iDiagLayerContext, VDiagComm iDiagCommContext) { return null; }
            public override IOutParamIf ResolveOutParamIfSnref(string iShortName, VDiagLayer iDiagLayerContext, VDiagComm iDiagCommContext) { return null; }
            public override IOutParamIf ResolveOutParamIfSnref(string iShortName, VMultipleEcuJob iContext) { return null; }
            public override VSession ResolveSessionSnref(string iShortName, VEcuMem iContext) { return null; }
            public override IIdentIf ResolveIdentIfSnref(string iShortName, VEcuMem iContext) { return null; }
            public override VProtocol ResolveProtocolSnref(string iShortName, VOdx iContext) { return null; }
            public override VDiagVariable ResolveDiagVariableSnref(string iShortName, VDiagLayer iContext) { return null; }
            public override VDiagComm ResolveDiagCommSnref(string iShortName, VDiagLayer iContext) { return null; }
            public override VDiagComm ResolveDiagCommSnref(string iShortName, VEcuMemConnector iContext) { return null; }
            public override VDopBase ResolveDopBaseSnref(string iShortName, VDiagLayer iContext) { return null; }
            public override VParam ResolveParamSnref(string iShortName, VRequest iRequestContext, VDiagLayer iDiagLayerContext) { return null; }
            public override VParam ResolveParamSnref(string iShortName, VResponse iResponseContext, VDiagLayer iDiagLayerContext) { return null; }
            public override VParam ResolveParamSnref(string iShortName, VBasicStructure iBasicStructureContext, VDiagLayer iDiagLayerContext) { return null; }
            public override VTable ResolveTableSnref(string iShortName, VDiagLayer iContext) { return null; }
        }
    }
}
