/*
 * Hands each ODX model element's children back to the visitor for further processing: each Descend
 * method passes an element's members either to the matching Visit method or, when the member's
 * static type does not fix a single Visit method, to its own Accept with this traverser. The
 * PreProcess hooks forward their item to DefaultProcess unchanged. Optional members are guarded by
 * their Has checks, collections are walked through their enumerators, and link objects are
 * resolved with GetLink so the referenced element is dispatched as well. Every method is protected
 * virtual, so a subclass can change how one element type is handled by overriding only that type's
 * method.
 */
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    public partial class VOdxElementTraverser : VOdxElementVisitor
    {
        // PreProcess methods for all ODX classes of which the visit method is overridden

        protected virtual void PreProcessDataObjectPropCollection(VDataObjectPropCollection item) { DefaultProcess(item); }

        /// <summary>
        /// Like the PreProcess hook above it, this one does nothing of its own and forwards the
        /// item to DefaultProcess. Overriding it changes the handling of protocol link collections
        /// only; the other hooks keep falling through to DefaultProcess.
        /// </summary>
        protected virtual void PreProcessProtocolLinkCollection(VProtocolLinkCollection item) { DefaultProcess(item); }

        protected virtual void PreProcessRelatedDiagCommRefCollection(VRelatedDiagCommRefCollection item) { DefaultProcess(item); }

        /// <summary>
        /// A single element type uses the same plain forwarding as the collection types around it;
        /// nothing in these hooks treats the two kinds differently.
        /// </summary>
        protected virtual void PreProcessDiagService(VDiagService item) { DefaultProcess(item); }

        protected virtual void PreProcessPosResponseLinkCollection(VPosResponseLinkCollection item) { DefaultProcess(item); }

        protected virtual void PreProcessNegResponseLinkCollection(VNegResponseLinkCollection item) { DefaultProcess(item); }

        protected virtual void PreProcessInParamIfLink(VInParamIfLink item) { DefaultProcess(item); }

        /// <summary>
        /// Last of the PreProcess hooks; everything after this is a Descend method.
        /// </summary>
        protected virtual void PreProcessAllValue(VAllValue item) { DefaultProcess(item); }

        /// <summary>
        /// The long name and description are optional and are visited only when their Has checks
        /// pass. The unit link collection is visited on every call, so VisitUnitLinkCollection also
        /// receives an empty collection. A derived visitor sees the calls in this order: long name,
        /// description, links.
        /// </summary>
        protected virtual void DescendUnitGroup(VUnitGroup item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc());
            }
            VisitUnitLinkCollection(item.UnitLinkCollection());
        }

        /// <summary>
        /// A link element has nothing of its own to walk. When HasLink is true, GetLink resolves
        /// the target, which is cast to VOdxElement and dispatched with Accept, so the Visit method
        /// for the target's runtime type runs. When HasLink is false, nothing is visited. If the
        /// resolved target is not a VOdxElement, the cast throws InvalidCastException.
        /// </summary>
        protected virtual void DescendUnitLink(VUnitLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// The element type is known statically, so each element goes straight to VisitUnitLink and
        /// not through Accept. Elements are handled in enumeration order. An empty collection
        /// produces no calls.
        /// </summary>
        protected virtual void DescendUnitLinkCollection(VUnitLinkCollection item)
        {
            IEnumerator<VUnitLink> lit = item.GetEnumerator();
            // The loop ends when MoveNext returns false. Nothing is visited when the collection
            // has no elements.
            while (lit.MoveNext())
            {
                VUnitLink tempVar = lit.Current;
                VisitUnitLink(tempVar);
            }
        }

        /// <summary>
        /// With an empty body this type is a leaf: this method visits nothing below it until a
        /// subclass overrides it. The same holds for every other empty Descend method in this
        /// class.
        /// </summary>
        protected virtual void DescendEncryptCompressMethod(VEncryptCompressMethod item)
        {
        } // no associations

        /// <summary>
        /// The optional long name and description come first. The five collections after them are
        /// visited on every call, in this fixed order: expected idents, checksums, securities,
        /// datablock links, SDGs. Reordering these calls changes the sequence in which a derived
        /// visitor receives them.
        /// </summary>
        protected virtual void DescendSession(VSession item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc());
            }
            VisitExpectedIdentCollection(item.ExpectedIdentCollection());
            VisitChecksumCollection(item.ChecksumCollection());
            VisitSecurityCollection(item.SecurityCollection());
            VisitDatablockLinkCollection(item.DatablockLinkCollection());
            VisitSdgCollection(item.SdgCollection());
        }

        /// <summary>
        /// Follows the usual pattern for named elements: optional texts first, then the ident value
        /// collection, which is visited even when it is empty.
        /// </summary>
        protected virtual void DescendExpectedIdent(VExpectedIdent item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc());
            }
            VisitIdentValueCollection(item.IdentValueCollection());
        }

        protected virtual void DescendExpectedIdentCollection(VExpectedIdentCollection item)
        {
            IEnumerator<VExpectedIdent> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VExpectedIdent tempVar = lit.Current;
                VisitExpectedIdent(tempVar);
            }
        }

        /// <summary>
        /// Each of the six members is optional and guarded on its own, so any combination can be
        /// present. The fill byte, source start address and source end address all go to
        /// VisitByteStream, so the call alone does not say which one is being passed. Within this
        /// method they arrive in that order, and the checksum result comes last.
        /// </summary>
        protected virtual void DescendChecksum(VChecksum item)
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

            if (item.HasSourceStartAddress())
            {
                VisitByteStream(item.GetSourceStartAddress());
            }

            if (item.HasSourceEndAddress())
            {
                VisitByteStream(item.GetSourceEndAddress());
            }

            if (item.HasChecksumResult())
            {
                VisitChecksumResult(item.GetChecksumResult());
            }
        }

        /// <summary>
        /// Each checksum goes through VisitChecksum in enumeration order, so its six optional
        /// members are handled one checksum at a time rather than interleaved across checksums.
        /// </summary>
        protected virtual void DescendChecksumCollection(VChecksumCollection item)
        {
            IEnumerator<VChecksum> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VChecksum tempVar = lit.Current;
                VisitChecksum(tempVar);
            }
        }

        /// <summary>
        /// No long name or description is visited here. The four members are all optional and go in
        /// the order security method, firmware signature, firmware checksum, validity, each only
        /// when its Has check passes.
        /// </summary>
        protected virtual void DescendSecurity(VSecurity item)
        {
            if (item.HasSecurityMethod())
            {
                VisitSecurityMethod(item.GetSecurityMethod());
            }

            if (item.HasFwSignature())
            {
                VisitFwSignature(item.GetFwSignature());
            }

            if (item.HasFwChecksum())
            {
                VisitFwChecksum(item.GetFwChecksum());
            }

            if (item.HasValidityFor())
            {
                VisitValidityFor(item.GetValidityFor());
            }
        }

        protected virtual void DescendSecurityCollection(VSecurityCollection item)
        {
            IEnumerator<VSecurity> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VSecurity tempVar = lit.Current;
                VisitSecurity(tempVar);
            }
        }

        /// <summary>
        /// Resolves a link the same way as DescendUnitLink: only a set link is followed, and the
        /// target goes through Accept. A datablock that several links point to is therefore
        /// dispatched by this method once for each link.
        /// </summary>
        protected virtual void DescendDatablockLink(VDatablockLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        protected virtual void DescendDatablockLinkCollection(VDatablockLinkCollection item)
        {
            IEnumerator<VDatablockLink> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VDatablockLink tempVar = lit.Current;
                VisitDatablockLink(tempVar);
            }
        }

        /// <summary>
        /// The caption is optional and is visited first.
        /// </summary>
        protected virtual void DescendSdg(VSdg item)
        {
            if (item.HasSdgCaption())
            {
                VisitSdgCaption(item.GetSdgCaption());
            }
            // There is no Has check here: the SD choice collection is fetched and dispatched
            // through its own Accept on every call, so its runtime type, not a fixed Visit method,
            // selects how it is handled.
            item.SdgSdChoiceCollection().Accept(this);
        }

        protected virtual void DescendSdgCollection(VSdgCollection item)
        {
            IEnumerator<VSdg> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VSdg tempVar = lit.Current;
                VisitSdg(tempVar);
            }
        }

        protected virtual void DescendOdxlink(VOdxlink item)
        {
        } // no associations

        /// <summary>
        /// Each ODX link is handed to VisitOdxlink in enumeration order. DescendOdxlink has an
        /// empty body, so this method does not resolve ODX links.
        /// </summary>
        protected virtual void DescendOdxlinkCollection(VOdxlinkCollection item)
        {
            IEnumerator<VOdxlink> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VOdxlink tempVar = lit.Current;
                VisitOdxlink(tempVar);
            }
        }

        protected virtual void DescendAudience(VAudience item)
        {
        } // no associations

        /// <summary>
        /// There are no optional members: both collections are visited on every call, related
        /// documents before SDGs.
        /// </summary>
        protected virtual void DescendCompanySpecificInfo(VCompanySpecificInfo item)
        {
            VisitRelatedDocCollection(item.RelatedDocCollection());
            VisitSdgCollection(item.SdgCollection());
        }

        /// <summary>
        /// The description is read with GetDesc rather than Desc, as in DescendAccessLevel. In both
        /// methods it is guarded by HasDesc, and here the Xdoc is visited before it.
        /// </summary>
        protected virtual void DescendRelatedDoc(VRelatedDoc item)
        {
            if (item.HasXdoc())
            {
                VisitXdoc(item.GetXdoc());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.GetDesc());
            }
        }

        protected virtual void DescendRelatedDocCollection(VRelatedDocCollection item)
        {
            IEnumerator<VRelatedDoc> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VRelatedDoc tempVar = lit.Current;
                VisitRelatedDoc(tempVar);
            }
        }

        /// <summary>
        /// After the optional texts, the pin collection is visited last and on every call, even
        /// when it is empty.
        /// </summary>
        protected virtual void DescendVehicleConnector(VVehicleConnector item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc());
            }
            VisitVehicleConnectorPinCollection(item.VehicleConnectorPinCollection());
        }

        /// <summary>
        /// A pin has no members beyond its optional long name and description.
        /// </summary>
        protected virtual void DescendVehicleConnectorPin(VVehicleConnectorPin item)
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

        protected virtual void DescendVehicleConnectorPinCollection(VVehicleConnectorPinCollection item)
        {
            IEnumerator<VVehicleConnectorPin> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VVehicleConnectorPin tempVar = lit.Current;
                VisitVehicleConnectorPin(tempVar);
            }
        }

        /// <summary>
        /// The company data reference is passed on as a link object, not resolved here.
        /// DescendCompanyDataLink below is where a link of this type is resolved to its target, and
        /// only when its HasLink check passes.
        /// </summary>
        protected virtual void DescendCompanyRevisionInfo(VCompanyRevisionInfo item)
        {
            if (item.HasCompanyDataRef())
            {
                VisitCompanyDataLink(item.GetCompanyDataRef());
            }
        }

        protected virtual void DescendCompanyDataLink(VCompanyDataLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Only the two not-inherited collections are visited, diag comms before variables, both on
        /// every call. The referenced protocol itself is not followed from this method.
        /// </summary>
        protected virtual void DescendProtocolRef(VProtocolRef item)
        {
            VisitNotInheritedDiagCommCollection(item.NotInheritedDiagCommCollection());
            VisitNotInheritedVariableCollection(item.NotInheritedVariableCollection());
        }

        /// <summary>
        /// The optional and mandatory members interleave, and the visit order is: long name,
        /// description, responses, admin data, company data, function classes, data dictionary
        /// spec, diag comm proxies, requests, comparam refs, shared data links, comparam spec
        /// reference, access levels, parent refs. Only the long name, description, admin data,
        /// dictionary spec and comparam spec reference are guarded. The other members are visited
        /// even when empty.
        /// </summary>
        protected virtual void DescendProtocol(VProtocol item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc());
            }
            VisitResponseCollection(item.ResponseCollection());

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData());
            }
            VisitCompanyDataCollection(item.CompanyDataCollection());
            VisitFunctClassCollection(item.FunctClassCollection());

            if (item.HasDiagDataDictionarySpec())
            {
                VisitDiagDataDictionarySpec(item.GetDiagDataDictionarySpec());
            }
            VisitDiagCommProxyCollection(item.DiagCommProxyCollection());
            VisitRequestCollection(item.RequestCollection());
            VisitComparamRefCollection(item.ComparamRefCollection());
            VisitEcuSharedDataLinkCollection(item.EcuSharedDataLinkCollection());

            if (item.HasComparamSpecRef())
            {
                // The comparam spec reference goes out as a VComparamSpecLink.
                // DescendComparamSpecLink is where such a link is resolved with GetLink.
                VisitComparamSpecLink(item.GetComparamSpecRef());
            }
            VisitAccessLevelCollection(item.AccessLevelCollection());
            VisitParentRefCollection(item.ParentRefCollection());
        }

        /// <summary>
        /// Uses the same guarded sequence as other named elements, then the optional key DOP
        /// reference.
        /// </summary>
        protected virtual void DescendTable(VTable item)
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

            if (item.HasKeyDopRef())
            {
                VisitDataObjectPropLink(item.GetKeyDopRef());
            }
            // The row wrapper collection is dispatched through Accept rather than a Visit call,
            // and it is fetched on every call because no Has check guards it.
            item.RowWrapperCollection().Accept(this);
        }

        /// <summary>
        /// Admin data has no optional members: company doc infos and doc revisions are visited on
        /// every call, in that order.
        /// </summary>
        protected virtual void DescendAdminData(VAdminData item)
        {
            VisitCompanyDocInfoCollection(item.CompanyDocInfoCollection());
            VisitDocRevisionCollection(item.DocRevisionCollection());
        }

        protected virtual void DescendDataObjectPropLink(VDataObjectPropLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// The elements are typed as IRowWrapper, so no single Visit method fits them. Each one is
        /// cast to VOdxElement and dispatched with Accept, which lets its concrete type choose the
        /// visit.
        /// </summary>
        protected virtual void DescendRowWrapperCollection(VRowWrapperCollection item)
        {
            IEnumerator<IRowWrapper> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                // Every element must derive from VOdxElement. Otherwise the cast throws
                // InvalidCastException and the remaining elements are not walked.
                VOdxElement tempVar = (VOdxElement)lit.Current;
                tempVar.Accept(this);
            }
        }

        protected virtual void DescendDynEndDopRef(VDynEndDopRef item)
        {
        } // no associations

        /// <summary>
        /// VParam elements are dispatched through Accept, not a single Visit method, so each
        /// parameter's runtime type selects its visit.
        /// </summary>
        protected virtual void DescendParamCollection(VParamCollection item)
        {
            IEnumerator<VParam> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VOdxElement tempVar = (VOdxElement) lit.Current;
                tempVar.Accept(this);
            }
        }

        /// <summary>
        /// After the optional texts and admin data, the optional param link is visited before the
        /// env data proxy collection, which is walked on every call.
        /// </summary>
        protected virtual void DescendEnvDataDesc(VEnvDataDesc item)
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

            if (item.HasParamLink())
            {
                VisitParamLink(item.GetParamLink());
            }
            VisitEnvDataProxyCollection(item.EnvDataProxyCollection());
        }

        /// <summary>
        /// A parameter reference is resolved to its target only when HasLink is true. The target
        /// then goes through Accept like any other resolved link.
        /// </summary>
        protected virtual void DescendParamLink(VParamLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        protected virtual void DescendOutParamIfLink(VOutParamIfLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// The elements are typed as IEnvDataProxy, so, as with row wrappers, each one is cast to
        /// VOdxElement and dispatched with Accept. An element that does not derive from VOdxElement
        /// makes the cast throw InvalidCastException.
        /// </summary>
        protected virtual void DescendEnvDataProxyCollection(VEnvDataProxyCollection item)
        {
            IEnumerator<IEnvDataProxy> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VOdxElement tempVar = (VOdxElement) lit.Current;
                tempVar.Accept(this);
            }
        }

        /// <summary>
        /// The table key reference is optional and goes to VisitTableKeyLink. This method does not
        /// resolve it to its target.
        /// </summary>
        protected virtual void DescendTableStruct(VTableStruct item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc());
            }

            if (item.HasTableKeyRef())
            {
                VisitTableKeyLink(item.GetTableKeyRef());
            }
        }

        protected virtual void DescendTableKeyLink(VTableKeyLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        protected virtual void DescendModification(VModification item)
        {
        } // no associations

        /// <summary>
        /// The three leading optional members follow the usual order.
        /// </summary>
        protected virtual void DescendDynamicEndmarkerField(VDynamicEndmarkerField item)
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

            // The structure-or-env-data-desc choice is one member whose static type fixes no Visit
            // method, so it is cast to VOdxElement and dispatched with Accept. Its runtime type
            // decides which visit runs. It is handled before the DOP reference.
            if (item.HasBasicStructureRefEnvDataDescRefChoice())
            {
                ((VOdxElement)item.GetBasicStructureRefEnvDataDescRefChoice()).Accept(this);
            }

            if (item.HasDataObjectPropRef())
            {
                VisitDynEndDopRef(item.GetDataObjectPropRef());
            }
        }

        /// <summary>
        /// Both members are optional. The output parameter short-name reference goes to
        /// VisitOutParamIfLink, and DescendOutParamIfLink is where such a link is resolved.
        /// </summary>
        protected virtual void DescendMatchingComponent(VMatchingComponent item)
        {
            if (item.HasOutParamIfSnref())
            {
                VisitOutParamIfLink(item.GetOutParamIfSnref());
            }

            // The job-or-diag-comm reference choice is dispatched through Accept after a cast to
            // VOdxElement, like the choice in DescendDynamicEndmarkerField.
            if (item.HasMultipleEcuJobRefDiagCommRefChoice())
            {
                ((VOdxElement)item.GetMultipleEcuJobRefDiagCommRefChoice()).Accept(this);
            }
        }

        protected virtual void DescendMatchingComponentCollection(VMatchingComponentCollection item)
        {
            IEnumerator<VMatchingComponent> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VMatchingComponent tempVar = lit.Current;
                VisitMatchingComponent(tempVar);
            }
        }

        /// <summary>
        /// The order is: long name, description, admin data, SDGs, comparam refs, function class
        /// links, audience, protocol links, related diag comm refs, program codes, then input,
        /// output and negative output parameters. Only the long name, description, admin data and
        /// audience are guarded. The eight collections are visited even when empty.
        /// </summary>
        protected virtual void DescendSingleEcuJob(VSingleEcuJob item)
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
            VisitProgCodeCollection(item.ProgCodeCollection());
            VisitInputParamCollection(item.InputParamCollection());
            VisitOutputParamCollection(item.OutputParamCollection());
            VisitNegOutputParamCollection(item.NegOutputParamCollection());
        }

        protected virtual void DescendProgCode(VProgCode item)
        {
        } // no associations

        protected virtual void DescendProgCodeCollection(VProgCodeCollection item)
        {
            IEnumerator<VProgCode> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VProgCode tempVar = lit.Current;
                VisitProgCode(tempVar);
            }
        }

        /// <summary>
        /// Input, output and negative output parameters share this same shape: optional texts, then
        /// an optional DOP base reference passed to VisitDopBaseLink. Keeping the three walks alike
        /// means editing all three methods.
        /// </summary>
        protected virtual void DescendInputParam(VInputParam item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc());
            }

            if (item.HasDopBaseRef())
            {
                VisitDopBaseLink(item.GetDopBaseRef());
            }
        }

        protected virtual void DescendInputParamCollection(VInputParamCollection item)
        {
            IEnumerator<VInputParam> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VInputParam tempVar = lit.Current;
                VisitInputParam(tempVar);
            }
        }

        /// <summary>
        /// Matches DescendInputParam step for step.
        /// </summary>
        protected virtual void DescendOutputParam(VOutputParam item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc());
            }

            if (item.HasDopBaseRef())
            {
                VisitDopBaseLink(item.GetDopBaseRef());
            }
        }

        protected virtual void DescendOutputParamCollection(VOutputParamCollection item)
        {
            IEnumerator<VOutputParam> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VOutputParam tempVar = lit.Current;
                VisitOutputParam(tempVar);
            }
        }

        /// <summary>
        /// Matches DescendInputParam step for step.
        /// </summary>
        protected virtual void DescendNegOutputParam(VNegOutputParam item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc());
            }

            if (item.HasDopBaseRef())
            {
                VisitDopBaseLink(item.GetDopBaseRef());
            }
        }

        protected virtual void DescendNegOutputParamCollection(VNegOutputParamCollection item)
        {
            IEnumerator<VNegOutputParam> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VNegOutputParam tempVar = lit.Current;
                VisitNegOutputParam(tempVar);
            }
        }

        /// <summary>
        /// After the optional texts and admin data, the remaining members are visited in the order
        /// compu method, diag coded type, physical type, internal constraint, unit reference. Each
        /// one is guarded by its own Has check.
        /// </summary>
        protected virtual void DescendDataObjectProp(VDataObjectProp item)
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

            if (item.HasCompuMethod())
            {
                VisitCompuMethod(item.GetCompuMethod());
            }

            if (item.HasDiagCodedType())
            {
                // The diag coded type is the only member here dispatched with Accept instead of a
                // Visit call, so its concrete coded type selects the visit.
                item.GetDiagCodedType().Accept(this);
            }

            if (item.HasPhysicalType())
            {
                VisitPhysicalType(item.GetPhysicalType());
            }

            if (item.HasInternalConstr())
            {
                VisitInternalConstr(item.GetInternalConstr());
            }

            if (item.HasUnitRef())
            {
                // The unit reference goes to VisitUnitLink, the same entry point
                // DescendUnitLinkCollection uses. A unit reached from a DOP and one reached from a
                // unit group therefore pass through the same Visit method.
                VisitUnitLink(item.GetUnitRef());
            }
        }

        /// <summary>
        /// An SDG caption carries only its optional long name and description.
        /// </summary>
        protected virtual void DescendSdgCaption(VSdgCaption item)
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

        /// <summary>
        /// Only the filter start is visited, and only when HasFilterStart is true.
        /// </summary>
        protected virtual void DescendSizedefFilter(VSizedefFilter item)
        {
            if (item.HasFilterStart())
            {
                VisitByteStream(item.GetFilterStart());
            }
        }

        /// <summary>
        /// The diag comm short-name reference is passed on as a VDiagCommLink. DescendDiagCommLink
        /// is where a link of that type is followed to its target.
        /// </summary>
        protected virtual void DescendAccessLevel(VAccessLevel item)
        {
            if (item.HasDesc())
            {
                VisitDescription(item.GetDesc());
            }

            if (item.HasDiagCommSnref())
            {
                VisitDiagCommLink(item.GetDiagCommSnref());
            }
        }

        protected virtual void DescendDescription(VDescription item)
        {
        } // no associations

        protected virtual void DescendDiagCommLink(VDiagCommLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Both conversion directions are optional and independent: internal-to-physical is visited
        /// first, then physical-to-internal.
        /// </summary>
        protected virtual void DescendCompuMethod(VCompuMethod item)
        {
            if (item.HasCompuInternalToPhys())
            {
                VisitCompuInternalToPhys(item.GetCompuInternalToPhys());
            }

            if (item.HasCompuPhysToInternal())
            {
                VisitCompuPhysToInternal(item.GetCompuPhysToInternal());
            }
        }

        protected virtual void DescendPhysicalType(VPhysicalType item)
        {
        } // no associations

        /// <summary>
        /// Both limits go to VisitLimit, so within this method only the call order, lower before
        /// upper, tells them apart. The scale constraint collection follows on every call.
        /// </summary>
        protected virtual void DescendInternalConstr(VInternalConstr item)
        {
            if (item.HasLowerLimit())
            {
                VisitLimit(item.GetLowerLimit());
            }

            if (item.HasUpperLimit())
            {
                VisitLimit(item.GetUpperLimit());
            }
            VisitScaleConstrCollection(item.ScaleConstrCollection());
        }

        /// <summary>
        /// A flash class reference is followed only when HasLink is true. Its target is dispatched
        /// through Accept.
        /// </summary>
        protected virtual void DescendFlashClassLink(VFlashClassLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        protected virtual void DescendFlashClass(VFlashClass item)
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

        /// <summary>
        /// There are no Has guards at this level: all five top-level collections are visited on
        /// every call, in the order diag layer containers, comparam specs, vehicle info specs,
        /// flashes, multiple ECU job specs. Each accessor is therefore called even when a document
        /// holds only one kind of content.
        /// </summary>
        protected virtual void DescendOdx(VOdx item)
        {
            VisitDiagLayerContainerCollection(item.DiagLayerContainerCollection());
            VisitComparamSpecCollection(item.ComparamSpecCollection());
            VisitVehicleInfoSpecCollection(item.VehicleInfoSpecCollection());
            VisitFlashCollection(item.FlashCollection());
            VisitMultipleEcuJobSpecCollection(item.MultipleEcuJobSpecCollection());
        }

        /// <summary>
        /// The standard text and admin data prefix is followed by company data and then the diag
        /// layers, both visited on every call.
        /// </summary>
        protected virtual void DescendDiagLayerContainer(VDiagLayerContainer item)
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
            VisitCompanyDataCollection(item.CompanyDataCollection());
            VisitDiagLayerCollection(item.DiagLayerCollection());
        }

        protected virtual void DescendDiagLayerContainerCollection(VDiagLayerContainerCollection item)
        {
            IEnumerator<VDiagLayerContainer> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VDiagLayerContainer tempVar = lit.Current;
                VisitDiagLayerContainer(tempVar);
            }
        }

        /// <summary>
        /// After company data, comparams and DOPs, the optional unit spec is visited last. Units
        /// defined in a comparam spec are therefore reached only after its DOPs.
        /// </summary>
        protected virtual void DescendComparamSpec(VComparamSpec item)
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
            VisitCompanyDataCollection(item.CompanyDataCollection());
            VisitComparamCollection(item.ComparamCollection());
            VisitDataObjectPropCollection(item.DataObjectPropCollection());

            if (item.HasUnitSpec())
            {
                VisitUnitSpec(item.GetUnitSpec());
            }
        }

        protected virtual void DescendComparamSpecCollection(VComparamSpecCollection item)
        {
            IEnumerator<VComparamSpec> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VComparamSpec tempVar = lit.Current;
                VisitComparamSpec(tempVar);
            }
        }

        /// <summary>
        /// The info components are visited before the vehicle information collection, and both are
        /// visited on every call.
        /// </summary>
        protected virtual void DescendVehicleInfoSpec(VVehicleInfoSpec item)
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
            VisitCompanyDataCollection(item.CompanyDataCollection());
            VisitInfoComponentCollection(item.InfoComponentCollection());
            VisitVehicleInformationCollection(item.VehicleInformationCollection());
        }

        protected virtual void DescendVehicleInfoSpecCollection(VVehicleInfoSpecCollection item)
        {
            IEnumerator<VVehicleInfoSpec> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VVehicleInfoSpec tempVar = lit.Current;
                VisitVehicleInfoSpec(tempVar);
            }
        }

        /// <summary>
        /// After the shared prefix, the ECU memories are visited before the ECU memory connectors.
        /// </summary>
        protected virtual void DescendFlash(VFlash item)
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
            VisitCompanyDataCollection(item.CompanyDataCollection());
            VisitEcuMemCollection(item.EcuMemCollection());
            VisitEcuMemConnectorCollection(item.EcuMemConnectorCollection());
        }

        protected virtual void DescendFlashCollection(VFlashCollection item)
        {
            IEnumerator<VFlash> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VFlash tempVar = lit.Current;
                VisitFlash(tempVar);
            }
        }

        /// <summary>
        /// Unlike DescendProtocol and DescendBaseVariant, the optional dictionary spec is visited
        /// between the job collection and the function classes.
        /// </summary>
        protected virtual void DescendMultipleEcuJobSpec(VMultipleEcuJobSpec item)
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
            VisitCompanyDataCollection(item.CompanyDataCollection());
            VisitMultipleEcuJobCollection(item.MultipleEcuJobCollection());

            if (item.HasDiagDataDictionarySpec())
            {
                VisitDiagDataDictionarySpec(item.GetDiagDataDictionarySpec());
            }
            VisitFunctClassCollection(item.FunctClassCollection());
        }

        protected virtual void DescendMultipleEcuJobSpecCollection(VMultipleEcuJobSpecCollection item)
        {
            IEnumerator<VMultipleEcuJobSpec> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VMultipleEcuJobSpec tempVar = lit.Current;
                VisitMultipleEcuJobSpec(tempVar);
            }
        }

        /// <summary>
        /// The logical link references are passed on as a collection of link objects.
        /// DescendLogicalLinkLink is where each one is resolved and dispatched.
        /// </summary>
        protected virtual void DescendEcuGroup(VEcuGroup item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc());
            }
            VisitLogicalLinkLinkCollection(item.LogicalLinkLinkCollection());
        }

        protected virtual void DescendLogicalLinkLink(VLogicalLinkLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        protected virtual void DescendLogicalLinkLinkCollection(VLogicalLinkLinkCollection item)
        {
            IEnumerator<VLogicalLinkLink> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VLogicalLinkLink tempVar = lit.Current;
                VisitLogicalLinkLink(tempVar);
            }
        }

        /// <summary>
        /// Vehicle types, model years and ECU proxies all end with their matching component
        /// collection, which is visited on every call.
        /// </summary>
        protected virtual void DescendVehicleType(VVehicleType item)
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

        /// <summary>
        /// No texts are visited here. After the optional admin data, unit groups, units and
        /// physical dimensions are visited in that order, all on every call. Through the groups'
        /// unit links, a unit can be reached both from this collection and from a group.
        /// </summary>
        protected virtual void DescendUnitSpec(VUnitSpec item)
        {
            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData());
            }
            VisitUnitGroupCollection(item.UnitGroupCollection());
            VisitUnitCollection(item.UnitCollection());
            VisitPhysicalDimensionCollection(item.PhysicalDimensionCollection());
        }

        protected virtual void DescendUnitGroupCollection(VUnitGroupCollection item)
        {
            IEnumerator<VUnitGroup> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VUnitGroup tempVar = lit.Current;
                VisitUnitGroup(tempVar);
            }
        }

        /// <summary>
        /// The physical dimension reference is optional and goes to VisitPhysicalDimensionLink.
        /// DescendPhysicalDimensionLink is where it is resolved.
        /// </summary>
        protected virtual void DescendUnit(VUnit item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc());
            }

            if (item.HasPhysicalDimensionRef())
            {
                VisitPhysicalDimensionLink(item.GetPhysicalDimensionRef());
            }
        }

        protected virtual void DescendUnitCollection(VUnitCollection item)
        {
            IEnumerator<VUnit> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VUnit tempVar = lit.Current;
                VisitUnit(tempVar);
            }
        }

        protected virtual void DescendPhysicalDimension(VPhysicalDimension item)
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

        protected virtual void DescendPhysicalDimensionCollection(VPhysicalDimensionCollection item)
        {
            IEnumerator<VPhysicalDimension> lit = item.GetEnumerator();
            while (lit.MoveNext())
            {
                VPhysicalDimension tempVar = lit.Current;
                VisitPhysicalDimension(tempVar);
            }
        }

        protected virtual void DescendBaseVariantLink(VBaseVariantLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Follows DescendProtocol's sequence up to the shared data links. It then adds diag
        /// variable proxies, variable groups and an optional dynamically defined spec before the
        /// access levels and parent refs. Unlike DescendProtocol, it has no comparam spec
        /// reference.
        /// </summary>
        protected virtual void DescendBaseVariant(VBaseVariant item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName());
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc());
            }
            VisitResponseCollection(item.ResponseCollection());

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData());
            }
            VisitCompanyDataCollection(item.CompanyDataCollection());
            VisitFunctClassCollection(item.FunctClassCollection());

            if (item.HasDiagDataDictionarySpec())
            {
                VisitDiagDataDictionarySpec(item.GetDiagDataDictionarySpec());
            }
            VisitDiagCommProxyCollection(item.DiagCommProxyCollection());
            VisitRequestCollection(item.RequestCollection());
            VisitComparamRefCollection(item.ComparamRefCollection());
            VisitEcuSharedDataLinkCollection(item.EcuSharedDataLinkCollection());
            VisitDiagVariableProxyCollection(item.DiagVariableProxyCollection());
            VisitVariableGroupCollection(item.VariableGroupCollection());

            if (item.HasDynDefinedSpec())
            {
                VisitDynDefinedSpec(item.GetDynDefinedSpec());
            }
            VisitAccessLevelCollection(item.AccessLevelCollection());
            VisitParentRefCollection(item.ParentRefCollection());
        }

        /// <summary>
        /// Has the same shape as DescendVehicleType and DescendEcuProxy.
        /// </summary>
        protected virtual void DescendModelYear(VModelYear item)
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

        protected virtual void DescendPhysicalDimensionLink(VPhysicalDimensionLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        protected virtual void DescendVt(VVt item)
        {
        } // no associations

        protected virtual void DescendComparamSpecLink(VComparamSpecLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        protected virtual void DescendEcuProxy(VEcuProxy item)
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

        /// <summary>
        /// The value VT is optional. DescendVt has an empty body, so this method visits nothing
        /// below the VT.
        /// </summary>
        protected virtual void DescendCompuDefaultValue(VCompuDefaultValue item)
        {
            if (item.HasVt())
            {
                VisitVt(item.GetVt());
            }
        }

        /// <summary>
        /// Single ECU job parameters reach their DOP base through this link. When HasLink is true,
        /// the target is dispatched through Accept, so the Visit method for the target's runtime
        /// type runs.
        /// </summary>
        protected virtual void DescendDopBaseLink(VDopBaseLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        protected virtual void DescendByteStream(VByteStream item)
        {
        } // no associations

        protected virtual void DescendChecksumResult(VChecksumResult item)
        {
        } // no associations

        protected virtual void DescendEcuMemLink(VEcuMemLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// The order is: long name, description, admin data, project infos (visited on every call),
        /// then the optional memory and the optional physical memory.
        /// </summary>
        protected virtual void DescendEcuMem(VEcuMem item)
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
            VisitProjectInfoCollection(item.ProjectInfoCollection());

            if (item.HasMem())
            {
                VisitMem(item.GetMem());
            }

            if (item.HasPhysMem())
            {
                VisitPhysMem(item.GetPhysMem());
            }
        }

        /// <summary>
        /// A software variable carries only its optional long name and description, visited in that
        /// order.
        /// </summary>
        protected virtual void DescendSwVariable(VSwVariable item)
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
    }
}
