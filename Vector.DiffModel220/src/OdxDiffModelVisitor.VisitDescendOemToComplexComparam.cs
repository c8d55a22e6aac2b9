/*
 * Walks a tree of diff nodes with one public Visit method and one protected Descend method per
 * node type, for the types from OemDiff through ComplexComparamDiff. Each Visit method drops null
 * nodes, nodes with both sides null and filtered nodes, then wraps the node in its PreProcess and
 * PostProcess hooks while raising mCurDepth by one. It descends into children only while mCurDepth
 * is at most mMaxDepth. Each Descend method walks the node's Properties, stores each key in
 * mCurrentType and passes this visitor to each non-null value's Accept, so the walk recurses
 * through these shared fields. When mSkipFirstElement is set, the first node that passes the
 * guards gets no hooks and no depth change, and the flag is then cleared.
 */
namespace Vector.DiffModel220
{
    public abstract partial class OdxDiffModelVisitor
    {
        /// <summary>
        /// Handles an OemDiff node. Every Visit method in this file repeats the same sequence of
        /// guards, hooks and depth updates, so a change to the walk rules has to be made in each
        /// copy.
        /// </summary>
        public void VisitOem(OemDiff diff)
        {
            // A null node is ignored, so Descend loops and other callers can pass absent values
            // without checking them first.
            if (diff == null) return;
            // A diff with neither a Left nor a Right side has nothing to compare, so it is dropped
            // before any hook runs or the depth changes.
            if (diff.Left == null && diff.Right == null) return;
            // When IsFiltered returns true, the whole subtree is skipped: neither PreProcess nor
            // PostProcess runs, and mCurDepth is not touched.
            if (IsFiltered(diff)) return;

            // The flag is copied before it is cleared so the PostProcess step below knows whether
            // this node was the skipped first element. Children see the field as already false, so
            // only one node is passed over.
            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // The depth is raised before PreProcessOem so the hook sees this node's own level.
                // Starting from mCurDepth 0, the first processed node runs at depth 1.
                ++mCurDepth;
                PreProcessOem(diff);
            }

            // The limit cuts off only the children; a node past it still gets both hooks. Example
            // with mMaxDepth 1 from depth 0: the root rises to 1 and descends, a child rises to 2
            // and gets its hooks, but the child's own properties are not walked.
            if (mCurDepth <= mMaxDepth)
                DescendOem(diff);

            // The post-processing step and the depth decrement mirror the earlier branch, which
            // keeps mCurDepth balanced across the call. There is no try/finally, so an exception
            // from a hook or from the descent leaves the depth raised and PostProcess uncalled.
            if (!skipFirstElement)
            {
                PostProcessOem(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Protected and virtual, so a derived visitor can replace or prune the walk for OemDiff
        /// while VisitOem keeps the guards and the hooks.
        /// </summary>
        protected virtual void DescendOem(OemDiff diff)
        {
            // A node with no property collection is treated as a leaf and has no children to
            // visit.
            if (diff.Properties == null)
                return;

            // Children are visited in the order in which Properties enumerates them, so the hook
            // calls follow that order.
            foreach (var entry in diff.Properties)
            {
                // mCurrentType is set even when the value is null, and it is not restored after
                // Accept returns. A nested Descend therefore leaves its own last key here until
                // the next entry overwrites it.
                mCurrentType = entry.Key;
                // Null values are skipped. Each non-null value receives this visitor through
                // Accept, and that is how the walk continues into child diffs.
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles an AdminDataDiff with the same guards, depth bracket and depth limit as the
        /// other Visit methods in this class.
        /// </summary>
        public void VisitAdminData(AdminDataDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            // If this node is the first one reached while mSkipFirstElement is set, neither hook
            // runs for it and mCurDepth stays unchanged, so its children are processed one level
            // deeper than the current depth.
            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessAdminData(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendAdminData(diff);

            if (!skipFirstElement)
            {
                PostProcessAdminData(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// The same visitor instance is passed to every child, so depth, filter and skip state
        /// carry across node types during the walk.
        /// </summary>
        protected virtual void DescendAdminData(AdminDataDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a FunctionNodeGroupDiff. The hooks for this node run around the hooks of its
        /// descendants.
        /// </summary>
        public void VisitFunctionNodeGroup(FunctionNodeGroupDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            // Filtering happens after the null check and the check for empty sides, so IsFiltered
            // only sees a non-null diff with at least one side present.
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessFunctionNodeGroup(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendFunctionNodeGroup(diff);

            if (!skipFirstElement)
            {
                PostProcessFunctionNodeGroup(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Overriding this method changes how the children of a FunctionNodeGroupDiff are reached.
        /// VisitFunctionNodeGroup still calls it only within the depth limit.
        /// </summary>
        protected virtual void DescendFunctionNodeGroup(FunctionNodeGroupDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a MatchingBaseVariantParameterDiff.
        /// </summary>
        public void VisitMatchingBaseVariantParameter(MatchingBaseVariantParameterDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessMatchingBaseVariantParameter(diff);
            }

            // With mMaxDepth 0 and mCurDepth 0, a processed node rises to depth 1, which is over
            // the limit, so only its hooks run. A skipped first element stays at depth 0 and is
            // still descended.
            if (mCurDepth <= mMaxDepth)
                DescendMatchingBaseVariantParameter(diff);

            if (!skipFirstElement)
            {
                PostProcessMatchingBaseVariantParameter(diff);
                --mCurDepth;
            }
        }

        protected virtual void DescendMatchingBaseVariantParameter(MatchingBaseVariantParameterDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                // A null entry still updates mCurrentType, so a later hook may see this key even
                // though no child was visited for it.
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a FunctClassDiff.
        /// </summary>
        public void VisitFunctClass(FunctClassDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessFunctClass(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendFunctClass(diff);

            // PostProcessFunctClass runs only after the whole subtree has been walked, so together
            // with PreProcessFunctClass it encloses the hook calls made for the descendants.
            if (!skipFirstElement)
            {
                PostProcessFunctClass(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// An empty Properties collection behaves like a null one here: the loop body never runs
        /// and no hooks fire for children.
        /// </summary>
        protected virtual void DescendFunctClass(FunctClassDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a ValidBaseVariantDiff.
        /// </summary>
        public void VisitValidBaseVariant(ValidBaseVariantDiff diff)
        {
            if (diff == null) return;
            // A diff where only one side is null still passes this check, so one-sided diffs are
            // visited; only a diff with both sides null is dropped.
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessValidBaseVariant(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendValidBaseVariant(diff);

            if (!skipFirstElement)
            {
                PostProcessValidBaseVariant(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// The null check on each value keeps a missing child from causing a call on null; Accept
        /// is reached only for values that are present.
        /// </summary>
        protected virtual void DescendValidBaseVariant(ValidBaseVariantDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a VehicleConnectorPinLinkDiff.
        /// </summary>
        public void VisitVehicleConnectorPinLink(VehicleConnectorPinLinkDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            // Clearing the field before the descent is what limits the skip to one node. If it
            // stayed set, nodes reached during DescendVehicleConnectorPinLink would also be passed
            // over without hooks.
            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessVehicleConnectorPinLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendVehicleConnectorPinLink(diff);

            if (!skipFirstElement)
            {
                PostProcessVehicleConnectorPinLink(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Walks the properties of a VehicleConnectorPinLinkDiff. The key is recorded in
        /// mCurrentType first so that the child's hooks can read which property led to it.
        /// </summary>
        protected virtual void DescendVehicleConnectorPinLink(VehicleConnectorPinLinkDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a DynamicLengthFieldDiff.
        /// </summary>
        public void VisitDynamicLengthField(DynamicLengthFieldDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // Trace from depth 2: the increment makes it 3 for PreProcessDynamicLengthField.
                // The children rise to 4 and fall back to 3, and the decrement restores 2 after
                // PostProcessDynamicLengthField.
                ++mCurDepth;
                PreProcessDynamicLengthField(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDynamicLengthField(diff);

            if (!skipFirstElement)
            {
                PostProcessDynamicLengthField(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Children of a DynamicLengthFieldDiff are reached only through this loop, so an override
        /// that returns early hides the whole subtree.
        /// </summary>
        protected virtual void DescendDynamicLengthField(DynamicLengthFieldDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles an EcuSharedDataRefDiff.
        /// </summary>
        public void VisitEcuSharedDataRef(EcuSharedDataRefDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessEcuSharedDataRef(diff);
            }

            // The comparison is inclusive. With mMaxDepth 3, a node at depth 3 still has its
            // properties walked, while its children at depth 4 get their hooks but are not
            // descended.
            if (mCurDepth <= mMaxDepth)
                DescendEcuSharedDataRef(diff);

            if (!skipFirstElement)
            {
                PostProcessEcuSharedDataRef(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// A null Properties collection ends the walk for this node without touching mCurrentType.
        /// </summary>
        protected virtual void DescendEcuSharedDataRef(EcuSharedDataRefDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a DataRecordLinkDiff.
        /// </summary>
        public void VisitDataRecordLink(DataRecordLinkDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            // A filtered node uses up nothing: mSkipFirstElement is neither read nor cleared, so
            // if the flag is set it still applies to the next node that passes the guards.
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessDataRecordLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDataRecordLink(diff);

            if (!skipFirstElement)
            {
                PostProcessDataRecordLink(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Each key is stored before its value is checked for null, so mCurrentType moves forward
        /// even across entries that are skipped.
        /// </summary>
        protected virtual void DescendDataRecordLink(DataRecordLinkDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a FwChecksumDiff.
        /// </summary>
        public void VisitFwChecksum(FwChecksumDiff diff)
        {
            // Returning on null also leaves mSkipFirstElement as it was, so a walk started on a
            // null node keeps the skip pending for a later call.
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessFwChecksum(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendFwChecksum(diff);

            if (!skipFirstElement)
            {
                PostProcessFwChecksum(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Walks the properties of a FwChecksumDiff in enumeration order, passing each non-null
        /// value this visitor.
        /// </summary>
        protected virtual void DescendFwChecksum(FwChecksumDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a FunctionInParamDiff.
        /// </summary>
        public void VisitFunctionInParam(FunctionInParamDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                // PreProcessFunctionInParam runs only for a node that passed every guard and was
                // not the skipped first element, and it runs before any of the node's children are
                // visited.
                PreProcessFunctionInParam(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendFunctionInParam(diff);

            if (!skipFirstElement)
            {
                PostProcessFunctionInParam(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Only this method's loop decides which properties of a FunctionInParamDiff are visited.
        /// The depth limit has already been checked by the caller.
        /// </summary>
        protected virtual void DescendFunctionInParam(FunctionInParamDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a CompanyRevisionInfoDiff.
        /// </summary>
        public void VisitCompanyRevisionInfo(CompanyRevisionInfoDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            // The local keeps this call's decision. Nested Visit calls read the field after it has
            // been cleared and do their own increment and decrement.
            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessCompanyRevisionInfo(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendCompanyRevisionInfo(diff);

            if (!skipFirstElement)
            {
                PostProcessCompanyRevisionInfo(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// mCurrentType holds the current key only until a nested descent overwrites it, so hooks
        /// that need the key should read it before visiting further.
        /// </summary>
        protected virtual void DescendCompanyRevisionInfo(CompanyRevisionInfoDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a SessionLinkDiff.
        /// </summary>
        public void VisitSessionLink(SessionLinkDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessSessionLink(diff);
            }

            // The depth limit controls only the descent into this node's properties. Filtering and
            // both hooks still run whatever the depth is.
            if (mCurDepth <= mMaxDepth)
                DescendSessionLink(diff);

            if (!skipFirstElement)
            {
                PostProcessSessionLink(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// A SessionLinkDiff with no properties is a leaf; its hooks still ran in VisitSessionLink.
        /// </summary>
        protected virtual void DescendSessionLink(SessionLinkDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a SubComponentParamConnectorDiff.
        /// </summary>
        public void VisitSubComponentParamConnector(SubComponentParamConnectorDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessSubComponentParamConnector(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendSubComponentParamConnector(diff);

            // The saved flag, not the field, decides this step, because the field has been cleared
            // by now and nested calls may have read it meanwhile.
            if (!skipFirstElement)
            {
                PostProcessSubComponentParamConnector(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// The same recording and dispatch loop as the other Descend methods, applied to a
        /// SubComponentParamConnectorDiff.
        /// </summary>
        protected virtual void DescendSubComponentParamConnector(SubComponentParamConnectorDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a ValueDiff.
        /// </summary>
        public void VisitValue(ValueDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            // A filtered ValueDiff is dropped with its whole subtree. Filtering cannot keep the
            // children while dropping only the node itself.
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessValue(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendValue(diff);

            if (!skipFirstElement)
            {
                PostProcessValue(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Each non-null property value of a ValueDiff is visited once per entry, in enumeration
        /// order.
        /// </summary>
        protected virtual void DescendValue(ValueDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a CompuRationalCoeffsDiff.
        /// </summary>
        public void VisitCompuRationalCoeffs(CompuRationalCoeffsDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // Raising the depth here and lowering it after PostProcessCompuRationalCoeffs
                // means mCurDepth always equals the number of processed ancestors plus this node
                // while the hooks run.
                ++mCurDepth;
                PreProcessCompuRationalCoeffs(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendCompuRationalCoeffs(diff);

            if (!skipFirstElement)
            {
                PostProcessCompuRationalCoeffs(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// mCurrentType is left holding the last key of this loop, or a deeper key, once the method
        /// returns.
        /// </summary>
        protected virtual void DescendCompuRationalCoeffs(CompuRationalCoeffsDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a TableDiff.
        /// </summary>
        public void VisitTable(TableDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessTable(diff);
            }

            // A TableDiff beyond mMaxDepth is still reported through both hooks, but none of its
            // properties are visited.
            if (mCurDepth <= mMaxDepth)
                DescendTable(diff);

            if (!skipFirstElement)
            {
                PostProcessTable(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// An override can leave out or reorder a TableDiff's children. VisitTable calls this
        /// method only once per processed node.
        /// </summary>
        protected virtual void DescendTable(TableDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a ProgCodeDiff.
        /// </summary>
        public void VisitProgCode(ProgCodeDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            // When this node is the skipped first element, PreProcessProgCode and
            // PostProcessProgCode are both left out, so the pair of hooks stays matched.
            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessProgCode(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendProgCode(diff);

            if (!skipFirstElement)
            {
                PostProcessProgCode(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Walks a ProgCodeDiff's properties; a null value is passed over without error.
        /// </summary>
        protected virtual void DescendProgCode(ProgCodeDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles an InternalConstrDiff.
        /// </summary>
        public void VisitInternalConstr(InternalConstrDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessInternalConstr(diff);
            }

            // Children are walked only while the raised depth is still within mMaxDepth.
            if (mCurDepth <= mMaxDepth)
                DescendInternalConstr(diff);

            if (!skipFirstElement)
            {
                PostProcessInternalConstr(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Each property key of an InternalConstrDiff is published through mCurrentType just before
        /// its value is visited.
        /// </summary>
        protected virtual void DescendInternalConstr(InternalConstrDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a CompuInternalToPhysDiff.
        /// </summary>
        public void VisitCompuInternalToPhys(CompuInternalToPhysDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            // The filter is asked only once per node, here; Descend methods do not filter their
            // children themselves but rely on each child's Visit method to do it.
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessCompuInternalToPhys(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendCompuInternalToPhys(diff);

            if (!skipFirstElement)
            {
                PostProcessCompuInternalToPhys(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Dispatch through Accept lets each child value select its own handling, so one loop
        /// serves properties of mixed diff types.
        /// </summary>
        protected virtual void DescendCompuInternalToPhys(CompuInternalToPhysDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles an AudienceDiff.
        /// </summary>
        public void VisitAudience(AudienceDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // From depth 0 with no skip pending, an AudienceDiff at the root gets its hooks at
                // depth 1, and its direct children get theirs at depth 2.
                ++mCurDepth;
                PreProcessAudience(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendAudience(diff);

            if (!skipFirstElement)
            {
                PostProcessAudience(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Returns at once when the AudienceDiff has no property collection.
        /// </summary>
        protected virtual void DescendAudience(AudienceDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a NotInheritedDopDiff.
        /// </summary>
        public void VisitNotInheritedDop(NotInheritedDopDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            // Because IsFiltered runs before the flag is read, filtering the first node moves the
            // pending skip to whichever node is accepted next.
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessNotInheritedDop(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendNotInheritedDop(diff);

            if (!skipFirstElement)
            {
                PostProcessNotInheritedDop(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Iterates the NotInheritedDopDiff's properties, storing each key before it dispatches the
        /// value.
        /// </summary>
        protected virtual void DescendNotInheritedDop(NotInheritedDopDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a SessionDiff.
        /// </summary>
        public void VisitSession(SessionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessSession(diff);
            }

            // A skipped first SessionDiff keeps the depth it was entered at, so with mCurDepth 0
            // and mMaxDepth 0 its properties are still walked.
            if (mCurDepth <= mMaxDepth)
                DescendSession(diff);

            if (!skipFirstElement)
            {
                PostProcessSession(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Children of a SessionDiff are visited in the enumeration order of Properties.
        /// </summary>
        protected virtual void DescendSession(SessionDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles an ItemValueDiff.
        /// </summary>
        public void VisitItemValue(ItemValueDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessItemValue(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendItemValue(diff);

            // The decrement happens only for nodes whose depth was raised, so a skipped first
            // element leaves mCurDepth exactly as it found it.
            if (!skipFirstElement)
            {
                PostProcessItemValue(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// A null value only moves mCurrentType forward; no hook fires for that entry.
        /// </summary>
        protected virtual void DescendItemValue(ItemValueDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a FunctionOutParamDiff.
        /// </summary>
        public void VisitFunctionOutParam(FunctionOutParamDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // The depth is raised only on the branch that also calls
                // PreProcessFunctionOutParam, which pairs each increment with one hook call.
                ++mCurDepth;
                PreProcessFunctionOutParam(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendFunctionOutParam(diff);

            if (!skipFirstElement)
            {
                PostProcessFunctionOutParam(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Walks a FunctionOutParamDiff's properties with the same key recording and null skipping
        /// as the other Descend methods.
        /// </summary>
        protected virtual void DescendFunctionOutParam(FunctionOutParamDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a PhysMemDiff.
        /// </summary>
        public void VisitPhysMem(PhysMemDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessPhysMem(diff);
            }

            // At mCurDepth equal to mMaxDepth the properties are still walked; one level deeper,
            // they are not.
            if (mCurDepth <= mMaxDepth)
                DescendPhysMem(diff);

            if (!skipFirstElement)
            {
                PostProcessPhysMem(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Overriding this method lets a derived visitor limit which parts of a PhysMemDiff are
        /// visited.
        /// </summary>
        protected virtual void DescendPhysMem(PhysMemDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a UnitDiff.
        /// </summary>
        public void VisitUnit(UnitDiff diff)
        {
            if (diff == null) return;
            // Both sides must be null for the node to be dropped; a UnitDiff with just one side is
            // still visited.
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessUnit(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendUnit(diff);

            if (!skipFirstElement)
            {
                PostProcessUnit(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Each entry's key goes into mCurrentType before its UnitDiff child is dispatched.
        /// </summary>
        protected virtual void DescendUnit(UnitDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a DtcLinkDiff.
        /// </summary>
        public void VisitDtcLink(DtcLinkDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessDtcLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDtcLink(diff);

            // The hook and the decrement run in this order, so PostProcessDtcLink still sees the
            // node's own depth.
            if (!skipFirstElement)
            {
                PostProcessDtcLink(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// A DtcLinkDiff without properties ends the walk for this node.
        /// </summary>
        protected virtual void DescendDtcLink(DtcLinkDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a TeamMemberDiff.
        /// </summary>
        public void VisitTeamMember(TeamMemberDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            // Only the first node that passes the guards while the flag is set is skipped; a
            // TeamMemberDiff nested below it is handled normally.
            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessTeamMember(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendTeamMember(diff);

            if (!skipFirstElement)
            {
                PostProcessTeamMember(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Non-null values are passed this visitor; null ones are passed over after their key is
        /// recorded.
        /// </summary>
        protected virtual void DescendTeamMember(TeamMemberDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a SecurityMethodDiff.
        /// </summary>
        public void VisitSecurityMethod(SecurityMethodDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessSecurityMethod(diff);
            }

            // The descent is cut off past mMaxDepth, but the hooks for this node have already run.
            if (mCurDepth <= mMaxDepth)
                DescendSecurityMethod(diff);

            if (!skipFirstElement)
            {
                PostProcessSecurityMethod(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// The children of a SecurityMethodDiff are reached only through this loop over Properties.
        /// </summary>
        protected virtual void DescendSecurityMethod(SecurityMethodDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
        /// <summary>
        /// Handles a ComplexComparamDiff with the same guard, skip and depth rules as the other
        /// Visit methods here.
        /// </summary>
        public void VisitComplexComparam(ComplexComparamDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;

            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                ++mCurDepth;
                PreProcessComplexComparam(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendComplexComparam(diff);

            if (!skipFirstElement)
            {
                // PostProcessComplexComparam runs after all of the node's children have returned
                // and before the depth drops back.
                PostProcessComplexComparam(diff);
                --mCurDepth;
            }
        }

        /// <summary>
        /// Walks the ComplexComparamDiff's properties. mCurrentType is not reset when the loop
        /// ends, so it keeps the last key that was set.
        /// </summary>
        protected virtual void DescendComplexComparam(ComplexComparamDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
    }
}
