/*
 * Walks the collection nodes of a diff tree by double dispatch. Each public Visit method screens a
 * collection node in a fixed order: it returns on null, on both sides being null or empty, and on
 * IsFiltered. It then brackets the walk over the children with PreProcess and PostProcess hooks
 * while it raises and lowers a depth counter. Each protected virtual Descend method hands every
 * non-null child in the Properties map back to this visitor through Accept, which leads to the
 * next Visit call. The walk state lives in mSkipFirstElement, mCurDepth, mMaxDepth and
 * mCurrentType, which the nested calls on one visitor instance share.
 */
using System.Collections.Generic;
using System.Linq;
using System;


namespace Vector.DiffModel201
{
    /// <summary>
    /// Base class for implementing visitor pattern
    /// </summary>
    public abstract partial class OdxDiffModelVisitor
    {
        /// <summary>
        /// Passes each non-null value of the Properties map to Accept(this), so the child's own
        /// Accept chooses the matching Visit method on this visitor. Keys are not read, and
        /// children are visited in the order the map enumerates them. Being protected virtual, it
        /// lets a subclass change how this collection's children are walked while the gating in a
        /// Visit method stays the same.
        /// </summary>
        protected virtual void DescendSdgSdChoiceCollection(SdgSdChoiceCollectionDiff diff)
        {
            // A null map means there are no children to visit. Descend methods never touch
            // mCurDepth, so this early return needs no cleanup.
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    // Accept calls back into this visitor, so the call stack grows with the
                    // nesting of the diff tree. A child collection runs its own Visit gating
                    // before its children are reached.
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Screens the node, then runs the optional hooks and the depth-limited descent. mCurDepth
        /// is raised before PreProcess and lowered after PostProcess, so both hooks for one node
        /// see the same depth value.
        /// </summary>
        public void VisitNotInheritedVariableCollection(NotInheritedVariableCollectionDiff diff)
        {
            // A null diff is ignored before any of its members are read, so a caller can pass an
            // absent child without checking it first.
            if (diff == null) return;

            // Nothing is compared when both sides are null or empty. For example, Left null with
            // Right holding zero items returns here, and no hook runs. Count() is the System.Linq
            // extension and enumerates any sequence that does not expose its count directly.
            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            // The filter is checked after the emptiness test and before the skip flag is read. As
            // a result, an empty or filtered collection leaves mSkipFirstElement set for the next
            // collection that passes these checks.
            if (IsFiltered(diff)) return;


            // The flag's value on entry is kept locally because the field is cleared just below,
            // and the post step must decide the same way as the pre step.
            bool skipFirstElement = mSkipFirstElement;
            // When the flag is set, this node only passes its children through. It gets no depth
            // increment and no PreProcess or PostProcess, so its children are visited one level
            // higher than they otherwise would be. Only the first qualifying node consumes the
            // flag.
            if (mSkipFirstElement)
            {
                // Clearing the flag before descending makes nested collections take the normal
                // path. Without it, each nested collection would also skip its hooks.
                mSkipFirstElement = false;
            }
            else
            {
                // Worked example: with mCurDepth at 0 on entry, this node runs at depth 1, a child
                // collection at 2, and a grandchild at 3.
                mCurDepth++;

                PreProcessNotInheritedVariableCollection(diff);
            }

            // The children are walked only while the depth stays within mMaxDepth. With mMaxDepth
            // 2 and mCurDepth 0 at the start, nodes at depths 1 and 2 descend, while a node at
            // depth 3 still runs its hooks but walks no children.
            if (mCurDepth <= mMaxDepth)
            {
                DescendNotInheritedVariableCollection(diff);
            }

            // The local copy decides the post step because the field no longer shows the value it
            // had on entry.
            if (!skipFirstElement)
            {
                // PostProcess runs even when the descent was skipped for exceeding mMaxDepth. This
                // keeps every PreProcess call on a node matched by one PostProcess call on the
                // same node.
                PostProcessNotInheritedVariableCollection(diff);
                // Undoes the increment above, so on a normal return mCurDepth is back to its value
                // on entry.
                mCurDepth--;
            }
        }

        /// <summary>
        /// Visits the children of a node that passed the checks in
        /// VisitNotInheritedVariableCollection. Every non-null value in Properties is dispatched
        /// through Accept, and keys play no part.
        /// </summary>
        protected virtual void DescendNotInheritedVariableCollection(NotInheritedVariableCollectionDiff diff)
        {
            // A collection that reached this point has a non-empty Left or Right but may still
            // have a null Properties map. In that case nothing below it is walked.
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    // Null entries are skipped, so a child that has no diff object contributes no
                    // Visit call.
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Follows the same gate order as the other collection visitors. A null, empty or filtered
        /// node returns before the depth counter or the skip flag changes, so the state is
        /// untouched for the siblings that follow.
        /// </summary>
        public void VisitTableLinkCollection(TableLinkCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            // A filtered table link collection gets no hooks and no descent, so nothing inside it
            // is reached through this method.
            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                // PreProcess sees mCurDepth already raised. At the top level with a starting depth
                // of 0, it observes the value 1.
                PreProcessTableLinkCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendTableLinkCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessTableLinkCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Dispatches each non-null child of the table link collection back to this visitor.
        /// Overriding it changes the child walk, but the Visit method still decides whether it is
        /// called.
        /// </summary>
        protected virtual void DescendTableLinkCollection(TableLinkCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Null input is a silent no-op, with no exception thrown. The empty and filter checks then
        /// run in that order before any state changes.
        /// </summary>
        public void VisitMultipleEcuJobCollection(MultipleEcuJobCollectionDiff diff)
        {
            if (diff == null) return;

            // If either side has items, for example Left with three entries and Right null, the
            // node counts as non-empty and continues to the filter check.
            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessMultipleEcuJobCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendMultipleEcuJobCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessMultipleEcuJobCollection(diff);
                // The decrement pairs with the increment in the else branch. Both depend on the
                // same captured flag value, so they run together or not at all.
                mCurDepth--;
            }
        }

        /// <summary>
        /// The children of a multiple ECU job collection are visited in the enumeration order of
        /// Properties, each through its own Accept.
        /// </summary>
        protected virtual void DescendMultipleEcuJobCollection(MultipleEcuJobCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Trace with the skip flag set and mCurDepth at 0: the flag is cleared and no hooks run.
        /// The children then see mCurDepth 0 on entry and are raised to 1, exactly as top-level
        /// nodes would be.
        /// </summary>
        public void VisitNotInheritedDiagCommCollection(NotInheritedDiagCommCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            // The value is captured before it is reset, so the final branch still knows that this
            // node skipped its PreProcess.
            bool skipFirstElement = mSkipFirstElement;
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
                // With mMaxDepth below the current depth, for example 0 against mCurDepth 1, the
                // hooks still run here but the children are not visited.
                DescendNotInheritedDiagCommCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessNotInheritedDiagCommCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Protected virtual, so a subclass can add per-child behaviour around the Accept calls
        /// without changing the gating in VisitNotInheritedDiagCommCollection.
        /// </summary>
        protected virtual void DescendNotInheritedDiagCommCollection(NotInheritedDiagCommCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Applies the same screen, hooks and depth limit to session collections. The hooks for one
        /// node run in the order PreProcess, Descend when allowed, then PostProcess.
        /// </summary>
        public void VisitSessionCollection(SessionCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessSessionCollection(diff);
            }

            // With mMaxDepth 0 and a starting depth of 0, a session collection reaches depth 1, so
            // it runs its hooks but is never descended.
            if (mCurDepth <= mMaxDepth)
            {
                DescendSessionCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessSessionCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Forwards the non-null session entries through Accept and ignores the string keys of the
        /// map.
        /// </summary>
        protected virtual void DescendSessionCollection(SessionCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// The emptiness test calls Count() on each side. For sequences without a stored count this
        /// enumerates them in full before any hook runs.
        /// </summary>
        public void VisitCompuScaleCollection(CompuScaleCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                // Runs only on the non-skip path, after the counter is raised, so the hook can
                // read the depth of this compu scale collection.
                PreProcessCompuScaleCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendCompuScaleCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessCompuScaleCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Each non-null value is dispatched to its own Visit method through Accept, whatever
        /// element type it holds.
        /// </summary>
        protected virtual void DescendCompuScaleCollection(CompuScaleCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// A comparam collection is skipped entirely when both sides are null or empty, or when
        /// IsFiltered says so. Otherwise it follows the shared hook and depth pattern.
        /// </summary>
        public void VisitComparamCollection(ComparamCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessComparamCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendComparamCollection(diff);
            }

            if (!skipFirstElement)
            {
                // Called with the same diff object as PreProcess, after all of its children have
                // returned.
                PostProcessComparamCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Walks the comparam entries. An empty Properties map runs no iterations and has the same
        /// effect as the null case.
        /// </summary>
        protected virtual void DescendComparamCollection(ComparamCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Gateway logical link collections pass through the same three early returns. Only the
        /// first qualifying collection in a walk can consume a pending skip flag.
        /// </summary>
        public void VisitGatewayLogicalLinkLinkCollection(GatewayLogicalLinkLinkCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessGatewayLogicalLinkLinkCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // The descent happens between the two hooks, so all nested visits finish before
                // PostProcess runs for this node.
                DescendGatewayLogicalLinkLinkCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessGatewayLogicalLinkLinkCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Sends every non-null child of the gateway link collection back through Accept.
        /// </summary>
        protected virtual void DescendGatewayLogicalLinkLinkCollection(GatewayLogicalLinkLinkCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Ident description collections follow the common pattern. When a skip is pending, this
        /// node only forwards its children, at the depth that was current on entry.
        /// </summary>
        public void VisitIdentDescCollection(IdentDescCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessIdentDescCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // The children are visited at the raised depth and compare their own raised depth
                // against mMaxDepth.
                DescendIdentDescCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessIdentDescCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Dispatches the non-null ident description entries. When the map is null, no children are
        /// visited.
        /// </summary>
        protected virtual void DescendIdentDescCollection(IdentDescCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Flash collections are screened for null, emptiness and filtering before any hook or
        /// depth change.
        /// </summary>
        public void VisitFlashCollection(FlashCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessFlashCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // With mMaxDepth 3, a flash collection nested two levels below a top-level node
                // runs at depth 3 and still descends. One level deeper, it would not.
                DescendFlashCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessFlashCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Accepts each non-null flash entry on this visitor, in the enumeration order of the map.
        /// </summary>
        protected virtual void DescendFlashCollection(FlashCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Integer collections share the gating, but their children are plain int values rather
        /// than diff elements.
        /// </summary>
        public void VisitIntCollection(IntCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessIntCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendIntCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessIntCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Unlike the other Descend methods, this walks the typed Int sequence of
        /// PrimitiveTypeDiff&lt;int&gt; items and calls VisitPrimitiveType directly instead of
        /// going through Accept and a Properties map.
        /// </summary>
        protected virtual void DescendIntCollection(IntCollectionDiff diff)
        {
            // A null Int sequence means there are no primitive items to report.
            if (diff.Int == null) return;

            foreach (PrimitiveTypeDiff<int> property in diff.Int)
            {
                // The type name is assigned before every VisitPrimitiveType call, so each item is
                // visited with "int" as the current type.
                mCurrentType = "int";
                VisitPrimitiveType(property);
            }
        }

        /// <summary>
        /// DOP base collections use the shared screen. A filtered one returns before the skip flag
        /// is read.
        /// </summary>
        public void VisitDopBaseCollection(DopBaseCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessDopBaseCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // Runs only when the raised depth does not exceed mMaxDepth.
                DescendDopBaseCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessDopBaseCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Dispatches each non-null DOP base entry, so its concrete Visit method handles it.
        /// </summary>
        protected virtual void DescendDopBaseCollection(DopBaseCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Flash class link collections are visited with the same pre, descend and post order, and
        /// with the same depth bookkeeping.
        /// </summary>
        public void VisitFlashClassLinkCollection(FlashClassLinkCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessFlashClassLinkCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendFlashClassLinkCollection(diff);
            }

            if (!skipFirstElement)
            {
                // Runs whether or not the children were walked, as long as this node took the
                // non-skip path.
                PostProcessFlashClassLinkCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Forwards the non-null link entries through Accept. The keys do not change the visit.
        /// </summary>
        protected virtual void DescendFlashClassLinkCollection(FlashClassLinkCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Diagnostic layer container collections are screened and bracketed in the same way. A
        /// pending skip makes this node pass its children through with no hooks.
        /// </summary>
        public void VisitDiagLayerContainerCollection(DiagLayerContainerCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessDiagLayerContainerCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // The nested containers are visited here, each running its own Visit checks and
                // depth increment.
                DescendDiagLayerContainerCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessDiagLayerContainerCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Calls Accept on each non-null container entry. A null Properties map ends the walk for
        /// this node.
        /// </summary>
        protected virtual void DescendDiagLayerContainerCollection(DiagLayerContainerCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Expected ident collections follow the common gate. Both sides empty, for example two
        /// zero-length lists, means no visit.
        /// </summary>
        public void VisitExpectedIdentCollection(ExpectedIdentCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessExpectedIdentCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendExpectedIdentCollection(diff);
            }

            if (!skipFirstElement)
            {
                // Ends the bracket started by PreProcessExpectedIdentCollection on the same node.
                PostProcessExpectedIdentCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Dispatches each non-null expected ident entry back into this visitor.
        /// </summary>
        protected virtual void DescendExpectedIdentCollection(ExpectedIdentCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Datablock link collections pass through the null, empty and filter checks in that fixed
        /// order.
        /// </summary>
        public void VisitDatablockLinkCollection(DatablockLinkCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessDatablockLinkCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // Skipped when mCurDepth is above mMaxDepth. The hooks still run in that case.
                DescendDatablockLinkCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessDatablockLinkCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Forwards the non-null datablock link entries. The order follows the enumeration of
        /// Properties.
        /// </summary>
        protected virtual void DescendDatablockLinkCollection(DatablockLinkCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Variable group collections use the shared gating, including the one-time skip flag.
        /// </summary>
        public void VisitVariableGroupCollection(VariableGroupCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessVariableGroupCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // The nested groups are visited one level deeper than this node.
                DescendVariableGroupCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessVariableGroupCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Accepts each non-null variable group entry. Keys are not inspected.
        /// </summary>
        protected virtual void DescendVariableGroupCollection(VariableGroupCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Access level collections are screened like the others. The counter changes only when the
        /// node is not the skipped first element.
        /// </summary>
        public void VisitAccessLevelCollection(AccessLevelCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessAccessLevelCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // Walks the access levels only within the depth limit.
                DescendAccessLevelCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessAccessLevelCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Dispatches every non-null access level entry through Accept.
        /// </summary>
        protected virtual void DescendAccessLevelCollection(AccessLevelCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Flash class collections follow the same order of screens, hooks and descent.
        /// </summary>
        public void VisitFlashClassCollection(FlashClassCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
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

            if (!skipFirstElement)
            {
                // The post hook runs after every nested visit has returned, and before the depth
                // is lowered.
                PostProcessFlashClassCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Sends each non-null flash class entry back through Accept.
        /// </summary>
        protected virtual void DescendFlashClassCollection(FlashClassCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Vehicle connector collections are handled by the same gating pattern.
        /// </summary>
        public void VisitVehicleConnectorCollection(VehicleConnectorCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessVehicleConnectorCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // Descends only while the depth is within mMaxDepth.
                DescendVehicleConnectorCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessVehicleConnectorCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Dispatches the non-null connector entries. A null map skips the walk.
        /// </summary>
        protected virtual void DescendVehicleConnectorCollection(VehicleConnectorCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// ECU memory collections are screened for null, emptiness and filtering before any state
        /// change.
        /// </summary>
        public void VisitEcuMemCollection(EcuMemCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessEcuMemCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // The nested memory entries are visited at the raised depth.
                DescendEcuMemCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessEcuMemCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Accepts each non-null ECU memory entry on this visitor.
        /// </summary>
        protected virtual void DescendEcuMemCollection(EcuMemCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Protocol link collections share the gating and the pairing of pre and post hooks.
        /// </summary>
        public void VisitProtocolLinkCollection(ProtocolLinkCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessProtocolLinkCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // Skipped beyond mMaxDepth, while PreProcess and PostProcess still run for this
                // node.
                DescendProtocolLinkCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessProtocolLinkCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Forwards the non-null protocol link entries through Accept.
        /// </summary>
        protected virtual void DescendProtocolLinkCollection(ProtocolLinkCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Diagnostic layer collections are visited with the common screen and depth bracket.
        /// </summary>
        public void VisitDiagLayerCollection(DiagLayerCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessDiagLayerCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // Each nested layer runs its own Visit checks when it is reached from here.
                DescendDiagLayerCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessDiagLayerCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Dispatches every non-null layer entry back through Accept.
        /// </summary>
        protected virtual void DescendDiagLayerCollection(DiagLayerCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Project ident collections use the same gate. A filtered one leaves all visitor state
        /// unchanged.
        /// </summary>
        public void VisitProjectIdentCollection(ProjectIdentCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessProjectIdentCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // The children are walked only when the raised depth is at most mMaxDepth.
                DescendProjectIdentCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessProjectIdentCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Accepts each non-null project ident entry, in map order.
        /// </summary>
        protected virtual void DescendProjectIdentCollection(ProjectIdentCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Vehicle connector pin link collections follow the shared screen, hooks and depth limit.
        /// </summary>
        public void VisitVehicleConnectorPinLinkCollection(VehicleConnectorPinLinkCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessVehicleConnectorPinLinkCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // The pin links are visited one level deeper than this collection.
                DescendVehicleConnectorPinLinkCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessVehicleConnectorPinLinkCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Forwards the non-null pin link entries to their Visit methods through Accept.
        /// </summary>
        protected virtual void DescendVehicleConnectorPinLinkCollection(VehicleConnectorPinLinkCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Input parameter collections use the common gating. Either side being non-empty is enough
        /// to continue.
        /// </summary>
        public void VisitInputParamCollection(InputParamCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessInputParamCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // Descends within the depth limit.
                DescendInputParamCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessInputParamCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Dispatches each non-null input parameter entry back into this visitor.
        /// </summary>
        protected virtual void DescendInputParamCollection(InputParamCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Vehicle info spec collections are screened and bracketed like the other collection
        /// kinds.
        /// </summary>
        public void VisitVehicleInfoSpecCollection(VehicleInfoSpecCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessVehicleInfoSpecCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // The nested specs are visited only while the depth is within mMaxDepth.
                DescendVehicleInfoSpecCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessVehicleInfoSpecCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Accepts each non-null vehicle info spec entry.
        /// </summary>
        protected virtual void DescendVehicleInfoSpecCollection(VehicleInfoSpecCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Output parameter collections share the pattern: screen, optional skip, pre hook, limited
        /// descent, post hook.
        /// </summary>
        public void VisitOutputParamCollection(OutputParamCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessOutputParamCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // Walks the output parameters at the raised depth.
                DescendOutputParamCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessOutputParamCollection(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Forwards each non-null output parameter entry through Accept.
        /// </summary>
        protected virtual void DescendOutputParamCollection(OutputParamCollectionDiff diff)
        {
            if (diff.Properties == null) return;

            foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
            {
                if (pair.Value != null)
                {
                    pair.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Diagnostic communication proxy collections get the same screen and depth bracket. Their
        /// children are walked by DescendDiagCommProxyCollection, which a subclass can override.
        /// </summary>
        public void VisitDiagCommProxyCollection(DiagCommProxyCollectionDiff diff)
        {
            if (diff == null) return;

            if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0)) return;

            if (IsFiltered(diff)) return;


            bool skipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;

                PreProcessDiagCommProxyCollection(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // Runs only while the raised depth does not exceed mMaxDepth.
                DescendDiagCommProxyCollection(diff);
            }

            if (!skipFirstElement)
            {
                PostProcessDiagCommProxyCollection(diff);
                // Restores the depth for the caller after the post hook of this proxy collection.
                mCurDepth--;
            }
        }
    }
}
