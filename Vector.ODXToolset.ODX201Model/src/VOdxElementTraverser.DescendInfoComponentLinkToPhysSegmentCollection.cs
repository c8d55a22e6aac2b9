/*
 * Walks a tree of ODX elements depth-first. Each protected virtual Descend method takes one kind
 * of element and hands its children, in a fixed order, either to the matching typed Visit method
 * or to Accept, where the child's concrete type picks the Visit method. Optional children are read
 * only after their Has call returns true. Collections are always handed on and simply produce no
 * calls when they are empty. A link does not end the walk: the element it points to is traversed
 * in its place. Subclasses override single Descend methods to stop the walk or to add work.
 */
#pragma warning disable 1591 // disable warnings for undocumented functions to avoid warnings locally in this partial class

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// This is the traverser for the interface <see cref="VOdxElement"/>, it visits <see cref="VOdxElement"/>, <see cref="VOdxElementCollection"/> and <see cref="VOdxComplexElement"/>.
    /// If a descend function is not overridden, it automatically descends to the child elements.
    /// </summary>
    public partial class VOdxElementTraverser : VOdxElementVisitor
    {
        /// <summary>
        /// Follows the reference instead of stopping at it. The resolved target is cast to
        /// VOdxElement, and Accept(this) calls back the Visit method for its concrete type, so the
        /// target and everything below it are walked here.
        /// </summary>
        protected virtual void DescendInfoComponentLink(VInfoComponentLink item)
        {
            // GetLink is read only after HasLink confirms a target, so an empty link ends the
            // descent without any visit.
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Uses the same link pattern. The target is visited as a full element, so a hierarchy
        /// element reached through several links is walked once for each link.
        /// </summary>
        protected virtual void DescendHierarchyElementLink(VHierarchyElementLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Leaf: no children are visited. An override that needs this element's data must read it
        /// here, because the default walk stops at this point.
        /// </summary>
        protected virtual void DescendValidityFor(VValidityFor item)
        {
        }

        /// <summary>
        /// Visits the job's parts in a fixed order that ends with the audience. The four optional
        /// parts (long name, description, admin data, audience) are skipped when absent, while the
        /// seven collections are always passed on, even when they are empty.
        /// </summary>
        protected virtual void DescendMultipleEcuJob(VMultipleEcuJob item)
        {
            if (item.HasLongName())
            {
                // Long names go to VisitText, the same entry point that short labels use elsewhere
                // in this class, so an override of VisitText sees both.
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            VisitSdgCollection(item.SdgCollection()); // VisitSdgCollection

            VisitFunctClassLinkCollection(item.FunctClassLinkCollection()); // VisitFunctClassLinkCollection

            VisitProgCodeCollection(item.ProgCodeCollection()); // VisitProgCodeCollection

            VisitInputParamCollection(item.InputParamCollection()); // VisitInputParamCollection

            VisitOutputParamCollection(item.OutputParamCollection()); // VisitOutputParamCollection

            VisitNegOutputParamCollection(item.NegOutputParamCollection()); // VisitNegOutputParamCollection

            VisitDiagLayerLinkCollection(item.DiagLayerLinkCollection()); // VisitDiagLayerLinkCollection

            if (item.HasAudience())
            {
                VisitAudience(item.GetAudience()); // VisitAudience
            }
        }

        /// <summary>
        /// Iterates with an explicit enumerator and calls the typed VisitMultipleEcuJob for each
        /// entry in collection order. An empty collection makes no calls.
        /// </summary>
        protected virtual void DescendMultipleEcuJobCollection(VMultipleEcuJobCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitMultipleEcuJob(subItem); // VisitMultipleEcuJob
            }
        }

        /// <summary>
        /// Data object props are visited first, even before admin data. Environment-data proxies,
        /// the optional unit spec and the tables follow. Admin data and unit spec are the only
        /// children guarded by a Has check.
        /// </summary>
        protected virtual void DescendDiagDataDictionarySpec(VDiagDataDictionarySpec item)
        {
            VisitDopBaseCollection(item.DopBaseCollection()); // VisitDopBaseCollection

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            VisitEnvDataProxyCollection(item.EnvDataProxyCollection()); // VisitEnvDataProxyCollection

            if (item.HasUnitSpec())
            {
                VisitUnitSpec(item.GetUnitSpec()); // VisitUnitSpec
            }

            VisitTableCollection(item.TableCollection()); // VisitTableCollection
        }

        /// <summary>
        /// Only the three optional descriptive parts are visited, so a function class that has none
        /// of them produces no child visits.
        /// </summary>
        protected virtual void DescendFunctClass(VFunctClass item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }
        }

        /// <summary>
        /// Calls the typed VisitFunctClass for each entry, in enumeration order.
        /// </summary>
        protected virtual void DescendFunctClassCollection(VFunctClassCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitFunctClass(subItem); // VisitFunctClass
            }
        }

        /// <summary>
        /// Follows the environment-data description reference into its target when one is set.
        /// </summary>
        protected virtual void DescendEnvDataDescLink(VEnvDataDescLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// The row reference goes to VisitTableRowLink, whose default descent in this class follows
        /// the link, so the referenced row is walked again under each entry that refers to it.
        /// </summary>
        protected virtual void DescendTableEntry(VTableEntry item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasTableRowRef())
            {
                VisitTableRowLink(item.GetTableRowRef()); // VisitTableRowRef
            }
        }

        /// <summary>
        /// Enters the referenced table row, which in turn descends into its own optional structure
        /// reference.
        /// </summary>
        protected virtual void DescendTableRowLink(VTableRowLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// The data-object-prop link is visited last, after the name and description. All three
        /// parts are optional.
        /// </summary>
        protected virtual void DescendLengthKey(VLengthKey item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasDataObjectPropLink())
            {
                VisitDataObjectPropLink(item.GetDataObjectPropLink()); // VisitDataObjectPropRef
            }
        }

        /// <summary>
        /// Leaf: nothing below a leading length info is walked.
        /// </summary>
        protected virtual void DescendLeadingLengthInfoType(VLeadingLengthInfoType item)
        {
        }

        /// <summary>
        /// Responses are visited before admin data here, unlike the job and data-field elements in
        /// this class, where admin data follows the description directly. The remaining collections
        /// and the optional dictionary spec follow in a fixed sequence.
        /// </summary>
        protected virtual void DescendFunctionalGroup(VFunctionalGroup item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            VisitResponseCollection(item.ResponseCollection()); // VisitResponseCollection

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            VisitCompanyDataCollection(item.CompanyDataCollection()); // VisitCompanyDataCollection

            VisitFunctClassCollection(item.FunctClassCollection()); // VisitFunctClassCollection

            if (item.HasDiagDataDictionarySpec())
            {
                VisitDiagDataDictionarySpec(item.GetDiagDataDictionarySpec()); // VisitDiagDataDictionarySpec
            }

            VisitDiagCommProxyCollection(item.DiagCommProxyCollection()); // VisitDiagCommProxyCollection

            VisitRequestCollection(item.RequestCollection()); // VisitRequestCollection

            VisitComparamRefCollection(item.ComparamRefCollection()); // VisitComparamRefCollection

            VisitEcuSharedDataLinkCollection(item.EcuSharedDataLinkCollection()); // VisitEcuSharedDataLinkCollection

            VisitDiagVariableProxyCollection(item.DiagVariableProxyCollection()); // VisitDiagVariableProxyCollection

            VisitVariableGroupCollection(item.VariableGroupCollection()); // VisitVariableGroupCollection

            VisitAccessLevelCollection(item.AccessLevelCollection()); // VisitAccessLevelCollection

            // Parent references come last, so everything the group defines itself is walked before
            // them.
            VisitParentRefCollection(item.ParentRefCollection()); // VisitParentRefCollection
        }

        /// <summary>
        /// Unlike the typed collections, each entry is cast to VOdxElement and passed to Accept, so
        /// the concrete proxy type decides which Visit method runs.
        /// </summary>
        protected virtual void DescendDiagVariableProxyCollection(VDiagVariableProxyCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = (VOdxElement)enumerator.Current;
                subItem.Accept(this);
            }
        }

        /// <summary>
        /// Only the optional long name and description are visited.
        /// </summary>
        protected virtual void DescendVariableGroup(VVariableGroup item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }
        }

        /// <summary>
        /// Calls the typed VisitVariableGroup for each entry, in order.
        /// </summary>
        protected virtual void DescendVariableGroupCollection(VVariableGroupCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitVariableGroup(subItem); // VisitVariableGroup
            }
        }

        /// <summary>
        /// Calls the typed VisitAccessLevel for each entry, in order.
        /// </summary>
        protected virtual void DescendAccessLevelCollection(VAccessLevelCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitAccessLevel(subItem); // VisitAccessLevel
            }
        }

        /// <summary>
        /// Each parent reference calls Accept directly, without a cast, so its own concrete type
        /// selects the Visit method.
        /// </summary>
        protected virtual void DescendParentRefCollection(VParentRefCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                subItem.Accept(this);
            }
        }

        /// <summary>
        /// The gateway-link collection comes right after the description. Four optional single
        /// references follow, in the order physical vehicle link, protocol, functional group and
        /// base variant, and the ECU-proxy links and link comparam refs close the walk.
        /// </summary>
        protected virtual void DescendMemberLogicalLink(VMemberLogicalLink item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            VisitGatewayLogicalLinkLinkCollection(item.GatewayLogicalLinkLinkCollection()); // VisitGatewayLogicalLinkLinkCollection

            if (item.HasPhysicalVehicleLinkRef())
            {
                VisitPhysicalVehicleLinkLink(item.GetPhysicalVehicleLinkRef()); // VisitPhysicalVehicleLinkRef
            }

            if (item.HasProtocolRef())
            {
                VisitProtocolLink(item.GetProtocolRef()); // VisitProtocolRef
            }

            if (item.HasFunctionalGroupRef())
            {
                VisitFunctionalGroupLink(item.GetFunctionalGroupRef()); // VisitFunctionalGroupRef
            }

            if (item.HasBaseVariantRef())
            {
                VisitBaseVariantLink(item.GetBaseVariantRef()); // VisitBaseVariantRef
            }

            VisitEcuProxyLinkCollection(item.EcuProxyLinkCollection()); // VisitEcuProxyLinkCollection

            VisitLinkComparamRefCollection(item.LinkComparamRefCollection()); // VisitLinkComparamRefCollection
        }

        /// <summary>
        /// Leaf: the project identifier has no children to walk.
        /// </summary>
        protected virtual void DescendProjectIdent(VProjectIdent item)
        {
        }

        /// <summary>
        /// Only the length-key reference is descended. Following that link walks the referenced
        /// length key, including its own data-object-prop link.
        /// </summary>
        protected virtual void DescendParamLengthInfoType(VParamLengthInfoType item)
        {
            if (item.HasLengthKeyRef())
            {
                VisitLengthKeyLink(item.GetLengthKeyRef()); // VisitLengthKeyRef
            }
        }

        /// <summary>
        /// Enters the referenced length key when the link has a target.
        /// </summary>
        protected virtual void DescendLengthKeyLink(VLengthKeyLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// The four optional parts come first. After them both collections are always visited,
        /// software variables before communication relations.
        /// </summary>
        protected virtual void DescendDiagVariable(VDiagVariable item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            if (item.HasVariableGroupRef())
            {
                VisitVariableGroupLink(item.GetVariableGroupRef()); // VisitVariableGroupRef
            }

            VisitSwVariableCollection(item.SwVariableCollection()); // VisitSwVariableCollection

            VisitCommRelationCollection(item.CommRelationCollection()); // VisitCommRelationCollection
        }

        /// <summary>
        /// Follows the reference into the variable group, which visits only its name and
        /// description.
        /// </summary>
        protected virtual void DescendVariableGroupLink(VVariableGroupLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Calls the typed VisitSwVariable for each entry, in order.
        /// </summary>
        protected virtual void DescendSwVariableCollection(VSwVariableCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitSwVariable(subItem); // VisitSwVariable
            }
        }

        /// <summary>
        /// Unlike most elements here, a communication relation visits no long name. Only its
        /// description, the diag-comm reference and the parameter choice are visited.
        /// </summary>
        protected virtual void DescendCommRelation(VCommRelation item)
        {
            if (item.HasDesc())
            {
                VisitDescription(item.GetDesc()); // VisitDesc
            }

            if (item.HasDiagCommLink())
            {
                VisitDiagCommLink(item.GetDiagCommLink()); // VisitDiagCommRef
            }

            // The in-param and out-param references share one choice slot. The value is cast to
            // VOdxElement and passed to Accept, so whichever alternative is present chooses its
            // own Visit method.
            if (item.HasInParamIfSnrefOutParamIfSnrefChoice())
            {
                ((VOdxElement)item.GetInParamIfSnrefOutParamIfSnrefChoice()).Accept(this);
            }
        }

        /// <summary>
        /// Calls the typed VisitCommRelation for each entry, in order.
        /// </summary>
        protected virtual void DescendCommRelationCollection(VCommRelationCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitCommRelation(subItem); // VisitCommRelation
            }
        }

        /// <summary>
        /// Leaf: an identification value has no children.
        /// </summary>
        protected virtual void DescendIdentValue(VIdentValue item)
        {
        }

        /// <summary>
        /// Both references are optional and are visited through link methods that follow into the
        /// referenced element. The SDG collection is always visited last.
        /// </summary>
        protected virtual void DescendCompanyDocInfo(VCompanyDocInfo item)
        {
            if (item.HasCompanyDataRef())
            {
                VisitCompanyDataLink(item.GetCompanyDataRef()); // VisitCompanyDataRef
            }

            if (item.HasTeamMemberRef())
            {
                VisitTeamMemberLink(item.GetTeamMemberRef()); // VisitTeamMemberRef
            }

            VisitSdgCollection(item.SdgCollection()); // VisitSdgCollection
        }

        /// <summary>
        /// Enters the referenced team member, which visits only its name and description.
        /// </summary>
        protected virtual void DescendTeamMemberLink(VTeamMemberLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Only the optional long name and description are visited.
        /// </summary>
        protected virtual void DescendXdoc(VXdoc item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }
        }

        /// <summary>
        /// All three message references go to VisitDiagCommLink, so an override of that method
        /// cannot tell them apart by the call alone. When all three are present, the order clear,
        /// read, define is the only distinction. Byte streams and table links follow.
        /// </summary>
        protected virtual void DescendDynIdDefModeInfo(VDynIdDefModeInfo item)
        {
            if (item.HasClearDynDefMessageRef())
            {
                VisitDiagCommLink(item.GetClearDynDefMessageRef()); // VisitClearDynDefMessageRef
            }

            if (item.HasReadDynDefMessageRef())
            {
                VisitDiagCommLink(item.GetReadDynDefMessageRef()); // VisitReadDynDefMessageRef
            }

            if (item.HasDynDefMessageRef())
            {
                VisitDiagCommLink(item.GetDynDefMessageRef()); // VisitDynDefMessageRef
            }

            VisitByteStreamCollection(item.ByteStreamCollection()); // VisitByteStreamCollection

            VisitTableLinkCollection(item.TableLinkCollection()); // VisitTableLinkCollection
        }

        /// <summary>
        /// Calls the typed VisitByteStream for each entry, in order.
        /// </summary>
        protected virtual void DescendByteStreamCollection(VByteStreamCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitByteStream(subItem); // VisitByteStream
            }
        }

        /// <summary>
        /// Follows the table reference into the referenced table.
        /// </summary>
        protected virtual void DescendTableLink(VTableLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Calls VisitTableLink for each entry. Each link then enters its table, so a table
        /// referenced by several entries is walked once per entry.
        /// </summary>
        protected virtual void DescendTableLinkCollection(VTableLinkCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitTableLink(subItem); // VisitTableLink
            }
        }

        /// <summary>
        /// The parameters are visited last, after the optional descriptive parts.
        /// </summary>
        protected virtual void DescendPosResponse(VPosResponse item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            VisitParamCollection(item.ParamCollection()); // VisitParamCollection
        }

        /// <summary>
        /// The structure reference is visited as a link, so the referenced structure, including its
        /// parameters, is walked below this row.
        /// </summary>
        protected virtual void DescendTableRow(VTableRow item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasStructureRef())
            {
                VisitStructureLink(item.GetStructureRef()); // VisitStructureRef
            }
        }

        /// <summary>
        /// Visits the switch key first, then the optional default case, then the case collection.
        /// The default case therefore comes before the regular cases, not after them.
        /// </summary>
        protected virtual void DescendMux(VMux item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            if (item.HasSwitchKey())
            {
                VisitSwitchKey(item.GetSwitchKey()); // VisitSwitchKey
            }

            if (item.HasDefaultCase())
            {
                VisitDefaultCase(item.GetDefaultCase()); // VisitDefaultCase
            }

            VisitCaseCollection(item.CaseCollection()); // VisitCaseCollection
        }

        /// <summary>
        /// Only the data-object-prop reference is descended.
        /// </summary>
        protected virtual void DescendSwitchKey(VSwitchKey item)
        {
            if (item.HasDataObjectPropRef())
            {
                VisitDataObjectPropLink(item.GetDataObjectPropRef()); // VisitDataObjectPropRef
            }
        }

        /// <summary>
        /// The structure reference is followed into its structure, as for a table row.
        /// </summary>
        protected virtual void DescendDefaultCase(VDefaultCase item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasStructureRef())
            {
                VisitStructureLink(item.GetStructureRef()); // VisitStructureRef
            }
        }

        /// <summary>
        /// Lower and upper limits both go to VisitLimit, and the lower one comes first when both
        /// exist. If only one is present, a single VisitLimit call follows the structure reference,
        /// and position alone does not show which bound it is.
        /// </summary>
        protected virtual void DescendCase(VCase item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasStructureRef())
            {
                VisitStructureLink(item.GetStructureRef()); // VisitStructureRef
            }

            if (item.HasLowerLimit())
            {
                VisitLimit(item.GetLowerLimit()); // VisitLowerLimit
            }

            if (item.HasUpperLimit())
            {
                VisitLimit(item.GetUpperLimit()); // VisitUpperLimit
            }
        }

        /// <summary>
        /// Calls the typed VisitCase for each entry, in order.
        /// </summary>
        protected virtual void DescendCaseCollection(VCaseCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitCase(subItem); // VisitCase
            }
        }

        /// <summary>
        /// After the descriptive parts, the structure-or-env-data reference is visited. It is held
        /// in one choice slot and passed to Accept, so the alternative that is present selects the
        /// Visit method.
        /// </summary>
        protected virtual void DescendEndOfPduField(VEndOfPduField item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            if (item.HasBasicStructureRefEnvDataDescRefChoice())
            {
                ((VOdxElement)item.GetBasicStructureRefEnvDataDescRefChoice()).Accept(this);
            }
        }

        /// <summary>
        /// Follows the reference into the diagnostic variable when one is set.
        /// </summary>
        protected virtual void DescendDiagVariableLink(VDiagVariableLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Follows the gateway reference into its target logical link.
        /// </summary>
        protected virtual void DescendGatewayLogicalLinkLink(VGatewayLogicalLinkLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Calls VisitGatewayLogicalLinkLink for each entry, and each one follows its reference.
        /// </summary>
        protected virtual void DescendGatewayLogicalLinkLinkCollection(VGatewayLogicalLinkLinkCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitGatewayLogicalLinkLink(subItem); // VisitGatewayLogicalLinkLink
            }
        }

        /// <summary>
        /// Follows the reference into the physical vehicle link.
        /// </summary>
        protected virtual void DescendPhysicalVehicleLinkLink(VPhysicalVehicleLinkLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Follows the reference into the protocol element.
        /// </summary>
        protected virtual void DescendProtocolLink(VProtocolLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Entering the referenced functional group starts its full walk, including its own parent
        /// references.
        /// </summary>
        protected virtual void DescendFunctionalGroupLink(VFunctionalGroupLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Follows the reference into the ECU proxy target.
        /// </summary>
        protected virtual void DescendEcuProxyLink(VEcuProxyLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Calls the typed VisitEcuProxyLink for each entry, in order.
        /// </summary>
        protected virtual void DescendEcuProxyLinkCollection(VEcuProxyLinkCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitEcuProxyLink(subItem); // VisitEcuProxyLink
            }
        }

        /// <summary>
        /// Only the optional description is visited. It is fetched with GetDesc rather than Desc.
        /// </summary>
        protected virtual void DescendLinkComparamRef(VLinkComparamRef item)
        {
            if (item.HasDesc())
            {
                VisitDescription(item.GetDesc()); // VisitDesc
            }
        }

        /// <summary>
        /// Calls the typed VisitLinkComparamRef for each entry, in order.
        /// </summary>
        protected virtual void DescendLinkComparamRefCollection(VLinkComparamRefCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitLinkComparamRef(subItem); // VisitLinkComparamRef
            }
        }

        /// <summary>
        /// Leaf: a firmware checksum has no children.
        /// </summary>
        protected virtual void DescendFwChecksum(VFwChecksum item)
        {
        }

        /// <summary>
        /// The short label is passed to VisitText, the same entry point used for long names. The
        /// limits follow, lower before upper, and each is skipped when absent.
        /// </summary>
        protected virtual void DescendScaleConstr(VScaleConstr item)
        {
            if (item.HasShortLabel())
            {
                VisitText(item.GetShortLabel()); // VisitShortLabel
            }

            if (item.HasDesc())
            {
                VisitDescription(item.GetDesc()); // VisitDesc
            }

            if (item.HasLowerLimit())
            {
                VisitLimit(item.GetLowerLimit()); // VisitLowerLimit
            }

            if (item.HasUpperLimit())
            {
                VisitLimit(item.GetUpperLimit()); // VisitUpperLimit
            }
        }

        /// <summary>
        /// Leaf: every long name and short label visit ends here, one level below its owner.
        /// </summary>
        protected virtual void DescendText(VText item)
        {
        }

        /// <summary>
        /// Leaf: limits carry no children, so both bounds stop here.
        /// </summary>
        protected virtual void DescendLimit(VLimit item)
        {
        }

        /// <summary>
        /// Follows the function-class reference into the function class.
        /// </summary>
        protected virtual void DescendFunctClassLink(VFunctClassLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Calls VisitFunctClassLink for each entry. Each one enters its function class, so a class
        /// used by several jobs is walked once for each job.
        /// </summary>
        protected virtual void DescendFunctClassLinkCollection(VFunctClassLinkCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitFunctClassLink(subItem); // VisitFunctClassLink
            }
        }

        /// <summary>
        /// Follows the reference into the diagnostic layer.
        /// </summary>
        protected virtual void DescendDiagLayerLink(VDiagLayerLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Calls VisitDiagLayerLink for each entry, and each one follows its reference into a
        /// layer.
        /// </summary>
        protected virtual void DescendDiagLayerLinkCollection(VDiagLayerLinkCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitDiagLayerLink(subItem); // VisitDiagLayerLink
            }
        }

        /// <summary>
        /// Enters the referenced structure, whose default descent walks its parameters.
        /// </summary>
        protected virtual void DescendStructureLink(VStructureLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Scales and program code share one choice slot that is dispatched through Accept, so the
        /// alternative that is present picks its Visit method. The optional default value is
        /// visited afterwards.
        /// </summary>
        protected virtual void DescendCompuInternalToPhys(VCompuInternalToPhys item)
        {
            if (item.HasCompuScalesProgCodeChoice())
            {
                ((VOdxElement)item.GetCompuScalesProgCodeChoice()).Accept(this);
            }

            if (item.HasCompuDefaultValue())
            {
                VisitCompuDefaultValue(item.GetCompuDefaultValue()); // VisitCompuDefaultValue
            }
        }

        /// <summary>
        /// Calls the typed VisitCompuScale for each entry, in order.
        /// </summary>
        protected virtual void DescendCompuScaleCollection(VCompuScaleCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitCompuScale(subItem); // VisitCompuScale
            }
        }

        /// <summary>
        /// Follows the reference into the shared data element.
        /// </summary>
        protected virtual void DescendEcuSharedDataLink(VEcuSharedDataLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Starts with the same sequence as a functional group, up to and including requests. It
        /// then has no comparam refs, shared-data links, access levels or parent refs, and ends
        /// with diag-variable proxies and variable groups.
        /// </summary>
        protected virtual void DescendEcuSharedData(VEcuSharedData item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            VisitResponseCollection(item.ResponseCollection()); // VisitResponseCollection

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            VisitCompanyDataCollection(item.CompanyDataCollection()); // VisitCompanyDataCollection

            VisitFunctClassCollection(item.FunctClassCollection()); // VisitFunctClassCollection

            if (item.HasDiagDataDictionarySpec())
            {
                VisitDiagDataDictionarySpec(item.GetDiagDataDictionarySpec()); // VisitDiagDataDictionarySpec
            }

            VisitDiagCommProxyCollection(item.DiagCommProxyCollection()); // VisitDiagCommProxyCollection

            VisitRequestCollection(item.RequestCollection()); // VisitRequestCollection

            VisitDiagVariableProxyCollection(item.DiagVariableProxyCollection()); // VisitDiagVariableProxyCollection

            VisitVariableGroupCollection(item.VariableGroupCollection()); // VisitVariableGroupCollection
        }

        /// <summary>
        /// After the descriptive parts, the structure-or-env-data choice is passed to Accept, which
        /// picks the Visit method for whichever alternative it holds.
        /// </summary>
        protected virtual void DescendStaticField(VStaticField item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            if (item.HasBasicStructureRefEnvDataDescRefChoice())
            {
                ((VOdxElement)item.GetBasicStructureRefEnvDataDescRefChoice()).Accept(this);
            }
        }

        /// <summary>
        /// Parameters are visited after the optional descriptive parts. The structure link and case
        /// methods in this class follow their references into this method.
        /// </summary>
        protected virtual void DescendStructure(VStructure item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            VisitParamCollection(item.ParamCollection()); // VisitParamCollection
        }

        /// <summary>
        /// Only the data-object-prop reference is descended.
        /// </summary>
        protected virtual void DescendDetermineNumberOfItems(VDetermineNumberOfItems item)
        {
            if (item.HasDataObjectPropRef())
            {
                VisitDataObjectPropLink(item.GetDataObjectPropRef()); // VisitDataObjectPropRef
            }
        }

        /// <summary>
        /// Only the team-member reference is optional. Company revision infos and then
        /// modifications are always visited, in that order.
        /// </summary>
        protected virtual void DescendDocRevision(VDocRevision item)
        {
            if (item.HasTeamMemberRef())
            {
                VisitTeamMemberLink(item.GetTeamMemberRef()); // VisitTeamMemberRef
            }

            VisitCompanyRevisionInfoCollection(item.CompanyRevisionInfoCollection()); // VisitCompanyRevisionInfoCollection

            VisitModificationCollection(item.ModificationCollection()); // VisitModificationCollection
        }

        /// <summary>
        /// Calls the typed VisitCompanyRevisionInfo for each entry, in order.
        /// </summary>
        protected virtual void DescendCompanyRevisionInfoCollection(VCompanyRevisionInfoCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitCompanyRevisionInfo(subItem); // VisitCompanyRevisionInfo
            }
        }

        /// <summary>
        /// Calls the typed VisitModification for each entry, in order.
        /// </summary>
        protected virtual void DescendModificationCollection(VModificationCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitModification(subItem); // VisitModification
            }
        }

        /// <summary>
        /// Reads the name and description through GetLongName and GetDesc and visits each only when
        /// present.
        /// </summary>
        protected virtual void DescendElementId(VElementId item)
        {
            if (item.HasLongName())
            {
                VisitText(item.GetLongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.GetDesc()); // VisitDesc
            }
        }

        /// <summary>
        /// Each layer calls Accept directly, so its concrete layer type decides which Visit method
        /// runs.
        /// </summary>
        protected virtual void DescendDiagLayerCollection(VDiagLayerCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                subItem.Accept(this);
            }
        }

        /// <summary>
        /// Follows the reference into the environment-data element.
        /// </summary>
        protected virtual void DescendEnvDataLink(VEnvDataLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Parameters come before the all-value or DTC-values choice. The choice is visited last,
        /// through Accept, so the alternative that is present selects the Visit method.
        /// </summary>
        protected virtual void DescendEnvData(VEnvData item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            VisitParamCollection(item.ParamCollection()); // VisitParamCollection

            if (item.HasAllValueDtcValuesChoice())
            {
                ((VOdxElement)item.GetAllValueDtcValuesChoice()).Accept(this);
            }
        }

        /// <summary>
        /// Follows the reference into the connector pin.
        /// </summary>
        protected virtual void DescendVehicleConnectorPinLink(VVehicleConnectorPinLink item)
        {
            if (item.HasLink())
            {
                ((VOdxElement)item.GetLink()).Accept(this);
            }
        }

        /// <summary>
        /// Matches the static field walk and adds the optional number-of-items part after the
        /// structure choice. That part's own descent follows its data-object-prop reference.
        /// </summary>
        protected virtual void DescendDynamicLengthField(VDynamicLengthField item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            if (item.HasBasicStructureRefEnvDataDescRefChoice())
            {
                ((VOdxElement)item.GetBasicStructureRefEnvDataDescRefChoice()).Accept(this);
            }

            if (item.HasDetermineNumberOfItems())
            {
                VisitDetermineNumberOfItems(item.GetDetermineNumberOfItems()); // VisitDetermineNumberOfItems
            }
        }

        /// <summary>
        /// Leaf: a short-name reference has nothing to descend into.
        /// </summary>
        protected virtual void DescendSnref(VSnref item)
        {
        }

        /// <summary>
        /// Extends the functional-group sequence with variant patterns and an optional
        /// dynamic-defined spec, placed after variable groups and before access levels. Parent
        /// references are still visited last.
        /// </summary>
        protected virtual void DescendEcuVariant(VEcuVariant item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            VisitResponseCollection(item.ResponseCollection()); // VisitResponseCollection

            if (item.HasAdminData())
            {
                VisitAdminData(item.GetAdminData()); // VisitAdminData
            }

            VisitCompanyDataCollection(item.CompanyDataCollection()); // VisitCompanyDataCollection

            VisitFunctClassCollection(item.FunctClassCollection()); // VisitFunctClassCollection

            if (item.HasDiagDataDictionarySpec())
            {
                VisitDiagDataDictionarySpec(item.GetDiagDataDictionarySpec()); // VisitDiagDataDictionarySpec
            }

            VisitDiagCommProxyCollection(item.DiagCommProxyCollection()); // VisitDiagCommProxyCollection

            VisitRequestCollection(item.RequestCollection()); // VisitRequestCollection

            VisitComparamRefCollection(item.ComparamRefCollection()); // VisitComparamRefCollection

            VisitEcuSharedDataLinkCollection(item.EcuSharedDataLinkCollection()); // VisitEcuSharedDataLinkCollection

            VisitDiagVariableProxyCollection(item.DiagVariableProxyCollection()); // VisitDiagVariableProxyCollection

            VisitVariableGroupCollection(item.VariableGroupCollection()); // VisitVariableGroupCollection

            VisitEcuVariantPatternCollection(item.EcuVariantPatternCollection()); // VisitEcuVariantPatternCollection

            if (item.HasDynDefinedSpec())
            {
                VisitDynDefinedSpec(item.GetDynDefinedSpec()); // VisitDynDefinedSpec
            }

            VisitAccessLevelCollection(item.AccessLevelCollection()); // VisitAccessLevelCollection

            VisitParentRefCollection(item.ParentRefCollection()); // VisitParentRefCollection
        }

        /// <summary>
        /// Only the matching parameters are descended.
        /// </summary>
        protected virtual void DescendEcuVariantPattern(VEcuVariantPattern item)
        {
            VisitMatchingParameterCollection(item.MatchingParameterCollection()); // VisitMatchingParameterCollection
        }

        /// <summary>
        /// Calls the typed VisitEcuVariantPattern for each entry, in order.
        /// </summary>
        protected virtual void DescendEcuVariantPatternCollection(VEcuVariantPatternCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitEcuVariantPattern(subItem); // VisitEcuVariantPattern
            }
        }

        /// <summary>
        /// Mode infos are reached only through this collection visit, and each one then walks its
        /// three message references.
        /// </summary>
        protected virtual void DescendDynDefinedSpec(VDynDefinedSpec item)
        {
            VisitDynIdDefModeInfoCollection(item.DynIdDefModeInfoCollection()); // VisitDynIdDefModeInfoCollection
        }

        /// <summary>
        /// Data format, encrypt/compress method and data file are each optional and are visited in
        /// that order. The data file's descent is empty.
        /// </summary>
        protected virtual void DescendExternFlashdata(VExternFlashdata item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasDataformat())
            {
                VisitDataformat(item.GetDataformat()); // VisitDataformat
            }

            if (item.HasEncryptCompressMethod())
            {
                VisitEncryptCompressMethod(item.GetEncryptCompressMethod()); // VisitEncryptCompressMethod
            }

            if (item.HasDatafile())
            {
                VisitDatafile(item.GetDatafile()); // VisitDatafile
            }
        }

        /// <summary>
        /// Leaf: a data file has no children.
        /// </summary>
        protected virtual void DescendDatafile(VDatafile item)
        {
        }

        /// <summary>
        /// After the name and description, the data-object-prop reference is followed when present.
        /// </summary>
        protected virtual void DescendComparam(VComparam item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasDataObjectPropRef())
            {
                VisitDataObjectPropLink(item.GetDataObjectPropRef()); // VisitDataObjectPropRef
            }
        }

        /// <summary>
        /// Calls the typed VisitScaleConstr for each entry, in order.
        /// </summary>
        protected virtual void DescendScaleConstrCollection(VScaleConstrCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitScaleConstr(subItem); // VisitScaleConstr
            }
        }

        /// <summary>
        /// Only the optional long name and description are visited.
        /// </summary>
        protected virtual void DescendDynamic(VDynamic item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }
        }

        /// <summary>
        /// Empty even though it is a collection. Its entries are never handed to any Visit method,
        /// so it produces no per-item calls.
        /// </summary>
        protected virtual void DescendIntCollection(VIntCollection item)
        {
        }

        /// <summary>
        /// Only the optional long name and description are visited.
        /// </summary>
        protected virtual void DescendTeamMember(VTeamMember item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }
        }

        /// <summary>
        /// Each data object prop calls Accept, so its concrete kind selects the Visit method rather
        /// than one fixed typed call.
        /// </summary>
        protected virtual void DescendDopBaseCollection(VDopBaseCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                subItem.Accept(this);
            }
        }

        /// <summary>
        /// Calls the typed VisitTable for each entry, in order.
        /// </summary>
        protected virtual void DescendTableCollection(VTableCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitTable(subItem); // VisitTable
            }
        }

        /// <summary>
        /// Each info component calls Accept, so its concrete kind selects the Visit method.
        /// </summary>
        protected virtual void DescendInfoComponentCollection(VInfoComponentCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                subItem.Accept(this);
            }
        }

        /// <summary>
        /// Info-component links come first. Because link descent follows each reference, the
        /// referenced components are walked before connectors, logical links, ECU groups and
        /// physical vehicle links.
        /// </summary>
        protected virtual void DescendVehicleInformation(VVehicleInformation item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            VisitInfoComponentLinkCollection(item.InfoComponentLinkCollection()); // VisitInfoComponentLinkCollection

            VisitVehicleConnectorCollection(item.VehicleConnectorCollection()); // VisitVehicleConnectorCollection

            VisitLogicalLinkCollection(item.LogicalLinkCollection()); // VisitLogicalLinkCollection

            VisitEcuGroupCollection(item.EcuGroupCollection()); // VisitEcuGroupCollection

            VisitPhysicalVehicleLinkCollection(item.PhysicalVehicleLinkCollection()); // VisitPhysicalVehicleLinkCollection
        }

        /// <summary>
        /// Calls the typed VisitVehicleInformation for each entry, in order.
        /// </summary>
        protected virtual void DescendVehicleInformationCollection(VVehicleInformationCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                VisitVehicleInformation(subItem); // VisitVehicleInformation
            }
        }

        /// <summary>
        /// The data-object-prop reference is visited as a link, so the referenced element is walked
        /// below this value.
        /// </summary>
        protected virtual void DescendValue(VValue item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            if (item.HasDopBaseLink())
            {
                VisitDopBaseLink(item.GetDopBaseLink()); // VisitDopBaseRef
            }
        }

        /// <summary>
        /// Segments are visited after the optional descriptive parts.
        /// </summary>
        protected virtual void DescendPhysMem(VPhysMem item)
        {
            if (item.HasLongName())
            {
                VisitText(item.LongName()); // VisitLongName
            }

            if (item.HasDesc())
            {
                VisitDescription(item.Desc()); // VisitDesc
            }

            VisitPhysSegmentCollection(item.PhysSegmentCollection()); // VisitPhysSegmentCollection
        }

        /// <summary>
        /// Each segment calls Accept, so the segment's concrete type picks its Visit method. An
        /// empty collection makes no calls.
        /// </summary>
        protected virtual void DescendPhysSegmentCollection(VPhysSegmentCollection item)
        {
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var subItem = enumerator.Current;
                subItem.Accept(this);
            }
        }
    }
}
