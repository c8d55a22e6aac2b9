/*
 * Walks a tree of diff objects, each holding a Left and a Right side, calling a pre hook when a
 * node is entered, then its children through a Descend method, then a post hook once they are
 * done. Each public Visit method drops null diffs, diffs with both sides null and diffs that
 * IsFiltered rejects. It then tracks nesting in the shared counter mCurDepth and stops descending
 * once that counter passes mMaxDepth. Descend methods iterate the node's Properties, record each
 * key in mCurrentType and pass this visitor to each non-null value through Accept, which under the
 * visitor pattern calls back into a Visit method. The mSkipFirstElement flag lets the first
 * accepted node be walked through without its own hooks or depth step.
 */
namespace Vector.DiffModel220
{
    public abstract partial class OdxDiffModelVisitor
    {
        #region definitions

        #region container
        /// <summary>
        /// Entry gate for an Xdoc diff; every Visit method in this class repeats these steps. Trace
        /// with mCurDepth 0 and mMaxDepth 1: the node raises depth to 1 and PreProcessXdoc runs.
        /// Since 1 &lt;= 1, its children are visited at depth 2; each child gets its hooks, but 2
        /// &lt;= 1 blocks its own children. PostProcessXdoc then runs and depth returns to 0.
        /// </summary>
        public void VisitXdoc(XdocDiff diff)
        {
            if (diff == null) return;
            // A diff with neither side set has nothing to compare, so it returns before the skip
            // flag or depth are touched; a diff with only one side set still passes.
            if ((diff.Left == null) && (diff.Right == null)) return;
            // IsFiltered runs only after both null checks, so it never sees a null diff. A
            // filtered node gets no hooks, nothing beneath it is reached through it, and
            // mSkipFirstElement stays set for the next node.
            if (this.IsFiltered(diff)) return;

            // The flag is copied first because it is cleared just below. Without the copy, the
            // post step would run and decrement mCurDepth for a node that never incremented it,
            // leaving depth one too low.
            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessXdoc(diff);
            }
            // The limit is checked after the increment and with <=, so a node whose own depth
            // equals mMaxDepth still has its children visited one level past the limit.
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendXdoc(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessXdoc(diff);
                // Decrementing after the post hook keeps the pair balanced, so the next sibling
                // starts from the same depth this node did.
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Called from VisitXdoc only after the null and depth checks, so it tests neither itself;
        /// a subclass calling it directly bypasses mMaxDepth.
        /// </summary>
        protected virtual void DescendXdoc(XdocDiff diff)
        {
            // Null Properties means no children; an empty collection simply runs the loop zero
            // times.
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                // The key is stored before Accept so the child's hooks can read which property it
                // came from; it is written even when the value is null and then skipped.
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Same gate for a base variant diff. Trace with mSkipFirstElement set, mCurDepth 0 and
        /// mMaxDepth 0: the node is not pre-processed and depth stays 0. Since 0 &lt;= 0, its
        /// children are visited; each raises depth to 1 for its hooks, but 1 &lt;= 0 stops deeper
        /// descent. No post hook runs for the base variant itself.
        /// </summary>
        public void VisitBaseVariant(BaseVariantDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            // Nothing in these methods sets mSkipFirstElement back to true, so only one node per
            // arming is skipped, whichever Visit method reaches it first.
            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessBaseVariant(diff);
            }
            // For a skipped node depth was not raised, so this check uses the caller's depth: with
            // mCurDepth 2 and mMaxDepth 1, even the skipped node's children are not visited.
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendBaseVariant(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessBaseVariant(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Children are visited in the enumeration order of Properties, so each child's post hook
        /// fires before the next child's pre hook.
        /// </summary>
        protected virtual void DescendBaseVariant(BaseVariantDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                // mCurrentType is not restored after Accept returns; once a child descends, the
                // field holds the last key set inside that child's subtree until the next
                // iteration overwrites it.
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a document revision diff; the pre hook runs before any child and the post hook
        /// after all of them, bracketing the whole subtree.
        /// </summary>
        public void VisitDocRevision(DocRevisionDiff diff)
        {
            if (diff == null) return;
            // Only the case where both sides are null is dropped; a revision present on one side
            // only reaches the hooks with the other side null.
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                // Incrementing before the pre hook lets it read its own level: a revision reached
                // from a node at depth 1 sees mCurDepth 2.
                this.mCurDepth++;
                this.PreProcessDocRevision(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendDocRevision(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessDocRevision(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Visit is public and non-virtual while this method is protected virtual, so a subclass
        /// can change how a revision's children are walked without touching the null, filter, skip
        /// and depth checks.
        /// </summary>
        protected virtual void DescendDocRevision(DocRevisionDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a MultipleEcuJobSpec diff. With mMaxDepth 3 and the spec entered from mCurDepth
        /// 2, it is handled at depth 3. Since 3 &lt;= 3, its children are visited at depth 4, and
        /// they get their hooks without their own children being walked.
        /// </summary>
        public void VisitMultipleEcuJobSpec(MultipleEcuJobSpecDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                // No try/finally surrounds this step, so an exception from the pre hook or from
                // descent skips the matching decrement and leaves mCurDepth one higher.
                this.mCurDepth++;
                this.PreProcessMultipleEcuJobSpec(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendMultipleEcuJobSpec(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessMultipleEcuJobSpec(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Recursion runs through Accept(this): each non-null value receives this same visitor and
        /// comes back into a Visit gate, which repeats all checks for it.
        /// </summary>
        protected virtual void DescendMultipleEcuJobSpec(MultipleEcuJobSpecDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a SingleEcuJob diff; a null, side-less or filtered diff returns with mCurDepth,
        /// mCurrentType and mSkipFirstElement exactly as they were.
        /// </summary>
        public void VisitSingleEcuJob(SingleEcuJobDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                // Pre and post hooks share one condition, so both run or neither does; they come
                // in matched pairs for each node.
                this.PreProcessSingleEcuJob(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendSingleEcuJob(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessSingleEcuJob(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// The diff is non-null here because VisitSingleEcuJob returns early on null; a direct call
        /// with null would throw on the Properties access.
        /// </summary>
        protected virtual void DescendSingleEcuJob(SingleEcuJobDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a static field diff. Two sibling fields under a parent at depth 1 each run at
        /// depth 2 and each return the counter to 1, because the decrement after the post hook
        /// undoes the increment before the pre hook.
        /// </summary>
        public void VisitStaticField(StaticFieldDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessStaticField(diff);
            }
            // When this check fails, the node still gets both hooks; only its Properties are left
            // unvisited.
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendStaticField(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessStaticField(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// A property whose value is null adds no visit and no depth change.
        /// </summary>
        protected virtual void DescendStaticField(StaticFieldDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a DynamicEndmarkerField diff. With mMaxDepth 0 and mCurDepth 0, the field is
        /// entered at depth 1 and gets both hooks, but 1 &lt;= 0 keeps its children from being
        /// visited.
        /// </summary>
        public void VisitDynamicEndmarkerField(DynamicEndmarkerFieldDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            // The flag is cleared before descent, so the children of the skipped node are handled
            // as ordinary nodes and receive their hooks.
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessDynamicEndmarkerField(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendDynamicEndmarkerField(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessDynamicEndmarkerField(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Reached only when mCurDepth &lt;= mMaxDepth, so the children it visits run one level
        /// deeper and may be the last level that gets hooks.
        /// </summary>
        protected virtual void DescendDynamicEndmarkerField(DynamicEndmarkerFieldDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a system diff; when it is the first node of a walk with mSkipFirstElement set,
        /// its own hooks do not run and only its children are reported.
        /// </summary>
        public void VisitSystem(SystemDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessSystem(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendSystem(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessSystem(diff);
                // Depth returns to its value on entry, so a walk that starts at 0 and throws
                // nothing ends back at 0.
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// mCurrentType is overwritten at each property of every node, so it reflects the key most
        /// recently entered rather than this system's own position.
        /// </summary>
        protected virtual void DescendSystem(SystemDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a PosResponse diff. The three early returns come before the skip flag is read,
        /// so a diff that is null, has no sides or is filtered can never become the skipped first
        /// node.
        /// </summary>
        public void VisitPosResponse(PosResponseDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                // The pre hook runs with this node's depth already counted, the same value the
                // limit check below compares.
                this.PreProcessPosResponse(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendPosResponse(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessPosResponse(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// With null Properties this ends without writing mCurrentType.
        /// </summary>
        protected virtual void DescendPosResponse(PosResponseDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a FlashClass diff. With mMaxDepth 2 and a walk started at mCurDepth 0 without
        /// skipping, depths 1 and 2 descend, and depth 3 is the deepest level whose hooks run.
        /// </summary>
        public void VisitFlashClass(FlashClassDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessFlashClass(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendFlashClass(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessFlashClass(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// The depth test lives in the caller, so an override here chooses which children are
        /// visited, but each child's own Visit still applies the limit before going deeper.
        /// </summary>
        protected virtual void DescendFlashClass(FlashClassDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region link
        /// <summary>
        /// Link regions use the same gate as containers: a PhysicalVehicleLink counts as one level,
        /// gets its hooks and has its Properties walked when the depth allows.
        /// </summary>
        public void VisitPhysicalVehicleLink(PhysicalVehicleLinkDiff diff)
        {
            if (diff == null) return;
            // A link present on one side only is still visited; only one missing on both sides is
            // dropped.
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessPhysicalVehicleLink(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendPhysicalVehicleLink(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessPhysicalVehicleLink(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// From a link, nothing beyond the entries of Properties is visited, each through Accept.
        /// </summary>
        protected virtual void DescendPhysicalVehicleLink(PhysicalVehicleLinkDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region link
        /// <summary>
        /// Gate for an OdxlinkToTable diff. If a walk with mSkipFirstElement set starts here, this
        /// node adds no level, so its children are counted one level shallower than otherwise.
        /// </summary>
        public void VisitOdxlinkToTable(OdxlinkToTableDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            // Returning on a filtered diff also cuts off its descendants: a filter on this node
            // hides everything beneath it, even entries that would pass on their own.
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessOdxlinkToTable(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendOdxlinkToTable(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessOdxlinkToTable(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Changes no depth itself; every depth change during the loop is made and undone inside
        /// the children's Visit calls.
        /// </summary>
        protected virtual void DescendOdxlinkToTable(OdxlinkToTableDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region definition
        /// <summary>
        /// Definition regions follow the same steps. Trace with mCurDepth 1 and mMaxDepth 1: the
        /// limit is handled at depth 2 and both hooks run, but 2 &lt;= 1 fails so its properties
        /// are not visited, and depth goes back to 1.
        /// </summary>
        public void VisitLimit(LimitDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessLimit(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendLimit(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessLimit(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Each value visited here can still be dropped by its own null, side or filter checks.
        /// </summary>
        protected virtual void DescendLimit(LimitDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region link
        /// <summary>
        /// Gate for a Snpathref diff; each decrement pairs with an increment from the same call, so
        /// this method never leaves mCurDepth below its starting value.
        /// </summary>
        public void VisitSnpathref(SnpathrefDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessSnpathref(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendSnpathref(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessSnpathref(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Example: keys A then B, where A's value has a child entry keyed C. A's pre hook sees A,
        /// its post hook sees C, and B is written only when the loop reaches it.
        /// </summary>
        protected virtual void DescendSnpathref(SnpathrefDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a CompuPhysToInternal diff; the gate itself writes only mCurDepth and
        /// mSkipFirstElement, while mCurrentType is written only in the descend step.
        /// </summary>
        public void VisitCompuPhysToInternal(CompuPhysToInternalDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessCompuPhysToInternal(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendCompuPhysToInternal(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessCompuPhysToInternal(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// After the loop, mCurrentType keeps whatever was written last; it is not reset for the
        /// caller.
        /// </summary>
        protected virtual void DescendCompuPhysToInternal(CompuPhysToInternalDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region link
        /// <summary>
        /// Gate for a LinkedDtcDop diff; descent sits between the pre and post steps, so this
        /// link's hooks bracket the hooks of every node reached through it.
        /// </summary>
        public void VisitLinkedDtcDop(LinkedDtcDopDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessLinkedDtcDop(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendLinkedDtcDop(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessLinkedDtcDop(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// An empty Properties leaves the link without children, but its pre hook has already run
        /// and its post hook still follows.
        /// </summary>
        protected virtual void DescendLinkedDtcDop(LinkedDtcDopDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a FunctionDiagCommConnector diff. With mMaxDepth 5 from depth 0, the connector
        /// runs at 1, a child at 2 and a grandchild at 3. Each post step undoes its own increment,
        /// so the connector's post hook sees 1 again.
        /// </summary>
        public void VisitFunctionDiagCommConnector(FunctionDiagCommConnectorDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessFunctionDiagCommConnector(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendFunctionDiagCommConnector(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessFunctionDiagCommConnector(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// The key does not choose which Visit runs; dispatch depends on the value's Accept, and
        /// the key only labels the entry through mCurrentType.
        /// </summary>
        protected virtual void DescendFunctionDiagCommConnector(FunctionDiagCommConnectorDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a DynDefinedSpec diff; the null test on diff comes first because the next lines
        /// read diff.Left and diff.Right and pass diff to IsFiltered.
        /// </summary>
        public void VisitDynDefinedSpec(DynDefinedSpecDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessDynDefinedSpec(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendDynDefinedSpec(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessDynDefinedSpec(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// With two entries whose values are both null, the loop writes mCurrentType twice and
        /// visits nothing.
        /// </summary>
        protected virtual void DescendDynDefinedSpec(DynDefinedSpecDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for an EcuMemConnector diff. If mCurDepth already exceeds mMaxDepth on entry, for
        /// example 4 against 2, the connector still gets both hooks at depth 5, but none of its
        /// properties are walked.
        /// </summary>
        public void VisitEcuMemConnector(EcuMemConnectorDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessEcuMemConnector(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendEcuMemConnector(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessEcuMemConnector(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Runs with mCurDepth equal to the connector's depth, so each child Visit raises it by one
        /// before that child's pre hook.
        /// </summary>
        protected virtual void DescendEcuMemConnector(EcuMemConnectorDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region link
        /// <summary>
        /// Gate for a DataObjectPropLink diff; moving IsFiltered above the null checks would hand
        /// it null diffs or diffs with no sides.
        /// </summary>
        public void VisitDataObjectPropLink(DataObjectPropLinkDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessDataObjectPropLink(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendDataObjectPropLink(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessDataObjectPropLink(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Each child visited here starts from the link's depth, so siblings under one link share
        /// the same level.
        /// </summary>
        protected virtual void DescendDataObjectPropLink(DataObjectPropLinkDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region link
        /// <summary>
        /// Gate for a ComparamRef diff. It returns nothing, so any result of visiting it comes from
        /// its pre and post hooks or from the shared fields.
        /// </summary>
        public void VisitComparamRef(ComparamRefDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessComparamRef(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendComparamRef(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessComparamRef(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Each Accept completes, including all of its descendants, before the next key is written.
        /// </summary>
        protected virtual void DescendComparamRef(ComparamRefDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for an AdditionalAudience diff; when both sides are null, the node and every entry
        /// below it are left out, since Properties is never read.
        /// </summary>
        public void VisitAdditionalAudience(AdditionalAudienceDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessAdditionalAudience(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendAdditionalAudience(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessAdditionalAudience(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// For one entry with key K whose value has no Properties, the loop writes K, and that
        /// value's hooks run with K still in mCurrentType.
        /// </summary>
        protected virtual void DescendAdditionalAudience(AdditionalAudienceDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region link
        /// <summary>
        /// Gate for an EnvDataLink diff. With two non-null, unfiltered child entries within the
        /// limit, the hooks fire in this order: link pre, child 1 pre, child 1 post, child 2 pre,
        /// child 2 post, link post.
        /// </summary>
        public void VisitEnvDataLink(EnvDataLinkDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessEnvDataLink(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendEnvDataLink(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessEnvDataLink(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Holds no state beyond the loop variable, so nested calls for children do not disturb
        /// this loop; mCurrentType is the only field it writes.
        /// </summary>
        protected virtual void DescendEnvDataLink(EnvDataLinkDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region definition
        /// <summary>
        /// Gate for a SessionDesc diff. With mMaxDepth equal to the entry depth, for example both
        /// 3, the node is reported at depth 4 with no children walked, the smallest walk that still
        /// calls hooks.
        /// </summary>
        public void VisitSessionDesc(SessionDescDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessSessionDesc(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendSessionDesc(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessSessionDesc(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// The loop never stops early; every entry is offered to Accept, even after an earlier
        /// child was filtered.
        /// </summary>
        protected virtual void DescendSessionDesc(SessionDescDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a MinMaxLengthType diff; an entry below it that is filtered adds no depth and
        /// no hooks, so the remaining entries see the same depth.
        /// </summary>
        public void VisitMinMaxLengthType(MinMaxLengthTypeDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessMinMaxLengthType(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendMinMaxLengthType(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessMinMaxLengthType(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// mCurrentType is written before the null test, so the field alone does not show whether
        /// the entry was visited.
        /// </summary>
        protected virtual void DescendMinMaxLengthType(MinMaxLengthTypeDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a CompuDefaultValue diff; its hooks receive the diff itself, and the check
        /// above guarantees that at least one of Left and Right is non-null.
        /// </summary>
        public void VisitCompuDefaultValue(CompuDefaultValueDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessCompuDefaultValue(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendCompuDefaultValue(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessCompuDefaultValue(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Runs at most once per VisitCompuDefaultValue call, and only when the depth test passes.
        /// </summary>
        protected virtual void DescendCompuDefaultValue(CompuDefaultValueDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region link
        /// <summary>
        /// Gate for a DiagObjectConnectorLink diff; the depth test is the only bound on recursion
        /// here, so if diffs refer back to an ancestor, mMaxDepth is what ends the walk.
        /// </summary>
        public void VisitDiagObjectConnectorLink(DiagObjectConnectorLinkDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessDiagObjectConnectorLink(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendDiagObjectConnectorLink(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessDiagObjectConnectorLink(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Keys are copied into mCurrentType as they are, with no check here.
        /// </summary>
        protected virtual void DescendDiagObjectConnectorLink(DiagObjectConnectorLinkDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region link
        /// <summary>
        /// Gate for a BasicStructureLink diff; a node at depth d is reached only if its parent at d
        /// minus 1 passed the test, so with mMaxDepth 1 hooks run at depths 1 and 2 and nothing
        /// deeper is reached.
        /// </summary>
        public void VisitBasicStructureLink(BasicStructureLinkDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessBasicStructureLink(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendBasicStructureLink(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessBasicStructureLink(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Runs between this link's pre and post hooks, so state set in the pre hook is visible to
        /// the children's hooks and can be cleared in the post hook.
        /// </summary>
        protected virtual void DescendBasicStructureLink(BasicStructureLinkDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a MultipleEcuJob diff; it runs the same steps as the spec variant above,
        /// differing only in the hooks it calls.
        /// </summary>
        public void VisitMultipleEcuJob(MultipleEcuJobDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessMultipleEcuJob(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendMultipleEcuJob(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessMultipleEcuJob(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Every entry receives the same visitor instance, so mCurDepth, mMaxDepth, mCurrentType
        /// and the skip flag carry over into the children.
        /// </summary>
        protected virtual void DescendMultipleEcuJob(MultipleEcuJobDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region container
        /// <summary>
        /// Gate for a VehicleConnector diff; once mSkipFirstElement has been cleared earlier in the
        /// walk, no later node is skipped, whatever its position.
        /// </summary>
        public void VisitVehicleConnector(VehicleConnectorDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessVehicleConnector(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendVehicleConnector(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessVehicleConnector(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// For keys P and Q with Q mapping to null, only P's value is visited, but mCurrentType
        /// ends as Q after the loop.
        /// </summary>
        protected virtual void DescendVehicleConnector(VehicleConnectorDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region link
        /// <summary>
        /// Gate for a GatewayLogicalLinkLink diff; with both sides null, the pre, descend and post
        /// steps are all skipped and the parent's loop moves to its next entry.
        /// </summary>
        public void VisitGatewayLogicalLinkLink(GatewayLogicalLinkLinkDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessGatewayLogicalLinkLink(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                this.DescendGatewayLogicalLinkLink(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessGatewayLogicalLinkLink(diff);
                this.mCurDepth--;
            }
        }
        /// <summary>
        /// Reads diff.Properties on each call, so the children walked are those present when the
        /// gate admits this link.
        /// </summary>
        protected virtual void DescendGatewayLogicalLinkLink(GatewayLogicalLinkLinkDiff diff)
        {
            if (diff.Properties == null) return;
            foreach (var _thisElement in diff.Properties)
            {
                this.mCurrentType = _thisElement.Key;
                if (_thisElement.Value != null)
                    _thisElement.Value.Accept(this);
            }
        }
        #endregion
        #region link
        /// <summary>
        /// Gate for an EcuProxyLink diff, using the same null, filter, skip and depth steps;
        /// walking its children is handed to DescendEcuProxyLink.
        /// </summary>
        public void VisitEcuProxyLink(EcuProxyLinkDiff diff)
        {
            if (diff == null) return;
            if ((diff.Left == null) && (diff.Right == null)) return;
            if (this.IsFiltered(diff)) return;

            bool isFirstAndSkip = this.mSkipFirstElement;
            if (this.mSkipFirstElement)
            {
                this.mSkipFirstElement = false;
            }
            else
            {
                this.mCurDepth++;
                this.PreProcessEcuProxyLink(diff);
            }
            if (this.mCurDepth <= this.mMaxDepth)
            {
                // Reached at depth 2 with mMaxDepth 2, DescendEcuProxyLink runs; reached at depth
                // 3, it does not.
                this.DescendEcuProxyLink(diff);
            }
            if (!isFirstAndSkip)
            {
                this.PostProcessEcuProxyLink(diff);
                // After this decrement, mCurDepth equals its value before the call, ready for the
                // caller's next sibling.
                this.mCurDepth--;
            }
        }
        #endregion

        #endregion
    }
}
