/*
 * Walks a tree of diff elements, with a public Visit method and a protected virtual Descend method
 * for each element kind handled here. A Visit call first drops null diffs, diffs with both sides
 * null and filtered diffs. It then either consumes the one-shot mSkipFirstElement flag, or raises
 * mCurDepth and runs the kind's PreProcess hook. It descends into children while mCurDepth is
 * within mMaxDepth, and finally runs the PostProcess hook and lowers the depth again. Descend
 * iterates the diff's Properties, stores each key in mCurrentType and hands this visitor to every
 * non-null child through Accept.
 */
using System.Collections.Generic;

namespace Vector.DiffModel220
{
    public abstract partial class OdxDiffModelVisitor
    {
        /// <summary>
        /// Handles a PreConditionStateRefDiff in the fixed order every Visit method here uses:
        /// guards, then the depth increment and PreProcess, then bounded descent, then PostProcess
        /// and the depth restore. On a normal return mCurDepth is back to its value on entry. This
        /// lets nested calls for children share one counter with no extra bookkeeping.
        /// </summary>
        public void VisitPreConditionStateRef(PreConditionStateRefDiff diff)
        {
            // A null diff ends the call before any state changes, so neither hook runs and the
            // depth counter is untouched.
            if (diff == null)
            {
                return;
            }
            // A diff with neither a left nor a right side is dropped before IsFiltered is
            // consulted, so the filter never sees such elements.
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            // Filtering comes before the skip flag is read. If the first element reached is
            // filtered, the flag stays set and the next unfiltered element visited becomes the
            // skipped one. A filtered element also cuts off its whole subtree, because Descend is
            // never reached.
            if (IsFiltered(diff))
            {
                return;
            }
            // The flag is copied because it is cleared just below, yet the code after descent must
            // still know whether this call raised the depth. Reading the field again at that point
            // would see false and decrement a depth that was never incremented.
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                // Clearing the flag before descent makes it apply to exactly one element. Children
                // reached through Descend see false and are counted and hooked normally.
                mSkipFirstElement = false;
            }
            else
            {
                // The depth is raised before PreProcess, so the hook sees the element's own level.
                // With a starting depth of 0 and a skipped root, the root's direct children run
                // PreProcess at depth 1.
                mCurDepth++;
                PreProcessPreConditionStateRef(diff);
            }
            // Worked trace with mMaxDepth 1, mCurDepth starting at 0 and the skip flag set. The
            // root stays at 0 and descends. A child goes to 1, runs PreProcess and descends since
            // 1 <= 1. A grandchild goes to 2, runs PreProcess, skips descent since 2 > 1, runs
            // PostProcess and drops back to 1. The element just past the limit still gets both
            // hooks; only its children are cut off.
            if (mCurDepth <= mMaxDepth)
            {
                DescendPreConditionStateRef(diff);
            }
            // Testing the saved local keeps increments and decrements paired. A skipped element
            // neither raised the depth nor ran PreProcess, so it gets neither PostProcess nor a
            // decrement.
            if (!skipped)
            {
                PostProcessPreConditionStateRef(diff);
                // No try/finally wraps the hooks or the descent, so if PreProcess, Descend or
                // PostProcess throws, mCurDepth stays one higher than on entry.
                mCurDepth--;
            }
        }

        /// <summary>
        /// Walks the children of a PreConditionStateRefDiff. Because it is protected virtual, a
        /// subclass can replace or narrow this traversal while the Visit method keeps the guards,
        /// hooks and depth accounting. Children are visited in the order the Properties enumeration
        /// yields them.
        /// </summary>
        protected virtual void DescendPreConditionStateRef(PreConditionStateRefDiff diff)
        {
            // A diff with no property collection simply has no children. The Visit method still
            // runs PostProcess after this returns.
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                // The key is stored before Accept so that code running during the child's handling
                // can read which property the child came from. The field is not restored
                // afterwards. After the loop it holds whatever the last assignment left, which may
                // come from a deeper Descend call.
                mCurrentType = item.Key;
                // A null value is skipped, but its key has already been written to mCurrentType,
                // so an empty property still moves that field.
                if (item.Value != null)
                {
                    // This same visitor instance is passed down, so whatever the child does with
                    // it shares mCurDepth, mMaxDepth and mSkipFirstElement with the caller rather
                    // than starting fresh.
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Applies the shared guard, hook and depth sequence to a FunctionalGroupRefDiff. On any
        /// call that returns normally, PreProcessFunctionalGroupRef and
        /// PostProcessFunctionalGroupRef run as a pair: both or neither.
        /// </summary>
        public void VisitFunctionalGroupRef(FunctionalGroupRefDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessFunctionalGroupRef(diff);
            }
            // With mMaxDepth 0 and no skip, a FunctionalGroupRefDiff entered at depth 0 moves to 1
            // and fails 1 <= 0. It gets its hooks but no children.
            if (mCurDepth <= mMaxDepth)
            {
                DescendFunctionalGroupRef(diff);
            }
            if (!skipped)
            {
                PostProcessFunctionalGroupRef(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Child walk for a FunctionalGroupRefDiff. No record of visited elements is kept, so an
        /// element listed under two keys is visited twice.
        /// </summary>
        protected virtual void DescendFunctionalGroupRef(FunctionalGroupRefDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Entry point for an EcuMemLinkDiff. Whether children are walked depends only on mCurDepth
        /// after the optional increment, not on how many properties the diff has.
        /// </summary>
        public void VisitEcuMemLink(EcuMemLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            // Only the first element reached while the flag is set escapes counting. If that
            // element is an EcuMemLinkDiff, its children are walked from the unchanged depth.
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessEcuMemLink(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendEcuMemLink(diff);
            }
            if (!skipped)
            {
                PostProcessEcuMemLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// An empty Properties collection and a null one both end with no Accept calls. Only the
        /// null one needs the explicit check, since foreach over null would throw a
        /// NullReferenceException.
        /// </summary>
        protected virtual void DescendEcuMemLink(EcuMemLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a NegOutputParamDiff. A diff with only its left side or only its right side set
        /// passes the emptiness check; only the case of both sides null is dropped.
        /// </summary>
        public void VisitNegOutputParam(NegOutputParamDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessNegOutputParam(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendNegOutputParam(diff);
            }
            // PostProcessNegOutputParam runs after the depth check whether or not descent was
            // allowed, so post hooks see every counted element, even one just past the limit.
            if (!skipped)
            {
                PostProcessNegOutputParam(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of a NegOutputParamDiff. The loop has no depth check of its own; the limit
        /// applies only where a Visit method decides whether to call Descend.
        /// </summary>
        protected virtual void DescendNegOutputParam(NegOutputParamDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a CompanySpecificInfoDiff. The value compared against mMaxDepth is this element's
        /// own level. A limit of N therefore lets elements at level N descend and stops elements at
        /// level N+1 from doing so.
        /// </summary>
        public void VisitCompanySpecificInfo(CompanySpecificInfoDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // This increment pairs with the decrement after PostProcessCompanySpecificInfo.
                // Between the two, any nested Visit calls start from this element's level.
                mCurDepth++;
                PreProcessCompanySpecificInfo(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendCompanySpecificInfo(diff);
            }
            if (!skipped)
            {
                PostProcessCompanySpecificInfo(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Descend for a CompanySpecificInfoDiff. An override that never calls Accept on the
        /// children stops the walk below this kind, while the hooks in the Visit method still run.
        /// </summary>
        protected virtual void DescendCompanySpecificInfo(CompanySpecificInfoDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits an EndOfPduFieldDiff. Every early return sits before mCurDepth is touched, so
        /// guarded-out elements never disturb the counter.
        /// </summary>
        public void VisitEndOfPduField(EndOfPduFieldDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            // Suppose the walk begins with an EndOfPduFieldDiff and the flag set. That element
            // gets no PreProcessEndOfPduField or PostProcessEndOfPduField call. Its children are
            // still visited, because the depth check compares the unchanged counter.
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessEndOfPduField(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendEndOfPduField(diff);
            }
            if (!skipped)
            {
                PostProcessEndOfPduField(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of an EndOfPduFieldDiff. If the enumeration yields the same key twice, each
        /// occurrence sets mCurrentType and visits its own value.
        /// </summary>
        protected virtual void DescendEndOfPduField(EndOfPduFieldDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a UnitGroupDiff. IsFiltered receives the diff only after the null and emptiness
        /// checks, so it always gets a non-null diff with at least one side set.
        /// </summary>
        public void VisitUnitGroup(UnitGroupDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessUnitGroup(diff);
            }
            // Take mMaxDepth 2 and a counted path whose levels after increment are 1, 2 and 3. A
            // UnitGroupDiff at level 2 still descends, while one at level 3 runs its hooks only.
            if (mCurDepth <= mMaxDepth)
            {
                DescendUnitGroup(diff);
            }
            if (!skipped)
            {
                PostProcessUnitGroup(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Child walk for a UnitGroupDiff. The Properties order decides the order of child hooks;
        /// nothing here sorts the keys.
        /// </summary>
        protected virtual void DescendUnitGroup(UnitGroupDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a PhysicalTypeDiff. PreProcessPhysicalType and PostProcessPhysicalType bracket
        /// the descent, so any child handling happens strictly between them.
        /// </summary>
        public void VisitPhysicalType(PhysicalTypeDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessPhysicalType(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendPhysicalType(diff);
            }
            // The decrement follows PostProcessPhysicalType, so that hook still sees the element's
            // own level rather than the parent's.
            if (!skipped)
            {
                PostProcessPhysicalType(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Walks PhysicalTypeDiff properties. Each child is typed only as IDiffElement, so what
        /// happens for it is decided by that child's Accept, not by this method.
        /// </summary>
        protected virtual void DescendPhysicalType(PhysicalTypeDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a ScaleConstrDiff. The method returns nothing, so any outcome of the walk lives
        /// in what the hooks and the shared fields record.
        /// </summary>
        public void VisitScaleConstr(ScaleConstrDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            // A filtered ScaleConstrDiff returns with mCurDepth unchanged and without
            // PreProcessScaleConstr, so nothing below it is reached through this call.
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessScaleConstr(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendScaleConstr(diff);
            }
            if (!skipped)
            {
                PostProcessScaleConstr(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of a ScaleConstrDiff. A null property collection returns at once, before
        /// mCurrentType is written.
        /// </summary>
        protected virtual void DescendScaleConstr(ScaleConstrDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits an SdgDiff. If mMaxDepth is below the counter's value on entry, say -1 against 0
        /// with the skip flag set, the root's children are not walked at all.
        /// </summary>
        public void VisitSdg(SdgDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                // The Visit methods here only ever clear this flag; none of them sets it. After
                // the first consumed skip, every later element in these methods is counted.
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessSdg(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendSdg(diff);
            }
            if (!skipped)
            {
                PostProcessSdg(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of an SdgDiff. The loop runs over every entry and never stops early; any limit
        /// on nesting comes from the Visit method of each child.
        /// </summary>
        protected virtual void DescendSdg(SdgDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits an EnvDataConnectorDiff. On return mCurDepth is restored but mCurrentType is not.
        /// The caller's loop writes the next key before its next child in any case.
        /// </summary>
        public void VisitEnvDataConnector(EnvDataConnectorDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessEnvDataConnector(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendEnvDataConnector(diff);
            }
            // For a skipped EnvDataConnectorDiff this branch is bypassed, matching the increment
            // and PreProcessEnvDataConnector that were also bypassed above.
            if (!skipped)
            {
                PostProcessEnvDataConnector(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of an EnvDataConnectorDiff, each preceded by an update of mCurrentType to its
        /// key.
        /// </summary>
        protected virtual void DescendEnvDataConnector(EnvDataConnectorDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a MatchingComponentDiff. The counter is raised only for counted elements, so a
        /// skipped root and its direct children sit at different levels: 0 and 1 when the counter
        /// starts at 0.
        /// </summary>
        public void VisitMatchingComponent(MatchingComponentDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessMatchingComponent(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendMatchingComponent(diff);
            }
            if (!skipped)
            {
                PostProcessMatchingComponent(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// If every property value of a MatchingComponentDiff is null, no Accept call happens, but
        /// mCurrentType is left holding the last key enumerated.
        /// </summary>
        protected virtual void DescendMatchingComponent(MatchingComponentDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a CodedConstLinkDiff. Calls for sibling elements each start and end at the same
        /// depth, so siblings are handled at equal levels.
        /// </summary>
        public void VisitCodedConstLink(CodedConstLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessCodedConstLink(diff);
            }
            // The comparison is inclusive, so a CodedConstLinkDiff whose level equals mMaxDepth
            // still descends one more step.
            if (mCurDepth <= mMaxDepth)
            {
                DescendCodedConstLink(diff);
            }
            if (!skipped)
            {
                PostProcessCodedConstLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Reads the key and value pairs of a CodedConstLinkDiff as the diff presents them. This
        /// method does not change Properties itself.
        /// </summary>
        protected virtual void DescendCodedConstLink(CodedConstLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits an OwnIdentDiff. The skip decision, the increment and PreProcessOwnIdent all
        /// happen before any child is touched, so a counted parent's PreProcess precedes every hook
        /// of its children.
        /// </summary>
        public void VisitOwnIdent(OwnIdentDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessOwnIdent(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendOwnIdent(diff);
            }
            if (!skipped)
            {
                PostProcessOwnIdent(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of an OwnIdentDiff. Overriding this method changes only what lies below this
        /// kind; the other Descend methods keep their own loops.
        /// </summary>
        protected virtual void DescendOwnIdent(OwnIdentDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a VehicleModelDiff. PostProcessVehicleModel is the last hook for this element and
        /// runs after all of its children's PostProcess hooks.
        /// </summary>
        public void VisitVehicleModel(VehicleModelDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessVehicleModel(diff);
            }
            // With mMaxDepth very large, every counted VehicleModelDiff descends, and the walk is
            // bounded only by the nesting of the diff tree itself.
            if (mCurDepth <= mMaxDepth)
            {
                DescendVehicleModel(diff);
            }
            if (!skipped)
            {
                PostProcessVehicleModel(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Child walk for a VehicleModelDiff, skipping null values but recording their keys.
        /// </summary>
        protected virtual void DescendVehicleModel(VehicleModelDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a ReservedDiff through the same null, emptiness and filter guards, in that order.
        /// </summary>
        public void VisitReserved(ReservedDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessReserved(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendReserved(diff);
            }
            // The decision to run PostProcessReserved rests on the flag's value at entry, not on
            // anything the children did to mSkipFirstElement during descent.
            if (!skipped)
            {
                PostProcessReserved(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of a ReservedDiff; a null Properties means the element is treated as a leaf.
        /// </summary>
        protected virtual void DescendReserved(ReservedDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a StructureDiff. A skipped StructureDiff root still has its properties walked, so
        /// its children get their hooks even though it gets none.
        /// </summary>
        public void VisitStructure(StructureDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessStructure(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendStructure(diff);
            }
            if (!skipped)
            {
                PostProcessStructure(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of a StructureDiff are visited one after another. mCurrentType is set just
        /// before each one, so a value seen during a child's handling refers to that child's key
        /// until a deeper call overwrites it.
        /// </summary>
        protected virtual void DescendStructure(StructureDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a CompuInverseValueDiff; a diff that has only a right side counts as non-empty
        /// and is processed normally.
        /// </summary>
        public void VisitCompuInverseValue(CompuInverseValueDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessCompuInverseValue(diff);
            }
            // Example with mMaxDepth 3: a CompuInverseValueDiff raised to depth 4 runs
            // PreProcessCompuInverseValue and PostProcessCompuInverseValue, but its properties are
            // never read.
            if (mCurDepth <= mMaxDepth)
            {
                DescendCompuInverseValue(diff);
            }
            if (!skipped)
            {
                PostProcessCompuInverseValue(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Child walk for a CompuInverseValueDiff.
        /// </summary>
        protected virtual void DescendCompuInverseValue(CompuInverseValueDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a DiagDataDictionarySpecDiff. The depth counter is this element's only influence
        /// on whether its children appear.
        /// </summary>
        public void VisitDiagDataDictionarySpec(DiagDataDictionarySpecDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // Incrementing here, and only here, keeps mCurDepth equal to the number of counted
                // elements on the current path, excluding a skipped root.
                mCurDepth++;
                PreProcessDiagDataDictionarySpec(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendDiagDataDictionarySpec(diff);
            }
            if (!skipped)
            {
                PostProcessDiagDataDictionarySpec(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of a DiagDataDictionarySpecDiff. The whole subtree below each child is finished
        /// before the next key is written to mCurrentType.
        /// </summary>
        protected virtual void DescendDiagDataDictionarySpec(DiagDataDictionarySpecDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits an EnvDataDescLinkDiff. Its hooks are not called for null, empty or filtered
        /// diffs, nor, in the case of a skipped root, for the first element.
        /// </summary>
        public void VisitEnvDataDescLink(EnvDataDescLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessEnvDataDescLink(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendEnvDataDescLink(diff);
            }
            if (!skipped)
            {
                PostProcessEnvDataDescLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of an EnvDataDescLinkDiff, in enumeration order.
        /// </summary>
        protected virtual void DescendEnvDataDescLink(EnvDataDescLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a CaseDiff. If IsFiltered rejects it, the skip flag, depth and hooks are all left
        /// as they were.
        /// </summary>
        public void VisitCase(CaseDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessCase(diff);
            }
            // A CaseDiff reached at depth mMaxDepth + 1 is a leaf for this walk regardless of its
            // properties.
            if (mCurDepth <= mMaxDepth)
            {
                DescendCase(diff);
            }
            if (!skipped)
            {
                PostProcessCase(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of a CaseDiff; a null entry contributes only its key to mCurrentType.
        /// </summary>
        protected virtual void DescendCase(CaseDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits an OutputParamDiff. Because the increment precedes the depth test, a counted
        /// element is always compared at one level below its parent.
        /// </summary>
        public void VisitOutputParam(OutputParamDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessOutputParam(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendOutputParam(diff);
            }
            if (!skipped)
            {
                PostProcessOutputParam(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Child walk for an OutputParamDiff. It depends on Properties staying unchanged while the
        /// foreach runs, since changing an enumerated collection mid-loop typically throws.
        /// </summary>
        protected virtual void DescendOutputParam(OutputParamDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits an EcuConfigDiff. Its pre and post hooks both see the same mCurDepth value on a
        /// normal return path.
        /// </summary>
        public void VisitEcuConfig(EcuConfigDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessEcuConfig(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendEcuConfig(diff);
            }
            if (!skipped)
            {
                PostProcessEcuConfig(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of an EcuConfigDiff.
        /// </summary>
        protected virtual void DescendEcuConfig(EcuConfigDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a PosOffsetDiff. The return before the skip flag is read means empty and filtered
        /// diffs never consume the one-shot skip.
        /// </summary>
        public void VisitPosOffset(PosOffsetDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessPosOffset(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendPosOffset(diff);
            }
            if (!skipped)
            {
                PostProcessPosOffset(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of a PosOffsetDiff, each passed to Accept with this visitor.
        /// </summary>
        protected virtual void DescendPosOffset(PosOffsetDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a ProtStackLinkDiff; an uncaught exception from a child's handling propagates out
        /// before PostProcessProtStackLink runs.
        /// </summary>
        public void VisitProtStackLink(ProtStackLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessProtStackLink(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendProtStackLink(diff);
            }
            if (!skipped)
            {
                PostProcessProtStackLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Child walk for a ProtStackLinkDiff.
        /// </summary>
        protected virtual void DescendProtStackLink(ProtStackLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a FwSignatureDiff. The hooks are named per kind, so a subclass can react to this
        /// kind without type tests.
        /// </summary>
        public void VisitFwSignature(FwSignatureDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessFwSignature(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendFwSignature(diff);
            }
            if (!skipped)
            {
                PostProcessFwSignature(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of a FwSignatureDiff; keys with null values are passed over after updating
        /// mCurrentType.
        /// </summary>
        protected virtual void DescendFwSignature(FwSignatureDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a ConfigDataDictionarySpecDiff; with the skip flag set it is traversed but not
        /// hooked or counted.
        /// </summary>
        public void VisitConfigDataDictionarySpec(ConfigDataDictionarySpecDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessConfigDataDictionarySpec(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendConfigDataDictionarySpec(diff);
            }
            if (!skipped)
            {
                PostProcessConfigDataDictionarySpec(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of a ConfigDataDictionarySpecDiff.
        /// </summary>
        protected virtual void DescendConfigDataDictionarySpec(ConfigDataDictionarySpecDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a ModelYearDiff under the same depth rule: it descends only while its level does
        /// not exceed mMaxDepth.
        /// </summary>
        public void VisitModelYear(ModelYearDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessModelYear(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendModelYear(diff);
            }
            if (!skipped)
            {
                PostProcessModelYear(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of a ModelYearDiff, each handed the same visitor and shared state.
        /// </summary>
        protected virtual void DescendModelYear(ModelYearDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a PhysicalDimensionDiff. As with the other kinds, if its Left or Right is
        /// non-null it is not treated as empty.
        /// </summary>
        public void VisitPhysicalDimension(PhysicalDimensionDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessPhysicalDimension(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendPhysicalDimension(diff);
            }
            if (!skipped)
            {
                PostProcessPhysicalDimension(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of a PhysicalDimensionDiff.
        /// </summary>
        protected virtual void DescendPhysicalDimension(PhysicalDimensionDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a DiagLayerLinkDiff; depth returns to its entry value after
        /// PostProcessDiagLayerLink.
        /// </summary>
        public void VisitDiagLayerLink(DiagLayerLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessDiagLayerLink(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendDiagLayerLink(diff);
            }
            if (!skipped)
            {
                PostProcessDiagLayerLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Child walk for a DiagLayerLinkDiff.
        /// </summary>
        protected virtual void DescendDiagLayerLink(DiagLayerLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits a PosResponseLinkDiff; filtering it prunes its subtree as well as its own hooks.
        /// </summary>
        public void VisitPosResponseLink(PosResponseLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessPosResponseLink(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendPosResponseLink(diff);
            }
            if (!skipped)
            {
                PostProcessPosResponseLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of a PosResponseLinkDiff.
        /// </summary>
        protected virtual void DescendPosResponseLink(PosResponseLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }

        /// <summary>
        /// Visits an ExternalDocDiff through the same guard, count, hook and descent order used
        /// throughout.
        /// </summary>
        public void VisitExternalDoc(ExternalDocDiff diff)
        {
            if (diff == null)
            {
                return;
            }
            if (diff.Left == null && diff.Right == null)
            {
                return;
            }
            if (IsFiltered(diff))
            {
                return;
            }
            bool skipped = mSkipFirstElement;
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessExternalDoc(diff);
            }
            if (mCurDepth <= mMaxDepth)
            {
                DescendExternalDoc(diff);
            }
            // An ExternalDocDiff that consumed the skip flag ends here with no
            // PostProcessExternalDoc and no decrement.
            if (!skipped)
            {
                PostProcessExternalDoc(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of an ExternalDocDiff. mCurrentType keeps its final key after the loop, as in
        /// the other Descend methods.
        /// </summary>
        protected virtual void DescendExternalDoc(ExternalDocDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }
            foreach (KeyValuePair<string, IDiffElement> item in diff.Properties)
            {
                mCurrentType = item.Key;
                if (item.Value != null)
                {
                    item.Value.Accept(this);
                }
            }
        }
    }
}
