/*
 * Walks a tree of diff objects depth-first on behalf of a visitor, with one Visit and one Descend
 * method per diff type, all following the same pattern. Each Visit method drops null,
 * two-sided-null and filtered diffs, raises mCurDepth and calls a PreProcess hook, descends into
 * the children while mCurDepth does not exceed mMaxDepth, then calls a PostProcess hook and lowers
 * mCurDepth again. The shared flag mSkipFirstElement lets the first element reached be walked
 * without its own hooks or depth step, and that first pass clears the flag. Each Descend method
 * records the child's key in mCurrentType and hands the visitor to every non-null child through
 * Accept.
 */
using System.Linq;
namespace Vector.DiffModel220 {
    /// <summary>
    /// Use pre-order tree traversal to visit diff elements when call VisitElement from its root
    /// </summary>
    public abstract partial class OdxDiffModelVisitor {
        /// <summary>
        /// Begins the traversal of the given OdxElementDiff
        /// </summary>
        public void VisitOdxElement(OdxElementDiff diff) {
            // A null diff, or one whose Left and Right are both null, has nothing on either side
            // to compare, so the call returns before any state is touched.
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            // IsFiltered is checked before the skip flag is read, so a filtered or empty root
            // leaves mSkipFirstElement set, and the next element visited consumes it instead.
            if (IsFiltered(diff)) return;
            // The flag is copied to a local because it is cleared below, before any recursion. The
            // local remembers that this call was the skipped one. Without it, PostProcess would
            // run for the skipped element and mCurDepth would drop by a level that was never
            // added.
            var paramsSkipFirstElement = mSkipFirstElement;
            // Only the first element reached while the flag is set is skipped. It gets no
            // PreProcess or PostProcess and does not count as a level, but its children are still
            // walked.
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                // Depth is raised before PreProcess, so the hook sees this element's own level.
                // For example, with mCurDepth at 0 on entry, a non-skipped element runs PreProcess
                // at 1.
                mCurDepth++;
                PreProcessOdxElement(diff);
            }
            // The limit is tested after the increment, so an element one level past mMaxDepth
            // still gets both hooks but none of its children. Traced case: mCurDepth 0, mMaxDepth
            // 1 and a skipped root. The root descends at 0, a child descends at 1, and a
            // grandchild reaches 2, where it gets Pre and Post but is not descended, and depth
            // returns to 1.
            if (mCurDepth <= mMaxDepth)
                DescendOdxElement(diff);
            // PostProcess runs after all children, giving a post-order hook, and mCurDepth is
            // lowered after it so the hook sees the same level as PreProcess did. There is no
            // try/finally, so an exception from a hook or a child leaves mCurDepth raised.
            if (!paramsSkipFirstElement) {
                PostProcessOdxElement(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Virtual, so a subclass can replace the descent for this type, for example to walk only
        /// some properties. The Visit method still does the depth and hook bookkeeping around
        /// whatever the override does.
        /// </summary>
        protected virtual void DescendOdxElement(OdxElementDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            // Each entry pairs a key with a child diff. mCurrentType is assigned before the null
            // check, so a null child still updates it even though nothing is visited for it.
            foreach (var member in diff.Properties) {
                // mCurrentType is a single shared field, not a stack. If the child's Accept leads
                // back into a Visit method that descends, nested Descend calls overwrite it. By
                // the time this loop moves on, or the parent's PostProcess runs, it holds the most
                // recent key from deeper down rather than this element's key.
                mCurrentType = member.Key;
                // Accept receives this visitor, and any deeper visiting of the child goes through
                // that call.
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// VehicleInformationDiff is handled by the same steps as VisitOdxElement, using
        /// PreProcessVehicleInformation and PostProcessVehicleInformation as its hooks.
        /// </summary>
        public void VisitVehicleInformation(VehicleInformationDiff diff) {
            if (diff == null) return;
            // A diff with only one side set still passes this check; only the case where both
            // sides are null is dropped.
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessVehicleInformation(diff);
            }
            // With mCurDepth at 0 on entry, mMaxDepth at 0 and no skip, the element reaches depth
            // 1. It is pre- and post-processed, but DescendVehicleInformation is not called.
            if (mCurDepth <= mMaxDepth)
                DescendVehicleInformation(diff);
            if (!paramsSkipFirstElement) {
                PostProcessVehicleInformation(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children are visited in the order the Properties collection enumerates them. Overriding
        /// this method is how a subclass changes which members of a VehicleInformationDiff are
        /// walked.
        /// </summary>
        protected virtual void DescendVehicleInformation(VehicleInformationDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// PreProcessMatchingParameter and PostProcessMatchingParameter are tied to the same local
        /// copy of the skip flag, so for one call both run or neither does, unless a hook or child
        /// throws in between.
        /// </summary>
        public void VisitMatchingParameter(MatchingParameterDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessMatchingParameter(diff);
            }
            // For a non-skipped element, mCurDepth here already includes this element. A skipped
            // element tests the depth it inherited from its caller instead.
            if (mCurDepth <= mMaxDepth)
                DescendMatchingParameter(diff);
            if (!paramsSkipFirstElement) {
                PostProcessMatchingParameter(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// A null Properties collection and an empty one both end with no children visited. Only
        /// null needs the early return, because a foreach over null would throw.
        /// </summary>
        protected virtual void DescendMatchingParameter(MatchingParameterDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// Every increment in a non-skipped call is matched by a decrement at its end, so after a
        /// normal return mCurDepth is back at its entry value, however deep the subtree went.
        /// </summary>
        public void VisitFunctionNodeLink(FunctionNodeLinkDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessFunctionNodeLink(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendFunctionNodeLink(diff);
            if (!paramsSkipFirstElement) {
                PostProcessFunctionNodeLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// When a child's Accept leads into one of these Visit methods, the child's PreProcess runs
        /// before any deeper Descend. mCurrentType therefore still holds this entry's key at that
        /// point, so the hook can read which property of the FunctionNodeLinkDiff the child sits
        /// under.
        /// </summary>
        protected virtual void DescendFunctionNodeLink(FunctionNodeLinkDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// The skip flag is shared by every diff type. Whichever Visit method first gets past the
        /// three early returns while mSkipFirstElement is true consumes it, so this element is
        /// skipped only if it is that first one.
        /// </summary>
        public void VisitNotInheritedDiagComm(NotInheritedDiagCommDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessNotInheritedDiagComm(diff);
            }
            // Descent depends on the shared counter, so subtrees are cut at the same absolute
            // level from where the walk began, not at a level relative to this element.
            if (mCurDepth <= mMaxDepth)
                DescendNotInheritedDiagComm(diff);
            if (!paramsSkipFirstElement) {
                PostProcessNotInheritedDiagComm(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// The diff passed here has already been checked as non-null by VisitNotInheritedDiagComm;
        /// only its Properties collection is tested.
        /// </summary>
        protected virtual void DescendNotInheritedDiagComm(NotInheritedDiagCommDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// A filtered ComponentConnectorDiff is dropped along with its whole subtree: no hooks run
        /// for it or its children, and mCurDepth is untouched.
        /// </summary>
        public void VisitComponentConnector(ComponentConnectorDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessComponentConnector(diff);
            }
            // Exceeding the limit only stops descent below this element; its siblings in the
            // parent's loop are still visited and each still gets its hooks.
            if (mCurDepth <= mMaxDepth)
                DescendComponentConnector(diff);
            if (!paramsSkipFirstElement) {
                PostProcessComponentConnector(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Overriding this without calling the base method visits no children of a
        /// ComponentConnectorDiff, while VisitComponentConnector still runs both hooks and keeps
        /// the depth balanced.
        /// </summary>
        protected virtual void DescendComponentConnector(ComponentConnectorDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// Hooks run in nesting order. For a parent with two children within the depth limit, the
        /// calls go parent Pre, first child Pre, first child Post, second child Pre, second child
        /// Post, then parent Post.
        /// </summary>
        public void VisitLibraryLink(LibraryLinkDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessLibraryLink(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendLibraryLink(diff);
            if (!paramsSkipFirstElement) {
                PostProcessLibraryLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Nothing tracks which diffs were already visited. If the same child object appears under
        /// two keys, it is visited twice, once per entry.
        /// </summary>
        protected virtual void DescendLibraryLink(LibraryLinkDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// Once mSkipFirstElement has been cleared here, it stays false for the rest of the walk,
        /// so every later element of any type gets its hooks and a depth step.
        /// </summary>
        public void VisitProtocolRef(ProtocolRefDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessProtocolRef(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendProtocolRef(diff);
            if (!paramsSkipFirstElement) {
                PostProcessProtocolRef(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// mCurrentType is not reset after the loop. It keeps the last key assigned during this
        /// descent, including keys set at deeper levels.
        /// </summary>
        protected virtual void DescendProtocolRef(ProtocolRefDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// The hooks receive the diff itself, so PreProcessDatablock and PostProcessDatablock can
        /// inspect both Left and Right, one of which may be null.
        /// </summary>
        public void VisitDatablock(DatablockDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessDatablock(diff);
            }
            // If mMaxDepth is below the depth on entry, even a skipped root is not descended, and
            // the walk visits nothing beneath it.
            if (mCurDepth <= mMaxDepth)
                DescendDatablock(diff);
            if (!paramsSkipFirstElement) {
                PostProcessDatablock(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// An exception thrown from a child's Accept leaves this loop unfinished and skips the
        /// remaining entries of the DatablockDiff.
        /// </summary>
        protected virtual void DescendDatablock(DatablockDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// Calling this directly with mSkipFirstElement false makes the EcuGroupDiff itself the
        /// first processed element, with its hooks run at one more than the current mCurDepth.
        /// </summary>
        public void VisitEcuGroup(EcuGroupDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessEcuGroup(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendEcuGroup(diff);
            if (!paramsSkipFirstElement) {
                PostProcessEcuGroup(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// A null child value does not change mCurDepth, because no Visit method is entered for it;
        /// only mCurrentType moves on to its key.
        /// </summary>
        protected virtual void DescendEcuGroup(EcuGroupDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// Only elements that pass the early returns and are not skipped count as levels, so a
        /// filtered or empty diff never consumes depth that its siblings could see.
        /// </summary>
        public void VisitBaseVariantRef(BaseVariantRefDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessBaseVariantRef(diff);
            }
            // The comparison is inclusive: an element exactly at mMaxDepth is still descended, so
            // its children, at mMaxDepth plus one, are the deepest ones visited.
            if (mCurDepth <= mMaxDepth)
                DescendBaseVariantRef(diff);
            if (!paramsSkipFirstElement) {
                PostProcessBaseVariantRef(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// A cycle in the diff tree is bounded only by the mMaxDepth check, since each non-skipped
        /// level raises mCurDepth. No visited set exists here.
        /// </summary>
        protected virtual void DescendBaseVariantRef(BaseVariantRefDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// State lives in instance fields, so one visitor instance can walk one tree at a time. Two
        /// walks interleaved on the same instance would share mCurDepth, mCurrentType and the skip
        /// flag.
        /// </summary>
        public void VisitLeadingLengthInfoType(LeadingLengthInfoTypeDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessLeadingLengthInfoType(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendLeadingLengthInfoType(diff);
            if (!paramsSkipFirstElement) {
                PostProcessLeadingLengthInfoType(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Because entries are handled in enumeration order, the final value of mCurrentType after
        /// this loop depends on that order and on how deep the last child went.
        /// </summary>
        protected virtual void DescendLeadingLengthInfoType(LeadingLengthInfoTypeDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// PreProcessCompanyDocInfo sees the depth after this element's increment.
        /// PostProcessCompanyDocInfo sees the same depth, because the decrement comes after it.
        /// </summary>
        public void VisitCompanyDocInfo(CompanyDocInfoDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessCompanyDocInfo(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendCompanyDocInfo(diff);
            if (!paramsSkipFirstElement) {
                PostProcessCompanyDocInfo(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Each child is given the visitor through Accept rather than a direct Visit call, so the
        /// child's own type decides which Visit method handles it.
        /// </summary>
        protected virtual void DescendCompanyDocInfo(CompanyDocInfoDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// VisitGroupMember is not virtual, like every Visit method here. Subclasses change
        /// behaviour through the PreProcessGroupMember and PostProcessGroupMember hooks or by
        /// overriding DescendGroupMember.
        /// </summary>
        public void VisitGroupMember(GroupMemberDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessGroupMember(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendGroupMember(diff);
            if (!paramsSkipFirstElement) {
                PostProcessGroupMember(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Entries are visited even when mCurrentType was already set to the same key by an earlier
        /// entry; duplicate keys simply assign the same value again.
        /// </summary>
        protected virtual void DescendGroupMember(GroupMemberDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// If a hook throws after the skip flag was cleared, the flag stays cleared. A second walk
        /// with the same instance will not skip its root unless the flag is set again.
        /// </summary>
        public void VisitChecksum(ChecksumDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessChecksum(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendChecksum(diff);
            if (!paramsSkipFirstElement) {
                PostProcessChecksum(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// The null-value check sits inside the loop, so a ChecksumDiff whose members are all null
        /// sets mCurrentType once per key and visits nothing.
        /// </summary>
        protected virtual void DescendChecksum(ChecksumDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// For a skipped AllValueDiff, the local copy is true, so the closing block is bypassed and
        /// mCurDepth stays exactly where it was on entry.
        /// </summary>
        public void VisitAllValue(AllValueDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessAllValue(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendAllValue(diff);
            if (!paramsSkipFirstElement) {
                PostProcessAllValue(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// An override that walks extra children must set mCurrentType itself if the hooks rely on
        /// it, because only this loop assigns it before each Accept.
        /// </summary>
        protected virtual void DescendAllValue(AllValueDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// An element with both Left and Right null is dropped even if it has non-null children in
        /// Properties; those children are never reached.
        /// </summary>
        public void VisitSnrefToTable(SnrefToTableDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessSnrefToTable(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendSnrefToTable(diff);
            if (!paramsSkipFirstElement) {
                PostProcessSnrefToTable(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// The children of a SnrefToTableDiff are reached only when DescendSnrefToTable is called,
        /// which happens only if the depth check in VisitSnrefToTable passes.
        /// </summary>
        protected virtual void DescendSnrefToTable(SnrefToTableDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// As with the other Visit methods, the hooks run only for diffs that survive the null,
        /// empty and IsFiltered checks, so the hooks never receive a null DtcDopDiff.
        /// </summary>
        public void VisitDtcDop(DtcDopDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessDtcDop(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendDtcDop(diff);
            if (!paramsSkipFirstElement) {
                PostProcessDtcDop(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children are visited one after another, each finishing its whole subtree and both hooks
        /// before the next entry's key is assigned to mCurrentType.
        /// </summary>
        protected virtual void DescendDtcDop(DtcDopDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// Traced case: mCurDepth 2 and mMaxDepth 2 on entry with no skip. The VariableGroupDiff
        /// reaches 3, runs both hooks, is not descended, and leaves mCurDepth at 2.
        /// </summary>
        public void VisitVariableGroup(VariableGroupDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessVariableGroup(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendVariableGroup(diff);
            if (!paramsSkipFirstElement) {
                PostProcessVariableGroup(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Removing the null check on Properties would make every diff without a property
        /// collection throw on the foreach here.
        /// </summary>
        protected virtual void DescendVariableGroup(VariableGroupDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// The skip applies to the element, not to its type. Later EcuMemDiff instances in the same
        /// walk are processed normally after the flag is cleared.
        /// </summary>
        public void VisitEcuMem(EcuMemDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessEcuMem(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendEcuMem(diff);
            if (!paramsSkipFirstElement) {
                PostProcessEcuMem(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Since mCurrentType is set before each Accept, a hook run for the child can tell which
        /// key of the EcuMemDiff it came from, until a deeper level assigns a new key.
        /// </summary>
        protected virtual void DescendEcuMem(EcuMemDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// All three early returns happen before mCurDepth changes, so dropping a
        /// PosResponseSuppressableDiff has no effect on the depth seen by its siblings.
        /// </summary>
        public void VisitPosResponseSuppressable(PosResponseSuppressableDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessPosResponseSuppressable(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendPosResponseSuppressable(diff);
            if (!paramsSkipFirstElement) {
                PostProcessPosResponseSuppressable(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Order matters: the key is assigned first and Accept second. Reversing them would leave
        /// the child's hooks reading the previous entry's key.
        /// </summary>
        protected virtual void DescendPosResponseSuppressable(PosResponseSuppressableDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// Pre-order means PreProcessEcuSharedDataLink runs before the hooks of any element beneath
        /// it. Post-order cleanup belongs in PostProcessEcuSharedDataLink, which runs after all of
        /// them.
        /// </summary>
        public void VisitEcuSharedDataLink(EcuSharedDataLinkDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessEcuSharedDataLink(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendEcuSharedDataLink(diff);
            if (!paramsSkipFirstElement) {
                PostProcessEcuSharedDataLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// A subclass may call this base method from its override to keep the default walk and add
        /// work before or after it.
        /// </summary>
        protected virtual void DescendEcuSharedDataLink(EcuSharedDataLinkDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// With the skip flag set and mCurDepth at 0, a CodedConstDiff root descends at 0, and its
        /// direct children are processed at depth 1.
        /// </summary>
        public void VisitCodedConst(CodedConstDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessCodedConst(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendCodedConst(diff);
            if (!paramsSkipFirstElement) {
                PostProcessCodedConst(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Nothing here limits how many entries are visited; the cost of a walk grows with the
        /// number of non-null children reachable within the depth limit.
        /// </summary>
        protected virtual void DescendCodedConst(CodedConstDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// If IsFiltered returns true for an ExpectedIdentDiff, neither hook runs for it, even when
        /// mSkipFirstElement is false.
        /// </summary>
        public void VisitExpectedIdent(ExpectedIdentDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessExpectedIdent(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendExpectedIdent(diff);
            if (!paramsSkipFirstElement) {
                PostProcessExpectedIdent(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// The same visitor instance is passed to every child, so the depth, key and skip state are
        /// shared across the whole subtree.
        /// </summary>
        protected virtual void DescendExpectedIdent(ExpectedIdentDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// A TableStructDiff at depth mMaxDepth plus one is reported through both hooks but treated
        /// as a leaf, even when it has children.
        /// </summary>
        public void VisitTableStruct(TableStructDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessTableStruct(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendTableStruct(diff);
            if (!paramsSkipFirstElement) {
                PostProcessTableStruct(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Keys come from the Properties entries as they are. No check is made that a key matches
        /// the runtime type of its value.
        /// </summary>
        protected virtual void DescendTableStruct(TableStructDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// The decrement is guarded by the same local that skipped the increment, which keeps
        /// mCurDepth from going negative because of the skipped root.
        /// </summary>
        public void VisitDynIdDefModeInfo(DynIdDefModeInfoDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessDynIdDefModeInfo(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendDynIdDefModeInfo(diff);
            if (!paramsSkipFirstElement) {
                PostProcessDynIdDefModeInfo(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// A child that is filtered still updates mCurrentType here, because the key is assigned
        /// before Accept, and the filter is checked only inside the child's Visit method.
        /// </summary>
        protected virtual void DescendDynIdDefModeInfo(DynIdDefModeInfoDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// Three different empty cases end here without effect: a null diff, a diff whose two sides
        /// are both null, and a filtered diff.
        /// </summary>
        public void VisitSubComponentPattern(SubComponentPatternDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessSubComponentPattern(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendSubComponentPattern(diff);
            if (!paramsSkipFirstElement) {
                PostProcessSubComponentPattern(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// The recursion depth of the call stack follows the diff tree's depth, so a very deep tree
        /// without a limiting mMaxDepth nests Visit and Descend calls that deep.
        /// </summary>
        protected virtual void DescendSubComponentPattern(SubComponentPatternDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// A skipped DiagCommDataConnectorDiff still runs DescendDiagCommDataConnector if its
        /// inherited depth is within mMaxDepth, so its children appear as if they were top-level
        /// elements.
        /// </summary>
        public void VisitDiagCommDataConnector(DiagCommDataConnectorDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessDiagCommDataConnector(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendDiagCommDataConnector(diff);
            if (!paramsSkipFirstElement) {
                PostProcessDiagCommDataConnector(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Entries whose value is null are passed over silently, so a missing member of a
        /// DiagCommDataConnectorDiff produces no hook call.
        /// </summary>
        protected virtual void DescendDiagCommDataConnector(DiagCommDataConnectorDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// PostProcessNegResponse runs even when descent was cut off by the depth limit, so
        /// post-order work still happens for elements whose children were not visited.
        /// </summary>
        public void VisitNegResponse(NegResponseDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessNegResponse(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendNegResponse(diff);
            if (!paramsSkipFirstElement) {
                PostProcessNegResponse(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// If an override visits children in a different order, the final mCurrentType and the
        /// order of hook calls change with it.
        /// </summary>
        protected virtual void DescendNegResponse(NegResponseDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// Both sides are compared with null separately, so a HierarchyElementLinkDiff with only
        /// Right set, or only Left set, is still walked.
        /// </summary>
        public void VisitHierarchyElementLink(HierarchyElementLinkDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessHierarchyElementLink(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendHierarchyElementLink(diff);
            if (!paramsSkipFirstElement) {
                PostProcessHierarchyElementLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// The loop variable is named member, and the entries are the diff's members; their keys
        /// are what the hooks find in mCurrentType.
        /// </summary>
        protected virtual void DescendHierarchyElementLink(HierarchyElementLinkDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// Raising mMaxDepth by one lets the walk reach one more level below each cut-off
        /// ExternalAccessMethodDiff. Lowering it by one stops one level earlier, while the hooks
        /// still run at the cut-off level.
        /// </summary>
        public void VisitExternalAccessMethod(ExternalAccessMethodDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessExternalAccessMethod(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendExternalAccessMethod(diff);
            if (!paramsSkipFirstElement) {
                PostProcessExternalAccessMethod(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children are visited through the same Accept path as in every other Descend method here,
        /// so an ExternalAccessMethodDiff nested under any type is handled alike.
        /// </summary>
        protected virtual void DescendExternalAccessMethod(ExternalAccessMethodDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }
        /// <summary>
        /// Like the other Visit methods, this one can serve as the walk's entry point. When the
        /// skip flag is set, a MatchingRequestParamDiff root contributes only its children to the
        /// hooks.
        /// </summary>
        public void VisitMatchingRequestParam(MatchingRequestParamDiff diff) {
            if (diff == null) return;
            if(diff.Left == null && diff.Right == null) return;
            if (IsFiltered(diff)) return;
            var paramsSkipFirstElement = mSkipFirstElement;
            if (mSkipFirstElement) {
                mSkipFirstElement = false;
            }
            else {
                mCurDepth++;
                PreProcessMatchingRequestParam(diff);
            }
            if (mCurDepth <= mMaxDepth)
                DescendMatchingRequestParam(diff);
            if (!paramsSkipFirstElement) {
                PostProcessMatchingRequestParam(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// This is the last Descend method in this part of the class and follows the same rules as
        /// the rest: null Properties ends the descent, and null values only update mCurrentType.
        /// </summary>
        protected virtual void DescendMatchingRequestParam(MatchingRequestParamDiff diff) {
            //recursive call the member diff 
            if (diff.Properties == null) return;
            foreach (var member in diff.Properties) {
                mCurrentType = member.Key;
                if (member.Value != null)
                    member.Value.Accept(this);
            }
        }

    }
}
