/*
 * Tests for the ODX201 object model, built through the VOdxFactory singleton. The constructor
 * assembles a small model: one container with two base variants, where BV_2 refers by ODXLINK id
 * to the diagnostic service in BV_1. xUnit builds it anew for each test, so tests may change it
 * freely. The tests cover the reading path, where HandleTag and HandleString attach children, and
 * id registration and link resolution by visitors. They also cover short-name resolution through a
 * resolver the caller supplies, traversal events, bookkeeping on add and remove in edit mode,
 * XPath generation, cloning and the model cache.
 */
using System.Collections.Generic;
using System.Linq;
using Moq;
using Vector.ODXToolset.ODX201EventPublisher;
using Vector.ODXToolset.ODX201Model;
using Xunit;

namespace Odx.Tests
{
    public class ODX201ModelTests
    {
        /// <summary>
        /// Every element in these tests is made through this shared factory, with the parent passed
        /// in at creation.
        /// </summary>
        private static readonly VOdxFactory F = VOdxFactory.Instance();

        // ODX / DIAG-LAYER-CONTAINER "DLC" / BASE-VARIANT "BV_1" (DIAG-SERVICE "DS_Read") and "BV_2" (DIAG-COMM-REF -> DS1).
        private readonly VOdx odx;
        private readonly VDiagLayerContainer dlc;
        private readonly VBaseVariant bv1, bv2;
        private readonly VDiagService service;
        private readonly VDiagCommLink commRef;
        private readonly VOdxlink link;

        /// <summary>
        /// The ids BV1, BV2 and DS1 are set here, while the container and the comm ref get none.
        /// The comm ref's link names DS1 but is not resolved here, so tests that need its target
        /// resolve it first.
        /// </summary>
        public ODX201ModelTests()
        {
            odx = F.MakeOdx();
            dlc = F.MakeDiagLayerContainer(odx, VOdxTagEnum.OT_DiagLayerContainer);
            dlc.SetShortName("DLC");
            // The container is attached through HandleTag, the same call used when reading, so
            // odx's container collection holds it.
            odx.HandleTag(VOdxTagEnum.OT_DiagLayerContainer, dlc);
            bv1 = Layer("BV_1", "BV1");
            bv2 = Layer("BV_2", "BV2");
            // Proxy collection members are created with the collection as parent and then added to
            // it.
            service = F.MakeDiagService(bv1.DiagCommProxyCollection(), VOdxTagEnum.OT_DiagService);
            service.SetShortName("DS_Read");
            service.SetId("DS1");
            bv1.DiagCommProxyCollection().Add(service);
            commRef = F.MakeDiagCommLink(bv2.DiagCommProxyCollection(), VOdxTagEnum.OT_DiagCommRef);
            // The link is made as the comm ref's child and then set on it. Its IdRef DS1 is the
            // key that resolution later looks up.
            link = F.MakeOdxlink(commRef, VOdxTagEnum.OT_Odxlink);
            link.SetIdRef("DS1");
            commRef.SetLink(link);
            bv2.DiagCommProxyCollection().Add(commRef);
        }

        /// <summary>
        /// Each base variant is parented to the container and appended to its layer collection.
        /// BV_1 therefore sits at position 1 and BV_2 at position 2, as the XPath test expects.
        /// </summary>
        private VBaseVariant Layer(string shortName, string id)
        {
            VBaseVariant bv = F.MakeBaseVariant(dlc, VOdxTagEnum.OT_BaseVariant);
            bv.SetShortName(shortName);
            bv.SetId(id);
            dlc.DiagLayerCollection().Add(bv);
            return bv;
        }

        [Fact]
        public void FactoryTreeNavigatesBack()
        {
            // The model is navigated downward through the collections. Upward, GetParent of a
            // layer gives the container and GetRootElement gives the odx root.
            VDiagLayerContainer container = odx.DiagLayerContainerCollection()[0];
            Assert.Equal("DLC", container.GetShortName());
            Assert.Equal(new[] { "BV_1", "BV_2" }, container.DiagLayerCollection().Select(l => l.GetShortName()));
            Assert.Same(dlc, bv2.GetParent());
            Assert.Same(odx, bv2.GetRootElement());
        }

        [Fact]
        public void ReadProtocolFillsAndAttaches()
        {
            VDiagDataDictionarySpec ddds = F.MakeDiagDataDictionarySpec(bv1, VOdxTagEnum.OT_DiagDataDictionarySpec);
            VDataObjectProp dop = F.MakeDataObjectProp(ddds.DopBaseCollection(), VOdxTagEnum.OT_DataObjectProp);
            VPhysicalType pt = F.MakePhysicalType(dop, VOdxTagEnum.OT_PhysicalType);
            // The base type is set from its text name through the enum mapper, and the string form
            // maps back to A_UINT32.
            pt.SetBaseDataType(VEnumMapper.Instance().GetPhysicalDataType("A_UINT32"));

            // Each Handle call returns true when the receiver accepts the tag. Attaching bottom-up
            // leaves the physical type reachable from bv1 through the dictionary spec and its DOP
            // collection.
            Assert.True(dop.HandleString(VOdxTagEnum.OT_ShortName, "DOP_Speed"));
            Assert.True(pt.HandleUInt(VOdxTagEnum.OT_Precision, 2));
            Assert.True(dop.HandleTag(VOdxTagEnum.OT_PhysicalType, pt));
            Assert.True(ddds.DopBaseCollection().HandleTag(VOdxTagEnum.OT_DataObjectProp, dop));
            Assert.True(bv1.HandleTag(VOdxTagEnum.OT_DiagDataDictionarySpec, ddds));

            // The DOP collection hands out its entries as a base type, so the cast is needed to
            // reach GetPhysicalType.
            Assert.Same(pt, ((VDataObjectProp)bv1.GetDiagDataDictionarySpec().DopBaseCollection()[0]).GetPhysicalType());
            Assert.Equal("DOP_Speed", dop.GetShortName());
            Assert.Equal(2u, pt.GetPrecision());
            Assert.Equal("A_UINT32", VEnumMapper.Instance().GetPhysicalDataTypeStr(pt.GetBaseDataType()));
            // Mapping A_BYTEFIELD to its session sub-element value and back through uint gives the
            // same string.
            Assert.Equal("A_BYTEFIELD", VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)VEnumMapper.Instance().GetSessionSubElemType("A_BYTEFIELD")));
        }

        [Fact]
        public void IdsRegisterAndOdxlinkResolves()
        {
            // IdRefMapAdder registers ids before OdxlinkResolver looks them up. The map then holds
            // the three ids from the constructor. Resolving fills the link's target and adds the
            // link to the service's references.
            odx.Accept(new IdRefMapAdder(odx));
            odx.Accept(new OdxlinkResolver(odx));

            Assert.Equal(3, odx.GetIdRefMap().Count());
            Assert.Same(service, link.GetReferencable());
            Assert.True(commRef.HasDiagComm());
            Assert.Same(service, commRef.GetDiagComm());
            Assert.Contains(link, service.References());
        }

        [Fact]
        public void SnrefResolvesThroughCallersResolver()
        {
            // The DOP is made under bv1 and the mock is set up for bv1 only, so a lookup in any
            // other layer gets Moq's default of null.
            VDataObjectProp dop = F.MakeDataObjectProp(bv1, VOdxTagEnum.OT_DataObjectProp);
            var resolver = new Mock<VAbstractSnrefResolver>();
            resolver.Setup(r => r.ResolveDataObjectPropSnref("DOP_Speed", bv1)).Returns(dop);
            // The mock resolver is handed to the model before any SNREF lookup, and every lookup
            // below goes through it.
            odx.Intialize(resolver.Object);
            VDataObjectPropLink dopRef = F.MakeDataObjectPropLink(bv2, VOdxTagEnum.OT_DopSnref);
            VSnref snref = F.MakeSnref(dopRef, VOdxTagEnum.OT_Snref);
            snref.SetShortName("DOP_Speed");
            dopRef.SetLink(snref);

            // Two lookups with bv1 reach the resolver only once, so a layer's result is kept after
            // the first call. bv2 finds no match and answers false.
            Assert.True(dopRef.HasDataObjectProp(bv1));
            Assert.Same(dop, dopRef.GetDataObjectProp());
            Assert.True(dopRef.HasDataObjectProp(bv1));
            Assert.False(dopRef.HasDataObjectProp(bv2));
            resolver.Verify(r => r.ResolveDataObjectPropSnref("DOP_Speed", bv1), Times.Once());
        }

        [Fact]
        public void TraverserVisitsAllAndPublishesOneTraceEventEach()
        {
            var events = new List<VOdxBaseEvent>();
            var publisher = new Mock<IEventPublisher>();
            // The callback collects every published event so their number can be compared with the
            // traverser's visit count.
            publisher.Setup(p => p.Publish(It.IsAny<VOdxBaseEvent>())).Callback<VOdxBaseEvent>(events.Add);
            var traverser = new VOdxElementTraverser(publisher.Object);

            odx.Accept(traverser);

            // The node count is only checked to be above ten. Its equality with the event count
            // shows that each visited node publishes exactly one trace event, whose message names
            // the Visit method and its parameter.
            Assert.True(traverser.GetVisitedNodeCount() > 10);
            Assert.Equal((int)traverser.GetVisitedNodeCount(), events.Count);
            Assert.All(events, e => Assert.Equal(VEventType.ODX_EVENT_VISITOR_EVENTS, e.GetEventType()));
            Assert.Contains(events, e => e.GetMessage() == "VisitDiagService(VDiagService item)");
            Assert.Contains(events, e => e.GetMessage() == "VisitOdxlink(VOdxlink item)");
        }

        [Fact]
        public void EditModeAddAndRemoveKeepIdMapAndLinkSet()
        {
            // RevisionNumber is read before any edit so that its rise can be checked at the end.
            odx.ModelMode = VOdx.VModelMode.MM_EditMode;
            uint revision = odx.RevisionNumber;
            VBaseVariant bv3 = F.MakeBaseVariant(dlc, VOdxTagEnum.OT_BaseVariant);
            bv3.SetId("BV3");
            VDiagCommLink ref3 = F.MakeDiagCommLink(bv3.DiagCommProxyCollection(), VOdxTagEnum.OT_DiagCommRef);
            VOdxlink link3 = F.MakeOdxlink(ref3, VOdxTagEnum.OT_Odxlink);
            link3.SetIdRef("DS1");
            ref3.SetLink(link3);
            bv3.DiagCommProxyCollection().Add(ref3);

            // Inserting bv3 in edit mode registers its id and resolves link3 to DS1 at once, with
            // no visitor run.
            dlc.DiagLayerCollection().Add(bv3);
            Assert.Same(service, link3.GetReferencable());
            Assert.True(odx.GetIdRefMap().ContainsKey("BV3"));

            // Removing bv3 takes its id out of the map, takes link3 out of both the link set and
            // the service's references, and raises the revision.
            Assert.True(dlc.DiagLayerCollection().Remove(bv3));
            Assert.False(odx.GetIdRefMap().ContainsKey("BV3"));
            Assert.DoesNotContain(link3, odx.OdxLinkSet().OdxlinkSet);
            Assert.DoesNotContain(link3, service.References());
            Assert.True(odx.RevisionNumber > revision);
        }

        [Fact]
        public void XPathPositionalAndByShortNameAndTagNames()
        {
            // Positional paths number siblings from 1, so BV_2 is BASE-VARIANT[2]. The container
            // step is given by short name in both path forms.
            Assert.Equal("ODX/DIAG-LAYER-CONTAINER[SHORT-NAME='DLC']/BASE-VARIANTS/BASE-VARIANT[2]", bv2.GetXPath(VXPathType.Positional));
            Assert.Equal("ODX/DIAG-LAYER-CONTAINER[SHORT-NAME='DLC']/BASE-VARIANTS/BASE-VARIANT[SHORT-NAME='BV_2']", bv2.GetXPath(VXPathType.ShortName));
            // GetXmlTag and the tag mapper both give ODX element names.
            Assert.Equal("DIAG-SERVICE", service.GetXmlTag());
            Assert.Equal("BASE-VARIANT", VOdxTagEnumMapper.EnumToChar(VOdxTagEnum.OT_BaseVariant));
        }

        [Fact]
        public void CloneCopiesSubtreeAndWholeModel()
        {
            // Cloning the container into the same root gives a new container with new layers.
            VDiagLayerContainer copy = dlc.Clone(odx);
            Assert.Equal(2, copy.DiagLayerCollection().Count());
            Assert.NotSame(bv1, copy.DiagLayerCollection()[0]);

            // The copy's ids are registered and its links resolved on the copy itself.
            VOdx odxCopy = odx.Clone();
            odxCopy.Accept(new IdRefMapAdder(odxCopy));
            odxCopy.Accept(new OdxlinkResolver(odxCopy));
            VDiagLayerCollection layers = odxCopy.DiagLayerContainerCollection()[0].DiagLayerCollection();
            // After that, the copied comm ref points at the copied service rather than the source
            // one, and its root is the copy.
            VDiagCommLink copiedRef = layers[1].DiagCommProxyCollection()[0].GetAsDiagCommRef();
            Assert.True(copiedRef.HasDiagComm());
            Assert.Same(layers[0].DiagCommProxyCollection()[0].GetAsDiagService(), copiedRef.GetDiagComm());
            Assert.Same(odxCopy, copiedRef.GetRootElement());
        }

        [Fact]
        public void ClonedLink_SetOnTheCloneLeavesTheSourceTarget()
        {
            // The source link is resolved first, so the last check shows that redirecting the
            // clone leaves the source target in place.
            odx.Accept(new IdRefMapAdder(odx));
            odx.Accept(new OdxlinkResolver(odx));
            Assert.True(commRef.HasDiagComm());
            // This second service is made under bv2 but never added or registered. SetDiagComm
            // sets it as the target directly.
            VDiagService other = F.MakeDiagService(bv2.DiagCommProxyCollection(), VOdxTagEnum.OT_DiagService);
            other.SetShortName("DS_Write");
            other.SetId("DS2");

            // The clone is made under bv2 but not added to its collection.
            VDiagCommLink copy = commRef.Clone(bv2);
            copy.SetDiagComm(other, VOdxlink.VLinkType.LT_LayerBasedLink);

            Assert.Same(other, copy.GetDiagComm());
            Assert.Same(service, commRef.GetDiagComm());
        }

        [Fact]
        public void ModelCacheValidUntilTheModelChanges()
        {
            // A reference cache over bv1 yields bv1 while nothing has changed.
            IModelCache<VDiagLayer> cache = odx.GetModelCacheFactory().CreateRefModelCache<VDiagLayer>(bv1, bv1);
            VDiagLayer cached;
            Assert.True(cache.TryGetResult(out cached));
            Assert.Same(bv1, cached);

            // Every collection insert is a change, the POS-RESPONSE-REFS included.
            service.PosResponseLinkCollection().Add(F.MakePosResponseLink(service, VOdxTagEnum.OT_PosResponseRef));
            // After the insert the cache reports itself stale, and TryGetResult refuses to return
            // the old value.
            Assert.False(cache.IsUpToDate);
            Assert.False(cache.TryGetResult(out cached));
        }

        [Fact]
        public void RefusedTags_ReturnFalseAndAttachNothing()
        {
            // Each refused Handle call returns false: a child of the wrong type for a known tag, a
            // tag the receiver has no slot for, a tag that does not match the object, or a string
            // for a tag that is not a string property of the receiver. The counts afterwards show
            // nothing was attached.
            VPhysicalType pt = F.MakePhysicalType(bv1, VOdxTagEnum.OT_PhysicalType);
            Assert.False(bv1.HandleTag(VOdxTagEnum.OT_DiagDataDictionarySpec, pt));
            Assert.False(bv1.HandleTag(VOdxTagEnum.OT_PhysicalType, pt));
            Assert.False(dlc.DiagLayerCollection().HandleTag(VOdxTagEnum.OT_DiagLayerContainer, bv1));
            Assert.False(odx.HandleTag(VOdxTagEnum.OT_ComparamSpec, dlc));
            Assert.False(bv1.HandleString(VOdxTagEnum.OT_Precision, "2"));
            Assert.False(bv1.HasDiagDataDictionarySpec());
            Assert.Equal(2, dlc.DiagLayerCollection().Count());
            Assert.Equal(1, odx.DiagLayerContainerCollection().Count());
        }

        [Fact]
        public void UnresolvableLink_IsReportedOnlyWhenNotQuiet()
        {
            var warnings = new List<VOdxBaseEvent>();
            // Warnings reach the test through the root's OdxEvent.
            odx.OdxEvent += warnings.Add;
            link.SetIdRef("GONE");

            // With the target gone, Resolve and HasDiagComm both fail. ResolveReferences(true)
            // stays quiet, and only the false call raises a single warning.
            Assert.False(link.Resolve());
            Assert.False(commRef.HasDiagComm());
            odx.OdxLinkSet().ResolveReferences(true);
            Assert.Empty(warnings);
            odx.OdxLinkSet().ResolveReferences(false);
            // The warning is a VCouldNotResolveLinkEvent of type Warning that carries the link and
            // quotes its ID-REF.
            VCouldNotResolveLinkEvent warning = Assert.IsType<VCouldNotResolveLinkEvent>(Assert.Single(warnings));
            Assert.Equal(VEventType.Warning, warning.GetEventType());
            Assert.Same(link, warning.GetOdxlink());
            Assert.Contains("ID-REF = 'GONE'", warning.GetMessage());

            // A DOCREF without a DOCTYPE, or one naming another container, finds nothing either.
            link.SetIdRef("DS1");
            // A DOCREF without a DOCTYPE fails even when it names the container. With DO_Container
            // and DOCREF DLC, the short name of the container holding DS1, the link resolves, and
            // OTHER fails again.
            link.SetDocref("DLC");
            Assert.False(link.Resolve());
            link.SetDoctype(VDoctype.DO_Container);
            Assert.True(link.Resolve());
            link.SetDocref("OTHER");
            Assert.False(link.Resolve());
        }

        [Fact]
        public void Remove_DeregistersIdsAndLinksOfTheSubtree()
        {
            // The link is resolved before edit mode, so the service lists it as a reference.
            // Removing the only comm ref then empties both the link set and the service's
            // references.
            odx.Accept(new OdxlinkResolver(odx));
            odx.ModelMode = VOdx.VModelMode.MM_EditMode;

            Assert.True(bv2.DiagCommProxyCollection().Remove(commRef));
            Assert.Equal(0, odx.OdxLinkSet().Count());
            Assert.Empty(service.References());

            // Removing bv1 takes out its own id and also the id of the service inside it.
            dlc.DiagLayerCollection().Remove(bv1);
            Assert.False(odx.GetIdRefMap().ContainsKey("BV1"));
            Assert.False(odx.GetIdRefMap().ContainsKey("DS1"));

            // An element that never had an id is removed without touching the map.
            VBaseVariant noId = F.MakeBaseVariant(dlc, VOdxTagEnum.OT_BaseVariant);
            // BV2 staying in the map afterwards shows that the removal touched no other entry.
            dlc.DiagLayerCollection().Add(noId);
            Assert.True(dlc.DiagLayerCollection().Remove(noId));
            Assert.True(odx.GetIdRefMap().ContainsKey("BV2"));
        }

        [Fact]
        public void Copies_KeepUnresolvedIdRefsCommentsAndProcessingInstructions()
        {
            VOdx odxCopy = odx.Clone();
            // AppendNew records an unresolved id under its key on the copied root.
            odxCopy.UnresolvedIdRefCollection().AppendNew("GONE", odxCopy);
            Assert.Equal("GONE", Assert.Single(odxCopy.UnresolvedIdRefCollection()).Key);

            // The copy constructor of the file info takes over its comment list and processing
            // instructions, and instructions are found by name.
            VOdxFileInfo info = new VOdxFileInfo("a.odx", false, new System.DateTime(2020, 1, 1));
            info.CommentList.Add("generated");
            VProcessingInstruction pi = new VProcessingInstruction();
            pi.SetName("xml-stylesheet");
            pi.SetContent("href='odx.xsl'");
            info.ProcessingInstructionCollection.Add(pi);
            VOdxFileInfo copy = new VOdxFileInfo(info);
            Assert.Equal(new[] { "generated" }, copy.CommentList);
            Assert.Equal("href='odx.xsl'", copy.ProcessingInstructionCollection.Find("xml-stylesheet").GetContent());

            // The copy's instructions are its own.
            VProcessingInstruction added = new VProcessingInstruction();
            added.SetName("other");
            copy.ProcessingInstructionCollection.Add(added);
            Assert.Equal(1, info.ProcessingInstructionCollection.Count());
        }

        [Fact]
        public void ElementCollectionRemoveAt_RemovesTheEntryAtThatIndex()
        {
            // The collection accepts null entries and holds bv1 twice.
            VOdxElementCollection elements = new VOdxElementCollection();
            elements.Add(bv1);
            elements.Add(null);
            elements.Add(bv2);
            elements.Add(bv1);

            // RemoveAt(3) removes the second bv1 and keeps the first, so removal goes by index
            // rather than by the first equal entry. RemoveAt(1) then removes the null.
            elements.RemoveAt(3);
            Assert.Equal(new VOdxElement[] { bv1, null, bv2 }, elements);
            elements.RemoveAt(1);
            Assert.Equal(new VOdxElement[] { bv1, bv2 }, elements);
        }

        [Fact]
        public void ContainerBasedLink_ToATargetOutsideAnyContainerSetsTheIdRef()
        {
            // The parent of this service is the root, not a container or collection.
            VDiagService detached = F.MakeDiagService(odx, VOdxTagEnum.OT_DiagService);
            detached.SetId("DS_DETACHED");

            // A container-based link to such a target still succeeds, storing the target's id as
            // IdRef and setting no DOCREF.
            Assert.True(link.SetReferencable(detached, VOdxlink.VLinkType.LT_ContainerBasedLink));
            Assert.Equal("DS_DETACHED", link.GetIdRef());
            Assert.Same(detached, link.GetReferencable());
            Assert.False(link.HasDocref());
        }

        [Fact]
        public void UnsignedBaseType_SetsDecimalRadixOnlyInEditMode()
        {
            // An unsigned base type set while not in edit mode leaves the display radix at
            // endRadix. The same call in edit mode sets it to decimal.
            VPhysicalType read = F.MakePhysicalType(bv1, VOdxTagEnum.OT_PhysicalType);
            read.SetBaseDataType(VPhysicalType.VPhysicalDataType.PD_AUint32);
            odx.ModelMode = VOdx.VModelMode.MM_EditMode;
            VPhysicalType edited = F.MakePhysicalType(bv1, VOdxTagEnum.OT_PhysicalType);
            edited.SetBaseDataType(VPhysicalType.VPhysicalDataType.PD_AUint32);

            Assert.Equal(VPhysicalType.VRadix.endRadix, read.GetDisplayRadix());
            Assert.Equal(VPhysicalType.VRadix.RA_Dec, edited.GetDisplayRadix());
        }

        [Fact]
        public void TableKeyChoice_ReportsItsBranchWhateverTheLink()
        {
            VTableKey key = F.MakeTableKey(bv1, VOdxTagEnum.OT_TableKey);
            VTableLink tableRef = F.MakeTableLink(key, VOdxTagEnum.OT_TableRef);
            Assert.True(key.HandleTag(VOdxTagEnum.OT_TableRef, tableRef));
            // Handing in a TABLE-REF makes the choice report the table-ref branch.
            Assert.True(key.GetTableRefTableRowRefChoice().IsTableRef());

            VSnref snref = F.MakeSnref(tableRef, VOdxTagEnum.OT_Snref);
            snref.SetShortName("TAB_1");
            tableRef.SetLink(snref);
            // A SNREF link set on that ref leaves the branch unchanged.
            Assert.True(key.GetTableRefTableRowRefChoice().IsTableRef());
            Assert.False(key.GetTableRefTableRowRefChoice().IsTableRowRef());

            VTableRowLink rowRef = F.MakeTableRowLink(key, VOdxTagEnum.OT_TableRowRef);
            Assert.True(key.HandleTag(VOdxTagEnum.OT_TableRowRef, rowRef));
            // Handing in a TABLE-ROW-REF switches the choice to the row branch, and the table-ref
            // answer turns false.
            Assert.True(key.GetTableRefTableRowRefChoice().IsTableRowRef());
            Assert.False(key.GetTableRefTableRowRefChoice().IsTableRef());
        }

        [Fact]
        public void LinkCollectionXPath_EndsInTheRefsElementItsChildrenSitIn()
        {
            // The refs collection's positional path ends in the plural child tag. A child's path
            // is that path plus the child tag and its 1-based position.
            void AssertRefsPath(VOdxElement refs, VOdxElement child, string childTag, int position)
            {
                string path = refs.GetXPath(VXPathType.Positional);
                Assert.EndsWith("/" + childTag + "S", path);
                Assert.Equal(path + "/" + childTag + "[" + position + "]", child.GetXPath(VXPathType.Positional));
            }

            // Response refs, datablock refs and connector pin refs are each added to their own
            // collection, where each sits at position 1.
            VPosResponseLink pos = F.MakePosResponseLink(service, VOdxTagEnum.OT_PosResponseRef);
            service.PosResponseLinkCollection().Add(pos);
            AssertRefsPath(service.PosResponseLinkCollection(), pos, "POS-RESPONSE-REF", 1);
            VNegResponseLink neg = F.MakeNegResponseLink(service, VOdxTagEnum.OT_NegResponseRef);
            service.NegResponseLinkCollection().Add(neg);
            AssertRefsPath(service.NegResponseLinkCollection(), neg, "NEG-RESPONSE-REF", 1);

            VSession session = F.MakeSession(bv1, VOdxTagEnum.OT_Session);
            VDatablockLink datablockRef = F.MakeDatablockLink(session.DatablockLinkCollection(), VOdxTagEnum.OT_DatablockRef);
            session.DatablockLinkCollection().Add(datablockRef);
            AssertRefsPath(session.DatablockLinkCollection(), datablockRef, "DATABLOCK-REF", 1);

            VPhysicalVehicleLink vehicleLink = F.MakePhysicalVehicleLink(bv1, VOdxTagEnum.OT_PhysicalVehicleLink);
            VVehicleConnectorPinLink pinRef = F.MakeVehicleConnectorPinLink(vehicleLink.VehicleConnectorPinLinkCollection(), VOdxTagEnum.OT_VehicleConnectorPinRef);
            vehicleLink.VehicleConnectorPinLinkCollection().Add(pinRef);
            AssertRefsPath(vehicleLink.VehicleConnectorPinLinkCollection(), pinRef, "VEHICLE-CONNECTOR-PIN-REF", 1);

            // SELECTION-TABLE-REFS read from a file: each SELECTION-TABLE-REF child is handed to the collection.
            VDynIdDefModeInfo modeInfo = F.MakeDynIdDefModeInfo(bv1, VOdxTagEnum.OT_DynIdDefModeInfo);
            VTableLinkCollection tableRefs = modeInfo.TableLinkCollection();
            // Two SELECTION-TABLE-REF children are handed in turn, putting the second at position
            // 2.
            Assert.True(tableRefs.HandleTag(VOdxTagEnum.OT_SelectionTableRef, F.MakeTableLink(tableRefs, VOdxTagEnum.OT_SelectionTableRef)));
            VTableLink second = F.MakeTableLink(tableRefs, VOdxTagEnum.OT_SelectionTableRef);
            Assert.True(tableRefs.HandleTag(VOdxTagEnum.OT_SelectionTableRef, second));
            AssertRefsPath(tableRefs, second, "SELECTION-TABLE-REF", 2);
        }

        [Fact]
        public void CopiedProxyCollections_ParentTheirMembersLikeInsert()
        {
            // A variable is added so that the clone copies both proxy collections of the layer.
            VDiagVariable variable = F.MakeDiagVariable(bv1.DiagVariableProxyCollection(), VOdxTagEnum.OT_DiagVariable);
            variable.SetShortName("VAR_Speed");
            bv1.DiagVariableProxyCollection().Add(variable);

            // The clone is made into the same root, so the copied elements keep the originals'
            // names and path.
            VDiagLayer copy = dlc.Clone(odx).DiagLayerCollection()[0];
            VDiagService copiedService = copy.DiagCommProxyCollection()[0].GetAsDiagService();
            VDiagVariable copiedVariable = ((VBaseVariant)copy).DiagVariableProxyCollection()[0].GetAsDiagVariable();

            // The cloned service and variable are parented to the copied proxy collections, and
            // their short-name paths equal the originals'.
            Assert.Same(copy.DiagCommProxyCollection(), copiedService.GetPhysicalParent());
            Assert.Equal(service.GetXPath(VXPathType.ShortName), copiedService.GetXPath(VXPathType.ShortName));
            Assert.Same(((VBaseVariant)copy).DiagVariableProxyCollection(), copiedVariable.GetPhysicalParent());
            Assert.Equal(variable.GetXPath(VXPathType.ShortName), copiedVariable.GetXPath(VXPathType.ShortName));
        }

        [Fact]
        public void RemoveOfAProxyFromAnotherCollection_LeavesItWithItsOwner()
        {
            odx.ModelMode = VOdx.VModelMode.MM_EditMode;
            // Both elements get ids in edit mode, so the id map shows whether the refused removal
            // touched them.
            VDiagVariable variable = F.MakeDiagVariable(bv1.DiagVariableProxyCollection(), VOdxTagEnum.OT_DiagVariable);
            variable.SetId("VAR1");
            bv1.DiagVariableProxyCollection().Add(variable);
            VDtcDop dtcDop = F.MakeDtcDop(bv1, VOdxTagEnum.OT_DtcDop);
            VDtc dtc = F.MakeDtc(dtcDop.DtcProxyCollection(), VOdxTagEnum.OT_Dtc);
            dtc.SetId("DTC1");
            dtcDop.DtcProxyCollection().Add(dtc);

            // Remove on a collection that does not hold the proxy returns false and leaves the
            // proxy's parent and id as they were.
            Assert.False(bv2.DiagVariableProxyCollection().Remove(variable));
            Assert.False(F.MakeDtcDop(bv2, VOdxTagEnum.OT_DtcDop).DtcProxyCollection().Remove(dtc));

            Assert.Same(bv1.DiagVariableProxyCollection(), variable.GetPhysicalParent());
            Assert.True(odx.GetIdRefMap().ContainsKey("VAR1"));
            Assert.Same(dtcDop.DtcProxyCollection(), dtc.GetPhysicalParent());
            Assert.True(odx.GetIdRefMap().ContainsKey("DTC1"));
        }

        [Fact]
        public void DiagCommRefByShortName_IsRemovedFromItsProxyCollection()
        {
            // This comm ref's link is a SNREF naming DS_Read rather than an ODXLINK. It is removed
            // the same way, leaving only commRef.
            VDiagCommLink byName = F.MakeDiagCommLink(bv2.DiagCommProxyCollection(), VOdxTagEnum.OT_DiagCommSnref);
            VSnref snref = F.MakeSnref(byName, VOdxTagEnum.OT_Snref);
            snref.SetShortName("DS_Read");
            byName.SetLink(snref);
            bv2.DiagCommProxyCollection().Add(byName);

            Assert.True(bv2.DiagCommProxyCollection().Remove(byName));
            Assert.Equal(new IDiagCommProxy[] { commRef }, bv2.DiagCommProxyCollection());
        }
    }
}
