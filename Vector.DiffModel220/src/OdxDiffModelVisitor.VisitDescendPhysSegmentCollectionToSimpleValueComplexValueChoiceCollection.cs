/*
 * Guides a visitor through the collection nodes of a diff tree, one public Visit method per
 * collection kind, each paired with a protected virtual Descend method. Every Visit method drops
 * null, both-sides-empty and filtered collections. It then brackets the node with pre- and
 * post-processing hooks while tracking nesting depth, and calls Descend, which passes each
 * non-null child back through Accept. The methods share three fields with the rest of the visitor.
 * mSkipFirstElement is a one-shot flag that lets one node be walked without hooks or a depth step.
 * mCurDepth is raised before and lowered after each hooked node. mMaxDepth caps how far children
 * are followed. Accept on a child re-enters a Visit method, so the walk is recursive and
 * depth-first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vector.DiffModel220
{
    public abstract partial class OdxDiffModelVisitor
    {
        /// <summary>
        /// The checks below run in the order null, emptiness, filter, so IsFiltered never receives
        /// a null diff or one whose sides are both null or empty.
        /// </summary>
        public void VisitPhysSegmentCollection(PhysSegmentCollectionDiff diff)
        {
            if (diff == null) return;
            // Returns only when both sides are null or hold no items. Left empty with Right
            // holding 3 items still proceeds, so a collection present on one side only is walked.
            // Count() is the LINQ extension, which enumerates the sequence when it cannot read a
            // count directly.
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            if (IsFiltered(diff)) return;
            // The flag is copied before it is cleared because the post block must know whether
            // this call ran the pre hook. Reading the field there would give false and run a post
            // hook and a decrement with no matching pre hook or increment.
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                // Clearing makes the skip one-shot: only this node loses its hooks and depth step,
                // while nested collections reached through Descend are hooked normally.
                mSkipFirstElement = false;
            }
            else
            {
                // Depth rises before the pre hook, so the hook observes this node's own depth:
                // entering at mCurDepth 1, the hook sees 2.
                mCurDepth++;
                PreProcessPhysSegmentCollection(diff);
            }
            // The limit gates only the children; the node's own hooks still run. With mMaxDepth 2
            // and mCurDepth 2 on entry, depth becomes 3, the pre hook runs, descent is skipped,
            // the post hook runs and depth returns to 2.
            if (mCurDepth <= mMaxDepth)
            {
                DescendPhysSegmentCollection(diff);
            }
            if (!skipFirst)
            {
                // The post hook runs before the decrement, mirroring the pre side, so both hooks
                // of one node observe the same depth value.
                PostProcessPhysSegmentCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Sends each child element through Accept, which leads into the Visit method matching that
        /// child's kind. Overriding this virtual method changes which children are walked without
        /// touching the depth and hook bookkeeping kept by the Visit method.
        /// </summary>
        protected virtual void DescendPhysSegmentCollection(PhysSegmentCollectionDiff diff)
        {
            // A null property map leaves the node childless. The caller's pre hook has already run
            // and its post hook still runs afterwards.
            if (diff.Properties == null) return;
            // The string keys are not consulted. Children are visited in the enumeration order of
            // Properties, so sibling hooks fire in that order.
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                // Null entries are skipped, so a map may carry keys without an element and the
                // walk continues past them.
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitEnvDataConnectorCollection(EnvDataConnectorCollectionDiff diff)
        {
            if (diff == null) return;
            // The nested ifs short-circuit: when Left is non-null and has items, Right is not
            // inspected at all.
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // A filtered collection returns before the skip flag is read or cleared, so
            // mSkipFirstElement stays set and the next unfiltered, non-empty node visited takes
            // the skip instead.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessEnvDataConnectorCollection(diff);
            }
            // For the skipped first element no increment happened, so its children are gated at
            // the caller's depth. With mCurDepth 0 and mMaxDepth 0 the children are still walked,
            // and each enters its own Visit method at depth 1.
            if (mCurDepth <= mMaxDepth)
            {
                DescendEnvDataConnectorCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessEnvDataConnectorCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Adds no depth accounting of its own; each child's Visit method does its own increment
        /// and decrement around its hooks.
        /// </summary>
        protected virtual void DescendEnvDataConnectorCollection(EnvDataConnectorCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitVariableGroupCollection(VariableGroupCollectionDiff diff)
        {
            if (diff == null) return;
            // A null side counts as empty just as a side with zero items does. An empty list on
            // one side and null on the other is therefore skipped without hooks.
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // This increment is paired with the decrement after the post hook in the same
                // call, so mCurDepth is back at its entry value when the method returns normally.
                mCurDepth++;
                PreProcessVariableGroupCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendVariableGroupCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessVariableGroupCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendVariableGroupCollection(VariableGroupCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            // Each Accept call may recurse to any depth before the loop moves on to the next
            // property, so one variable group subtree is finished before its sibling starts.
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitDtcConnectorCollection(DtcConnectorCollectionDiff diff)
        {
            // A null diff returns before any field is touched, leaving mCurDepth and the skip flag
            // unchanged.
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessDtcConnectorCollection(diff);
            }
            // The <= makes mMaxDepth inclusive. A node at exactly mMaxDepth still has its children
            // visited, and those children, entering at mMaxDepth + 1, get their hooks run but
            // descend no further.
            if (mCurDepth <= mMaxDepth)
            {
                DescendDtcConnectorCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessDtcConnectorCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendDtcConnectorCollection(DtcConnectorCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    // The visitor passes itself, so any override of a Visit or Descend method in a
                    // subclass is what the child reaches.
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitBaseVariantLinkCollection(BaseVariantLinkCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                // The pre hook runs after the depth step and before any child is visited, so
                // anything it prepares for this node is in place while the children are processed.
                PreProcessBaseVariantLinkCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendBaseVariantLinkCollection(diff);
            }
            if (!skipFirst)
            {
                // This post hook fires after every descendant's post hook has fired, which gives a
                // bottom-up point at which all nested results for the node are complete.
                PostProcessBaseVariantLinkCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendBaseVariantLinkCollection(BaseVariantLinkCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitLibraryCollection(LibraryCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // With filtering applied after the emptiness test, a filter only has to judge
            // collections that have items on at least one side.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessLibraryCollection(diff);
            }
            // When the depth limit stops descent, the library collection itself still passes
            // through both hooks; only the elements under it go unvisited.
            if (mCurDepth <= mMaxDepth)
            {
                DescendLibraryCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessLibraryCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendLibraryCollection(LibraryCollectionDiff diff)
        {
            // A missing property map returns quietly rather than failing, so the walk continues
            // with the caller's remaining siblings.
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitExternalDocCollection(ExternalDocCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            if (IsFiltered(diff)) return;
            // Left and Right are only counted here; their items are never visited directly,
            // because children are reached through Properties in the descend step.
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessExternalDocCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendExternalDocCollection(diff);
            }
            if (!skipFirst)
            {
                // When skipFirst was true, neither this hook nor the decrement runs, which keeps
                // depth balanced for a node whose pre hook and increment were also skipped.
                PostProcessExternalDocCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendExternalDocCollection(ExternalDocCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitCompuScaleCollection(CompuScaleCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // IsFiltered sees the diff before any hook runs. A filtered compu scale collection
            // therefore produces no pre or post call, and none of its children are visited.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessCompuScaleCollection(diff);
            }
            // With mMaxDepth 1 and the caller at depth 0, depth becomes 1 and 1 <= 1 holds, so the
            // scales are visited at depth 2. Inside them 2 <= 1 fails, so the scales' own children
            // are not reached.
            if (mCurDepth <= mMaxDepth)
            {
                DescendCompuScaleCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessCompuScaleCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendCompuScaleCollection(CompuScaleCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    // Dispatch happens through the child's Accept rather than a direct call, so
                    // the matching Visit method is chosen by the child's runtime type.
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitDiagCommProxyCollection(DiagCommProxyCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                // The pre hook receives the whole diff, including both sides and the property map,
                // before any proxy child is walked.
                PreProcessDiagCommProxyCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                // Descent happens at most once per call; the depth test is made against the
                // already incremented value, not the entry depth.
                DescendDiagCommProxyCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessDiagCommProxyCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendDiagCommProxyCollection(DiagCommProxyCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    // A child that throws stops the loop. Siblings after it are not visited, and
                    // this node's post hook and decrement in the caller are not reached.
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitConfigDataCollection(ConfigDataCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // The same three-stage gate as the other collection kinds. A config data collection
            // that fails any stage leaves all visitor state untouched.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessConfigDataCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                // Children of a skipped first config data collection are visited one level
                // shallower than they would be had hooks run. Setting the skip flag therefore
                // shifts the whole subtree's depths down by one.
                DescendConfigDataCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessConfigDataCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendConfigDataCollection(ConfigDataCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitLogicalLinkCollection(LogicalLinkCollectionDiff diff)
        {
            // Guard against a null diff node, which parent descend loops never pass but direct
            // callers may.
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // If the skip flag was set and the first logical link collection reached is empty on
            // both sides, the return comes before this check and the flag survives for the next
            // node.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessLogicalLinkCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendLogicalLinkCollection(diff);
            }
            if (!skipFirst)
            {
                // This pairs with the pre hook above; both run exactly when skipFirst is false.
                PostProcessLogicalLinkCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendLogicalLinkCollection(LogicalLinkCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitComparamRefCollection(ComparamRefCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // Filtering is per node. A filter rejecting a comparam ref collection prunes its
            // entire subtree, since Descend is never reached.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessComparamRefCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                // Every comparam ref child is visited at depth mCurDepth + 1, one level below the
                // value checked here.
                DescendComparamRefCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessComparamRefCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendComparamRefCollection(ComparamRefCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    // Entries are dispatched one at a time in a foreach over the live Properties
                    // map. A child that modifies that same map during Accept would break the
                    // enumeration.
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitConfigRecordCollection(ConfigRecordCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // Ordering matters: testing IsFiltered before reading mSkipFirstElement is what lets a
            // filtered node leave the one-shot skip pending.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessConfigRecordCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                // With mMaxDepth below 0, a hooked node always increments to at least 1 from a
                // non-negative start. Its children are then never visited, though its own hooks
                // still fire.
                DescendConfigRecordCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessConfigRecordCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendConfigRecordCollection(ConfigRecordCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitNotInheritedGlobalNegResponseCollection(NotInheritedGlobalNegResponseCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // The filter decision applies to the negative response collection as a unit;
            // individual responses inside it reach IsFiltered only through their own Visit
            // methods.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                // A subclass can use this hook with PostProcess to open and close a scope per
                // collection, because the two always come in pairs within one call.
                PreProcessNotInheritedGlobalNegResponseCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendNotInheritedGlobalNegResponseCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessNotInheritedGlobalNegResponseCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendNotInheritedGlobalNegResponseCollection(NotInheritedGlobalNegResponseCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    // The child receives the same visitor instance, so mCurDepth is shared state
                    // across the whole recursion rather than a per-call counter.
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitEcuVariantPatternCollection(EcuVariantPatternCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // A pattern collection present on only one side passes the emptiness test and is
            // filtered or walked like any other.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessEcuVariantPatternCollection(diff);
            }
            // At the limit the pre and post hooks still report the pattern collection, so output
            // shows the node exists without listing its patterns.
            if (mCurDepth <= mMaxDepth)
            {
                DescendEcuVariantPatternCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessEcuVariantPatternCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendEcuVariantPatternCollection(EcuVariantPatternCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitFunctionInParamCollection(FunctionInParamCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // The skip flag is read only after all three guards pass, so a function in-param
            // collection that returns early neither consumes nor sets it.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessFunctionInParamCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                // Children recurse through this call, so the depth of the C# call stack grows with
                // the diff tree's nesting up to the point mMaxDepth stops it.
                DescendFunctionInParamCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessFunctionInParamCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendFunctionInParamCollection(FunctionInParamCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitLinkComparamRefCollection(LinkComparamRefCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // As with every Visit method here, the return value is void; results leave only
            // through the hooks and whatever state they update.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessLinkComparamRefCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendLinkComparamRefCollection(diff);
            }
            if (!skipFirst)
            {
                // Post-processing runs even when mMaxDepth blocked descent, so it must not assume
                // the link children were visited.
                PostProcessLinkComparamRefCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendLinkComparamRefCollection(LinkComparamRefCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitMultipleEcuJobLinkCollection(MultipleEcuJobLinkCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // Filtered job link collections return before any depth step, so they never count
            // towards mCurDepth.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessMultipleEcuJobLinkCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendMultipleEcuJobLinkCollection(diff);
            }
            if (!skipFirst)
            {
                // With skipFirst false, depth was incremented on entry and is restored here, after
                // the post hook has seen the incremented value.
                PostProcessMultipleEcuJobLinkCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendMultipleEcuJobLinkCollection(MultipleEcuJobLinkCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitEcuProxyLinkCollection(EcuProxyLinkCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // The emptiness guard uses only the two sides. A collection whose Properties map is
            // non-empty but whose sides are both empty is still skipped.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessEcuProxyLinkCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                // When mMaxDepth is large enough, the full subtree of proxy links is walked in one
                // depth-first pass before this call returns.
                DescendEcuProxyLinkCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessEcuProxyLinkCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendEcuProxyLinkCollection(EcuProxyLinkCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitVehicleInfoSpecCollection(VehicleInfoSpecCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                // After this assignment any later call, including recursive ones under this node,
                // takes the hooked path until the flag is set again.
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessVehicleInfoSpecCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendVehicleInfoSpecCollection(diff);
            }
            if (!skipFirst)
            {
                // Runs once per vehicle info spec collection and after all of that collection's
                // children; a subclass reporting totals per collection can rely on this order.
                PostProcessVehicleInfoSpecCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendVehicleInfoSpecCollection(VehicleInfoSpecCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitIdentValueCollection(IdentValueCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // The three early returns leave no trace in visitor state; only nodes that pass them
            // can change mCurDepth or the skip flag.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessIdentValueCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                // Descend is virtual, so a subclass can prune ident value children here while
                // keeping this node's hooks and depth handling unchanged.
                DescendIdentValueCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessIdentValueCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendIdentValueCollection(IdentValueCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitFunctClassLinkCollection(FunctClassLinkCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // A filtered funct class link collection is dropped with all its descendants, even if
            // a descendant would itself pass the filter.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessFunctClassLinkCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendFunctClassLinkCollection(diff);
            }
            // Checked against the copied local rather than the field, since the field was cleared
            // above and may also have been set again by a child.
            if (!skipFirst)
            {
                PostProcessFunctClassLinkCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendFunctClassLinkCollection(FunctClassLinkCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitOwnIdentCollection(OwnIdentCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // Guards run cheapest first: a null test, then counting, then the virtual filter call.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessOwnIdentCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                // Visiting continues only while the incremented depth stays within mMaxDepth. For
                // example, depth 4 against a maximum of 3 reports the own-ident collection but not
                // its entries.
                DescendOwnIdentCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessOwnIdentCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendOwnIdentCollection(OwnIdentCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitSwVariableCollection(SwVariableCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // When both sides of a software variable collection are empty, neither hook runs and
            // no children are walked, even if the property map holds entries.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessSwVariableCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                // Recursion under this node may itself raise and lower mCurDepth many times; each
                // of those calls restores the value before returning.
                DescendSwVariableCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessSwVariableCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendSwVariableCollection(SwVariableCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitFlashClassCollection(FlashClassCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // Emptiness is tested before filtering, so IsFiltered can assume at least one side of
            // the flash class collection has an item.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessFlashClassCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendFlashClassCollection(diff);
            }
            if (!skipFirst)
            {
                // Fires after the entire flash class subtree has been handled, whether or not the
                // depth limit allowed descent.
                PostProcessFlashClassCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendFlashClassCollection(FlashClassCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitNotInheritedDiagCommCollection(NotInheritedDiagCommCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // Nodes returned here leave the skip request pending for whichever node is visited
            // next.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessNotInheritedDiagCommCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                // Each inherited-diag-comm child reached here enters at the depth just reached
                // plus one, so hooks below can tell nesting level from mCurDepth.
                DescendNotInheritedDiagCommCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessNotInheritedDiagCommCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendNotInheritedDiagCommCollection(NotInheritedDiagCommCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitSdgSdChoiceCollection(SdgSdChoiceCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // A filtered SDG choice collection is reported through no hook at all, not even a pre
            // hook followed by an early exit.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessSdgSdChoiceCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendSdgSdChoiceCollection(diff);
            }
            if (!skipFirst)
            {
                // The pre and post hooks here run only for the non-skipped case, so a skipped
                // choice collection is walked silently but its children still report.
                PostProcessSdgSdChoiceCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendSdgSdChoiceCollection(SdgSdChoiceCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitHierarchyElementLinkCollection(HierarchyElementLinkCollectionDiff diff)
        {
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            // After the guards the skip flag decides between a silent walk and a hooked,
            // depth-counted one for this hierarchy link collection.
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessHierarchyElementLinkCollection(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                // Reached when this node's depth is within the limit. Each link element passed to
                // Accept then applies the same limit for its own children.
                DescendHierarchyElementLinkCollection(diff);
            }
            if (!skipFirst)
            {
                PostProcessHierarchyElementLinkCollection(diff);
                mCurDepth--;
            }
        }

        protected virtual void DescendHierarchyElementLinkCollection(HierarchyElementLinkCollectionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }

        }
        public void VisitSimpleValueComplexValueChoiceCollection(SimpleValueComplexValueChoiceCollectionDiff diff)
        {
            // The last collection kind in this group follows the same guard, skip, depth and hook
            // sequence as the others.
            if (diff == null) return;
            if (diff.Left == null || diff.Left.Count() == 0)
                if (diff.Right == null || diff.Right.Count() == 0) return;
            if (IsFiltered(diff)) return;
            bool skipFirst = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessSimpleValueComplexValueChoiceCollection(diff);
            }
            // With the skip flag set on entry, depth stays unchanged here, so a top-level call at
            // mCurDepth 0 tests 0 <= mMaxDepth before walking the choice entries.
            if (mCurDepth <= mMaxDepth)
            {
                DescendSimpleValueComplexValueChoiceCollection(diff);
            }
            if (!skipFirst)
            {
                // Runs after the choice entries have been descended or skipped by the depth limit,
                // and just before depth is restored.
                PostProcessSimpleValueComplexValueChoiceCollection(diff);
                mCurDepth--;
            }
        }
    }
}
