using Vector.DiffModel220;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Base class for an ODX diff visitor.
	/// </summary>
	public abstract partial class OdxDiffModelVisitor
	{
        // ##Protected Area Start [DescendEcuProxyLink]
        // ##Protected Area End
		protected virtual void DescendEcuProxyLink(EcuProxyLinkDiff diff) {
            // ##Protected Area Start [DescendEcuProxyLinkBody]
            if (diff.Properties == null) {
                // No property collection means no children, and mCurrentType is left as it was.
                return;
            }
            // diff itself is not null-checked here. Callers must pass a non-null diff, as the
            // Visit methods do after their own check.
            foreach (var property in diff.Properties) {
                // Set before the null check and before Accept, so the child's hooks can tell which
                // property led to them. It is never restored. After the loop it holds the last key
                // set, possibly by a deeper node, and that is what the caller's PostProcess sees.
                mCurrentType = property.Key;
                // A null value is skipped, but its key has already replaced mCurrentType.
                if (property.Value != null) {
                    // The child is handed this visitor through its own Accept, so the child
                    // decides which visit method handles it.
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitVariableGroupLink]
        // ##Protected Area End
		public void VisitVariableGroupLink(VariableGroupLinkDiff diff) {
            // ##Protected Area Start [VisitVariableGroupLinkBody]
            if (diff == null) {
                // A null diff changes nothing: no hooks run, and the depth and the skip flag stay
                // as they were.
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                // Runs before IsFiltered, so the filter only sees diffs with at least one side
                // present.
                return;
            }

            // The filter is checked before the skip flag is read. So a filtered element leaves
            // mSkipFirstElement set, and the next element that gets past these checks becomes the
            // skipped root.
            if (IsFiltered(diff)) {
                // The whole subtree is pruned: no hooks, no depth change and no descent.
                return;
            }

            // The first element reached while mSkipFirstElement is set acts as the root. It gets
            // no PreProcess or PostProcess call and no depth step, but its properties are still
            // descended. The value is captured here because the flag is cleared before descending.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                // Cleared before descending so that children are hooked and counted normally.
                // These methods only ever clear the flag.
                mSkipFirstElement = false;
            } else {
                // Raised before PreProcess, so the hook sees the depth of the element it handles.
                ++mCurDepth;
                    PreProcessVariableGroupLink(diff);
            }

            // Only descent is limited, not the hooks. Example: mMaxDepth is 2 and depth is 0 at a
            // root that is not skipped. The root goes to 1 and descends, and the child goes to 2
            // and descends. The grandchild goes to 3 and gets both hooks, but its properties are
            // not visited.
            if(mCurDepth <= mMaxDepth)
            {
                DescendVariableGroupLink(diff);
            }

            // Tests the captured value because the flag is already false by now. This keeps
            // PostProcess and the decrement paired with PreProcess and the increment.
            if (!shouldSkip) {
                    // Runs before the decrement, so it sees the same depth as PreProcess. An
                    // exception from PreProcess or from the descent skips both this call and the
                    // decrement.
                    PostProcessVariableGroupLink(diff);
                // Restores the depth raised above, so the next sibling starts at the same level.
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendVariableGroupLink]
        // ##Protected Area End
		protected virtual void DescendVariableGroupLink(VariableGroupLinkDiff diff) {
            // ##Protected Area Start [DescendVariableGroupLinkBody]
            if (diff.Properties == null) {
                // Reached only after VisitVariableGroupLink has returned on a null diff. A missing
                // collection means no children.
                return;
            }
            foreach (var property in diff.Properties) {
                // Same rule as in DescendEcuProxyLink: set for every property and not restored
                // after the loop.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitDefaultCase]
        // ##Protected Area End
		public void VisitDefaultCase(DefaultCaseDiff diff) {
            // ##Protected Area Start [VisitDefaultCaseBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Same sequence as VisitVariableGroupLink. Empty and filtered diffs return first, and
            // a skipped root gets no hooks or depth step but is still descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessDefaultCase(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendDefaultCase(diff);
            }

            if (!shouldSkip) {
                    PostProcessDefaultCase(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendDefaultCase]
        // ##Protected Area End
		protected virtual void DescendDefaultCase(DefaultCaseDiff diff) {
            // ##Protected Area Start [DescendDefaultCaseBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Set for every property, null values included, and not restored afterwards. The
                // caller's PostProcess sees the last key set.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitProtStack]
        // ##Protected Area End
		public void VisitProtStack(ProtStackDiff diff) {
            // ##Protected Area Start [VisitProtStackBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Captured once so that PostProcess below follows the same skip decision as
            // PreProcess, although the flag is cleared before descending.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessProtStack(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendProtStack(diff);
            }

            if (!shouldSkip) {
                    PostProcessProtStack(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendProtStack]
        // ##Protected Area End
		protected virtual void DescendProtStack(ProtStackDiff diff) {
            // ##Protected Area Start [DescendProtStackBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Published before Accept so the child's hooks know which property led to them.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitIdentDesc]
        // ##Protected Area End
		public void VisitIdentDesc(IdentDescDiff diff) {
            // ##Protected Area Start [VisitIdentDescBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Filtered diffs have already returned without touching the flag. So only an element
            // that reaches this line can become the skipped root.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessIdentDesc(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendIdentDesc(diff);
            }

            if (!shouldSkip) {
                    PostProcessIdentDesc(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendIdentDesc]
        // ##Protected Area End
		protected virtual void DescendIdentDesc(IdentDescDiff diff) {
            // ##Protected Area Start [DescendIdentDescBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // A null value is skipped after its key has already overwritten mCurrentType.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitCompanyDataLink]
        // ##Protected Area End
		public void VisitCompanyDataLink(CompanyDataLinkDiff diff) {
            // ##Protected Area Start [VisitCompanyDataLinkBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Depth rises before PreProcess and falls after PostProcess, so both hooks see one
            // depth. A node past mMaxDepth is hooked but not descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessCompanyDataLink(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendCompanyDataLink(diff);
            }

            if (!shouldSkip) {
                    PostProcessCompanyDataLink(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendCompanyDataLink]
        // ##Protected Area End
		protected virtual void DescendCompanyDataLink(CompanyDataLinkDiff diff) {
            // ##Protected Area Start [DescendCompanyDataLinkBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Set for every property, null values included, and not restored afterwards. The
                // caller's PostProcess sees the last key set.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitPhysicalVehicleLinkLink]
        // ##Protected Area End
		public void VisitPhysicalVehicleLinkLink(PhysicalVehicleLinkLinkDiff diff) {
            // ##Protected Area Start [VisitPhysicalVehicleLinkLinkBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Same sequence as VisitVariableGroupLink. Empty and filtered diffs return first, and
            // a skipped root gets no hooks or depth step but is still descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessPhysicalVehicleLinkLink(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendPhysicalVehicleLinkLink(diff);
            }

            if (!shouldSkip) {
                    PostProcessPhysicalVehicleLinkLink(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendPhysicalVehicleLinkLink]
        // ##Protected Area End
		protected virtual void DescendPhysicalVehicleLinkLink(PhysicalVehicleLinkLinkDiff diff) {
            // ##Protected Area Start [DescendPhysicalVehicleLinkLinkBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Published before Accept so the child's hooks know which property led to them.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitStandardLengthType]
        // ##Protected Area End
		public void VisitStandardLengthType(StandardLengthTypeDiff diff) {
            // ##Protected Area Start [VisitStandardLengthTypeBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Captured once so that PostProcess below follows the same skip decision as
            // PreProcess, although the flag is cleared before descending.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessStandardLengthType(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendStandardLengthType(diff);
            }

            if (!shouldSkip) {
                    PostProcessStandardLengthType(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendStandardLengthType]
        // ##Protected Area End
		protected virtual void DescendStandardLengthType(StandardLengthTypeDiff diff) {
            // ##Protected Area Start [DescendStandardLengthTypeBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // A null value is skipped after its key has already overwritten mCurrentType.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitAddrdefFilter]
        // ##Protected Area End
		public void VisitAddrdefFilter(AddrdefFilterDiff diff) {
            // ##Protected Area Start [VisitAddrdefFilterBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Filtered diffs have already returned without touching the flag. So only an element
            // that reaches this line can become the skipped root.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessAddrdefFilter(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendAddrdefFilter(diff);
            }

            if (!shouldSkip) {
                    PostProcessAddrdefFilter(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendAddrdefFilter]
        // ##Protected Area End
		protected virtual void DescendAddrdefFilter(AddrdefFilterDiff diff) {
            // ##Protected Area Start [DescendAddrdefFilterBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Set for every property, null values included, and not restored afterwards. The
                // caller's PostProcess sees the last key set.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitTableDiagCommConnector]
        // ##Protected Area End
		public void VisitTableDiagCommConnector(TableDiagCommConnectorDiff diff) {
            // ##Protected Area Start [VisitTableDiagCommConnectorBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Depth rises before PreProcess and falls after PostProcess, so both hooks see one
            // depth. A node past mMaxDepth is hooked but not descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessTableDiagCommConnector(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendTableDiagCommConnector(diff);
            }

            if (!shouldSkip) {
                    PostProcessTableDiagCommConnector(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendTableDiagCommConnector]
        // ##Protected Area End
		protected virtual void DescendTableDiagCommConnector(TableDiagCommConnectorDiff diff) {
            // ##Protected Area Start [DescendTableDiagCommConnectorBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Published before Accept so the child's hooks know which property led to them.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitSystemItem]
        // ##Protected Area End
		public void VisitSystemItem(SystemItemDiff diff) {
            // ##Protected Area Start [VisitSystemItemBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Same sequence as VisitVariableGroupLink. Empty and filtered diffs return first, and
            // a skipped root gets no hooks or depth step but is still descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessSystemItem(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendSystemItem(diff);
            }

            if (!shouldSkip) {
                    PostProcessSystemItem(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendSystemItem]
        // ##Protected Area End
		protected virtual void DescendSystemItem(SystemItemDiff diff) {
            // ##Protected Area Start [DescendSystemItemBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // A null value is skipped after its key has already overwritten mCurrentType.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitSwitchKey]
        // ##Protected Area End
		public void VisitSwitchKey(SwitchKeyDiff diff) {
            // ##Protected Area Start [VisitSwitchKeyBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Captured once so that PostProcess below follows the same skip decision as
            // PreProcess, although the flag is cleared before descending.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessSwitchKey(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendSwitchKey(diff);
            }

            if (!shouldSkip) {
                    PostProcessSwitchKey(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendSwitchKey]
        // ##Protected Area End
		protected virtual void DescendSwitchKey(SwitchKeyDiff diff) {
            // ##Protected Area Start [DescendSwitchKeyBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Set for every property, null values included, and not restored afterwards. The
                // caller's PostProcess sees the last key set.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitNegResponseLink]
        // ##Protected Area End
		public void VisitNegResponseLink(NegResponseLinkDiff diff) {
            // ##Protected Area Start [VisitNegResponseLinkBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Filtered diffs have already returned without touching the flag. So only an element
            // that reaches this line can become the skipped root.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessNegResponseLink(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendNegResponseLink(diff);
            }

            if (!shouldSkip) {
                    PostProcessNegResponseLink(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendNegResponseLink]
        // ##Protected Area End
		protected virtual void DescendNegResponseLink(NegResponseLinkDiff diff) {
            // ##Protected Area Start [DescendNegResponseLinkBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Published before Accept so the child's hooks know which property led to them.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitGatewayLogicalLink]
        // ##Protected Area End
		public void VisitGatewayLogicalLink(GatewayLogicalLinkDiff diff) {
            // ##Protected Area Start [VisitGatewayLogicalLinkBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Depth rises before PreProcess and falls after PostProcess, so both hooks see one
            // depth. A node past mMaxDepth is hooked but not descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessGatewayLogicalLink(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendGatewayLogicalLink(diff);
            }

            if (!shouldSkip) {
                    PostProcessGatewayLogicalLink(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendGatewayLogicalLink]
        // ##Protected Area End
		protected virtual void DescendGatewayLogicalLink(GatewayLogicalLinkDiff diff) {
            // ##Protected Area Start [DescendGatewayLogicalLinkBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // A null value is skipped after its key has already overwritten mCurrentType.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitVt]
        // ##Protected Area End
		public void VisitVt(VtDiff diff) {
            // ##Protected Area Start [VisitVtBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Same sequence as VisitVariableGroupLink. Empty and filtered diffs return first, and
            // a skipped root gets no hooks or depth step but is still descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessVt(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendVt(diff);
            }

            if (!shouldSkip) {
                    PostProcessVt(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendVt]
        // ##Protected Area End
		protected virtual void DescendVt(VtDiff diff) {
            // ##Protected Area Start [DescendVtBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Set for every property, null values included, and not restored afterwards. The
                // caller's PostProcess sees the last key set.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitTableKey]
        // ##Protected Area End
		public void VisitTableKey(TableKeyDiff diff) {
            // ##Protected Area Start [VisitTableKeyBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Captured once so that PostProcess below follows the same skip decision as
            // PreProcess, although the flag is cleared before descending.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessTableKey(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendTableKey(diff);
            }

            if (!shouldSkip) {
                    PostProcessTableKey(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendTableKey]
        // ##Protected Area End
		protected virtual void DescendTableKey(TableKeyDiff diff) {
            // ##Protected Area Start [DescendTableKeyBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Published before Accept so the child's hooks know which property led to them.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitLinkComparamRef]
        // ##Protected Area End
		public void VisitLinkComparamRef(LinkComparamRefDiff diff) {
            // ##Protected Area Start [VisitLinkComparamRefBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Filtered diffs have already returned without touching the flag. So only an element
            // that reaches this line can become the skipped root.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessLinkComparamRef(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendLinkComparamRef(diff);
            }

            if (!shouldSkip) {
                    PostProcessLinkComparamRef(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendLinkComparamRef]
        // ##Protected Area End
		protected virtual void DescendLinkComparamRef(LinkComparamRefDiff diff) {
            // ##Protected Area Start [DescendLinkComparamRefBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // A null value is skipped after its key has already overwritten mCurrentType.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitSd]
        // ##Protected Area End
		public void VisitSd(SdDiff diff) {
            // ##Protected Area Start [VisitSdBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Depth rises before PreProcess and falls after PostProcess, so both hooks see one
            // depth. A node past mMaxDepth is hooked but not descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessSd(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendSd(diff);
            }

            if (!shouldSkip) {
                    PostProcessSd(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendSd]
        // ##Protected Area End
		protected virtual void DescendSd(SdDiff diff) {
            // ##Protected Area Start [DescendSdBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Set for every property, null values included, and not restored afterwards. The
                // caller's PostProcess sees the last key set.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitStateTransition]
        // ##Protected Area End
		public void VisitStateTransition(StateTransitionDiff diff) {
            // ##Protected Area Start [VisitStateTransitionBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Same sequence as VisitVariableGroupLink. Empty and filtered diffs return first, and
            // a skipped root gets no hooks or depth step but is still descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessStateTransition(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendStateTransition(diff);
            }

            if (!shouldSkip) {
                    PostProcessStateTransition(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendStateTransition]
        // ##Protected Area End
		protected virtual void DescendStateTransition(StateTransitionDiff diff) {
            // ##Protected Area Start [DescendStateTransitionBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Published before Accept so the child's hooks know which property led to them.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitSizedefPhysSegment]
        // ##Protected Area End
		public void VisitSizedefPhysSegment(SizedefPhysSegmentDiff diff) {
            // ##Protected Area Start [VisitSizedefPhysSegmentBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Captured once so that PostProcess below follows the same skip decision as
            // PreProcess, although the flag is cleared before descending.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessSizedefPhysSegment(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendSizedefPhysSegment(diff);
            }

            if (!shouldSkip) {
                    PostProcessSizedefPhysSegment(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendSizedefPhysSegment]
        // ##Protected Area End
		protected virtual void DescendSizedefPhysSegment(SizedefPhysSegmentDiff diff) {
            // ##Protected Area Start [DescendSizedefPhysSegmentBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // A null value is skipped after its key has already overwritten mCurrentType.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitEcuProxy]
        // ##Protected Area End
		public void VisitEcuProxy(EcuProxyDiff diff) {
            // ##Protected Area Start [VisitEcuProxyBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Filtered diffs have already returned without touching the flag. So only an element
            // that reaches this line can become the skipped root.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessEcuProxy(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendEcuProxy(diff);
            }

            if (!shouldSkip) {
                    PostProcessEcuProxy(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendEcuProxy]
        // ##Protected Area End
		protected virtual void DescendEcuProxy(EcuProxyDiff diff) {
            // ##Protected Area Start [DescendEcuProxyBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Set for every property, null values included, and not restored afterwards. The
                // caller's PostProcess sees the last key set.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitPhysConstLink]
        // ##Protected Area End
		public void VisitPhysConstLink(PhysConstLinkDiff diff) {
            // ##Protected Area Start [VisitPhysConstLinkBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Depth rises before PreProcess and falls after PostProcess, so both hooks see one
            // depth. A node past mMaxDepth is hooked but not descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessPhysConstLink(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendPhysConstLink(diff);
            }

            if (!shouldSkip) {
                    PostProcessPhysConstLink(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendPhysConstLink]
        // ##Protected Area End
		protected virtual void DescendPhysConstLink(PhysConstLinkDiff diff) {
            // ##Protected Area Start [DescendPhysConstLinkBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Published before Accept so the child's hooks know which property led to them.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitEnvDataDesc]
        // ##Protected Area End
		public void VisitEnvDataDesc(EnvDataDescDiff diff) {
            // ##Protected Area Start [VisitEnvDataDescBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Same sequence as VisitVariableGroupLink. Empty and filtered diffs return first, and
            // a skipped root gets no hooks or depth step but is still descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessEnvDataDesc(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendEnvDataDesc(diff);
            }

            if (!shouldSkip) {
                    PostProcessEnvDataDesc(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendEnvDataDesc]
        // ##Protected Area End
		protected virtual void DescendEnvDataDesc(EnvDataDescDiff diff) {
            // ##Protected Area Start [DescendEnvDataDescBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // A null value is skipped after its key has already overwritten mCurrentType.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitConfigRecord]
        // ##Protected Area End
		public void VisitConfigRecord(ConfigRecordDiff diff) {
            // ##Protected Area Start [VisitConfigRecordBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Captured once so that PostProcess below follows the same skip decision as
            // PreProcess, although the flag is cleared before descending.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessConfigRecord(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendConfigRecord(diff);
            }

            if (!shouldSkip) {
                    PostProcessConfigRecord(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendConfigRecord]
        // ##Protected Area End
		protected virtual void DescendConfigRecord(ConfigRecordDiff diff) {
            // ##Protected Area Start [DescendConfigRecordBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Set for every property, null values included, and not restored afterwards. The
                // caller's PostProcess sees the last key set.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitVehicleType]
        // ##Protected Area End
		public void VisitVehicleType(VehicleTypeDiff diff) {
            // ##Protected Area Start [VisitVehicleTypeBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Filtered diffs have already returned without touching the flag. So only an element
            // that reaches this line can become the skipped root.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessVehicleType(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendVehicleType(diff);
            }

            if (!shouldSkip) {
                    PostProcessVehicleType(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendVehicleType]
        // ##Protected Area End
		protected virtual void DescendVehicleType(VehicleTypeDiff diff) {
            // ##Protected Area Start [DescendVehicleTypeBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Published before Accept so the child's hooks know which property led to them.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitTableEntry]
        // ##Protected Area End
		public void VisitTableEntry(TableEntryDiff diff) {
            // ##Protected Area Start [VisitTableEntryBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Depth rises before PreProcess and falls after PostProcess, so both hooks see one
            // depth. A node past mMaxDepth is hooked but not descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessTableEntry(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendTableEntry(diff);
            }

            if (!shouldSkip) {
                    PostProcessTableEntry(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendTableEntry]
        // ##Protected Area End
		protected virtual void DescendTableEntry(TableEntryDiff diff) {
            // ##Protected Area Start [DescendTableEntryBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // A null value is skipped after its key has already overwritten mCurrentType.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitStateLink]
        // ##Protected Area End
		public void VisitStateLink(StateLinkDiff diff) {
            // ##Protected Area Start [VisitStateLinkBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Same sequence as VisitVariableGroupLink. Empty and filtered diffs return first, and
            // a skipped root gets no hooks or depth step but is still descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessStateLink(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendStateLink(diff);
            }

            if (!shouldSkip) {
                    PostProcessStateLink(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendStateLink]
        // ##Protected Area End
		protected virtual void DescendStateLink(StateLinkDiff diff) {
            // ##Protected Area Start [DescendStateLinkBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Set for every property, null values included, and not restored afterwards. The
                // caller's PostProcess sees the last key set.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitTeamMemberLink]
        // ##Protected Area End
		public void VisitTeamMemberLink(TeamMemberLinkDiff diff) {
            // ##Protected Area Start [VisitTeamMemberLinkBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Captured once so that PostProcess below follows the same skip decision as
            // PreProcess, although the flag is cleared before descending.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessTeamMemberLink(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendTeamMemberLink(diff);
            }

            if (!shouldSkip) {
                    PostProcessTeamMemberLink(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendTeamMemberLink]
        // ##Protected Area End
		protected virtual void DescendTeamMemberLink(TeamMemberLinkDiff diff) {
            // ##Protected Area Start [DescendTeamMemberLinkBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Published before Accept so the child's hooks know which property led to them.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitProtocolLink]
        // ##Protected Area End
		public void VisitProtocolLink(ProtocolLinkDiff diff) {
            // ##Protected Area Start [VisitProtocolLinkBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Filtered diffs have already returned without touching the flag. So only an element
            // that reaches this line can become the skipped root.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessProtocolLink(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendProtocolLink(diff);
            }

            if (!shouldSkip) {
                    PostProcessProtocolLink(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendProtocolLink]
        // ##Protected Area End
		protected virtual void DescendProtocolLink(ProtocolLinkDiff diff) {
            // ##Protected Area Start [DescendProtocolLinkBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // A null value is skipped after its key has already overwritten mCurrentType.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitComparamSpec]
        // ##Protected Area End
		public void VisitComparamSpec(ComparamSpecDiff diff) {
            // ##Protected Area Start [VisitComparamSpecBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Depth rises before PreProcess and falls after PostProcess, so both hooks see one
            // depth. A node past mMaxDepth is hooked but not descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessComparamSpec(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendComparamSpec(diff);
            }

            if (!shouldSkip) {
                    PostProcessComparamSpec(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendComparamSpec]
        // ##Protected Area End
		protected virtual void DescendComparamSpec(ComparamSpecDiff diff) {
            // ##Protected Area Start [DescendComparamSpecBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Set for every property, null values included, and not restored afterwards. The
                // caller's PostProcess sees the last key set.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitSdgCaptionLink]
        // ##Protected Area End
		public void VisitSdgCaptionLink(SdgCaptionLinkDiff diff) {
            // ##Protected Area Start [VisitSdgCaptionLinkBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Same sequence as VisitVariableGroupLink. Empty and filtered diffs return first, and
            // a skipped root gets no hooks or depth step but is still descended.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessSdgCaptionLink(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendSdgCaptionLink(diff);
            }

            if (!shouldSkip) {
                    PostProcessSdgCaptionLink(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendSdgCaptionLink]
        // ##Protected Area End
		protected virtual void DescendSdgCaptionLink(SdgCaptionLinkDiff diff) {
            // ##Protected Area Start [DescendSdgCaptionLinkBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // Published before Accept so the child's hooks know which property led to them.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitReadDiagCommConnector]
        // ##Protected Area End
		public void VisitReadDiagCommConnector(ReadDiagCommConnectorDiff diff) {
            // ##Protected Area Start [VisitReadDiagCommConnectorBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Captured once so that PostProcess below follows the same skip decision as
            // PreProcess, although the flag is cleared before descending.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessReadDiagCommConnector(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendReadDiagCommConnector(diff);
            }

            if (!shouldSkip) {
                    PostProcessReadDiagCommConnector(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
        // ##Protected Area Start [DescendReadDiagCommConnector]
        // ##Protected Area End
		protected virtual void DescendReadDiagCommConnector(ReadDiagCommConnectorDiff diff) {
            // ##Protected Area Start [DescendReadDiagCommConnectorBody]
            if (diff.Properties == null) {
                return;
            }
            foreach (var property in diff.Properties) {
                // A null value is skipped after its key has already overwritten mCurrentType.
                mCurrentType = property.Key;
                if (property.Value != null) {
                    property.Value.Accept(this);
                }
            }
            // ##Protected Area End
		}

        // ##Protected Area Start [VisitLogicalLinkLink]
        // ##Protected Area End
		public void VisitLogicalLinkLink(LogicalLinkLinkDiff diff) {
            // ##Protected Area Start [VisitLogicalLinkLinkBody]
            if (diff == null) {
                return;
            }

            // ignore link with completely missing objects!
            if (diff.Left == null && diff.Right == null) {
                return;
            }

            if (IsFiltered(diff)) {
                return;
            }

            // Filtered diffs have already returned without touching the flag. So only an element
            // that reaches this line can become the skipped root.
            bool shouldSkip = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            } else {
                ++mCurDepth;
                    PreProcessLogicalLinkLink(diff);
            }

            if(mCurDepth <= mMaxDepth)
            {
                DescendLogicalLinkLink(diff);
            }

            if (!shouldSkip) {
                    PostProcessLogicalLinkLink(diff);
                --mCurDepth;
            }
            // ##Protected Area End
		}
    }
}
