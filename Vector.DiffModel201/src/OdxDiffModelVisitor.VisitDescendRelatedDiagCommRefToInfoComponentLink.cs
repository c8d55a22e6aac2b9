/*
 * Walks a tree of diff nodes, each with a Left value, a Right value and a Properties collection of
 * keyed children, and calls overridable hooks before and after each node. Each Visit method drops
 * null nodes, nodes whose two sides are both null and nodes that IsFiltered rejects. For the rest
 * it runs PreProcess, then the matching Descend, then PostProcess. The Descend methods walk
 * Properties, store each key in mCurrentType and pass each non-null value to its Accept method
 * with this visitor. All methods share mCurDepth, mMaxDepth, mSkipFirstElement and mCurrentType,
 * so two walks running on one instance at once would mix their depth counts.
 */
namespace Vector.DiffModel201
{
    public abstract partial class OdxDiffModelVisitor
    {
        /// <summary>
        /// Visits a RelatedDiagCommRef node. Every Visit method in this class uses these same
        /// guards, the same depth bookkeeping and the same hook order, so a change to the pattern
        /// has to be repeated in each of them.
        /// </summary>
        public void VisitRelatedDiagCommRef(RelatedDiagCommRefDiff diff)
        {
            // A null node is ignored without touching any shared state, so mSkipFirstElement stays
            // set for the next node that gets past the guards.
            if (diff == null)
                return;

            // The casts make both tests reference comparisons, so any overloaded == on the side
            // types is bypassed. A node with a value on only one side still passes.
            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            // Filtering happens before the depth counter moves, so a filtered node and its whole
            // subtree are skipped and mCurDepth is left unchanged.
            if (IsFiltered(diff))
                return;

            // The flag is copied before it is cleared so the closing block knows whether this call
            // raised the depth. Without the copy, the first node would run PostProcess and
            // decrement mCurDepth with no matching increment.
            bool skipLevel = mSkipFirstElement;
            // Only the first node that reaches this point consumes the flag. That node gets no
            // PreProcess or PostProcess and stays at the depth it was entered at, but its children
            // are still walked.
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                // The depth is raised before PreProcess, so the hook sees this node's own depth.
                // For a walk entered at depth 0 with the flag clear, the root sees 1.
                mCurDepth++;
                PreProcessRelatedDiagCommRef(diff);
            }

            // The limit stops descent, not processing. Example with mMaxDepth 2, a start depth of
            // 0 and the flag clear: the root runs at 1 and its children run at 2, and both are
            // descended. Grandchildren at 3 still get PreProcess and PostProcess, but their own
            // Properties are never walked.
            if (mCurDepth <= mMaxDepth)
                DescendRelatedDiagCommRef(diff);
            
            // PostProcess runs after all children are done and before the depth drops, so it sees
            // the same depth that PreProcess saw. An exception from a hook or a child leaves
            // mCurDepth raised, since no finally block restores it.
            if (!skipLevel)
            {
                PostProcessRelatedDiagCommRef(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Reached from VisitRelatedDiagCommRef only after its null guard, so diff is not null
        /// there. A direct call with null would fail on the Properties access.
        /// </summary>
        protected virtual void DescendRelatedDiagCommRef(RelatedDiagCommRefDiff diff)
        {
            // A node with no Properties collection is treated as a leaf, and the walk leaves it
            // once its hooks have run.
            if (diff.Properties == null)
                return;

            // Children are visited in the order the collection enumerates them. Each Accept call
            // may run a whole subtree before the next pair is read, which makes the walk
            // depth-first.
            foreach (var kvpair in diff.Properties)
            {
                // The key is stored before the null test, so a null value still updates
                // mCurrentType. Nested descents overwrite the field, which is why it is set again
                // on every iteration.
                mCurrentType = kvpair.Key;
                // Null values are skipped without a hook call or a depth change.
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// Visits a MemDiff. With mCurDepth at 4 and mMaxDepth at 4 on entry, PreProcessMem runs at
        /// depth 5, 5 &lt;= 4 fails, and DescendMem is skipped, so the node's Properties are never
        /// read.
        /// </summary>
        public void VisitMem(MemDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessMem(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendMem(diff);
            
            if (!skipLevel)
            {
                PostProcessMem(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Being virtual, this can be overridden to reorder, skip or wrap children. An override
        /// that drops the mCurrentType assignment leaves the field holding whatever key was set
        /// last, possibly one from a deeper level.
        /// </summary>
        protected virtual void DescendMem(MemDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// When this is the first accepted node of a walk and mSkipFirstElement is set, neither
        /// AddrdefPhysSegment hook runs for it. Its children then get depth entry+1 rather than
        /// entry+2.
        /// </summary>
        public void VisitAddrdefPhysSegment(AddrdefPhysSegmentDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessAddrdefPhysSegment(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendAddrdefPhysSegment(diff);
            
            if (!skipLevel)
            {
                PostProcessAddrdefPhysSegment(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// An empty Properties collection acts like a null one: the loop body never runs and
        /// mCurrentType keeps its earlier value.
        /// </summary>
        protected virtual void DescendAddrdefPhysSegment(AddrdefPhysSegmentDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// Returns before any hook when both Left and Right are null. Such a SizedefFilterDiff gets
        /// no PreProcessSizedefFilter call and its children are not visited, even if it has
        /// Properties.
        /// </summary>
        public void VisitSizedefFilter(SizedefFilterDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessSizedefFilter(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendSizedefFilter(diff);
            
            if (!skipLevel)
            {
                PostProcessSizedefFilter(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// After the loop, mCurrentType holds the key of the last pair or a key set inside that
        /// pair's subtree. It is not a value tied to this SizedefFilterDiff.
        /// </summary>
        protected virtual void DescendSizedefFilter(SizedefFilterDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// mCurDepth goes up by one before PreProcessBaseVariantLink and down by one after
        /// PostProcessBaseVariantLink. On a normal return it is back at the value it had on entry.
        /// </summary>
        public void VisitBaseVariantLink(BaseVariantLinkDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessBaseVariantLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendBaseVariantLink(diff);
            
            if (!skipLevel)
            {
                PostProcessBaseVariantLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Each child's Accept runs to completion, including its whole subtree, before the next key
        /// is assigned.
        /// </summary>
        protected virtual void DescendBaseVariantLink(BaseVariantLinkDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// Example: with mMaxDepth 0, a start depth of 0 and the flag clear, this node runs at
        /// depth 1, both ByteStream hooks run, and DescendByteStream is never called. With the flag
        /// set instead, the node stays at 0 and its children are walked at depth 1.
        /// </summary>
        public void VisitByteStream(ByteStreamDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessByteStream(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendByteStream(diff);
            
            if (!skipLevel)
            {
                PostProcessByteStream(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Only values are passed to Accept. Keys reach hooks only through mCurrentType.
        /// </summary>
        protected virtual void DescendByteStream(ByteStreamDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// IsFiltered is checked before the skip flag. If the first RequestDiff is filtered, the
        /// flag stays set and the skip moves to whichever node is accepted next.
        /// </summary>
        public void VisitRequest(RequestDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessRequest(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendRequest(diff);
            
            if (!skipLevel)
            {
                PostProcessRequest(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// The depth limit is checked by the caller, not here. A direct call walks this node's
        /// children regardless of mMaxDepth, though each child still applies the limit to its own
        /// descent.
        /// </summary>
        protected virtual void DescendRequest(RequestDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// PreProcessProtocol runs before any child is seen and PostProcessProtocol runs after the
        /// last one. Hook calls across the tree therefore nest like matched brackets.
        /// </summary>
        public void VisitProtocol(ProtocolDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessProtocol(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendProtocol(diff);
            
            if (!skipLevel)
            {
                PostProcessProtocol(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// A pair with a null value only writes its key into mCurrentType. The next non-null pair
        /// overwrites that key before its own Accept.
        /// </summary>
        protected virtual void DescendProtocol(ProtocolDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// Example: entering at mCurDepth 3 with mMaxDepth 3, the depth becomes 4 and both
        /// GlobalNegResponse hooks run. Since 4 &lt;= 3 is false, no children are visited, and the
        /// depth returns to 3.
        /// </summary>
        public void VisitGlobalNegResponse(GlobalNegResponseDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessGlobalNegResponse(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendGlobalNegResponse(diff);
            
            if (!skipLevel)
            {
                PostProcessGlobalNegResponse(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// VisitGlobalNegResponse calls this only after its null, filter and depth checks, so none
        /// of them is repeated here.
        /// </summary>
        protected virtual void DescendGlobalNegResponse(GlobalNegResponseDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// A DatafileDiff with only Left or only Right set is visited like any other node. Only the
        /// case where both are null is dropped.
        /// </summary>
        public void VisitDatafile(DatafileDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessDatafile(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDatafile(diff);
            
            if (!skipLevel)
            {
                PostProcessDatafile(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children are reached through their own Accept methods. Whether a child is counted,
        /// filtered or depth-limited is decided in the Visit method it ends up in, not here.
        /// </summary>
        protected virtual void DescendDatafile(DatafileDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// PreProcessParamLengthInfoType always runs before DescendParamLengthInfoType, so a
        /// subclass hook can prepare state for the children. For a node at depth mMaxDepth + 1,
        /// that state is never read by any child.
        /// </summary>
        public void VisitParamLengthInfoType(ParamLengthInfoTypeDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessParamLengthInfoType(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendParamLengthInfoType(diff);
            
            if (!skipLevel)
            {
                PostProcessParamLengthInfoType(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// The key stored for each ParamLengthInfoType child is what the child's hooks see in
        /// mCurrentType when its own Visit method starts.
        /// </summary>
        protected virtual void DescendParamLengthInfoType(ParamLengthInfoTypeDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// When the skip flag was consumed here, the final block is skipped entirely.
        /// PostProcessSessionDesc then never runs for the root, mirroring the PreProcess call that
        /// was skipped.
        /// </summary>
        public void VisitSessionDesc(SessionDescDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessSessionDesc(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendSessionDesc(diff);
            
            if (!skipLevel)
            {
                PostProcessSessionDesc(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// A subclass override that skips calling Accept for some keys removes those subtrees from
        /// every hook, not just from the SessionDesc hooks.
        /// </summary>
        protected virtual void DescendSessionDesc(SessionDescDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// The three guards run in a fixed order: null node, both sides null, then IsFiltered.
        /// IsFiltered is therefore never called with a null diff or with a node whose two sides are
        /// both null.
        /// </summary>
        public void VisitRelatedDoc(RelatedDocDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessRelatedDoc(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendRelatedDoc(diff);
            
            if (!skipLevel)
            {
                PostProcessRelatedDoc(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Null Properties and null values are both tolerated here. A null entry in any other
        /// position would be passed on to Accept and is not checked.
        /// </summary>
        protected virtual void DescendRelatedDoc(RelatedDocDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// A DiagLayerContainerDiff at the top of a walk with the flag set is not counted as a
        /// level. Its children start at the entry depth plus one.
        /// </summary>
        public void VisitDiagLayerContainer(DiagLayerContainerDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessDiagLayerContainer(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDiagLayerContainer(diff);
            
            if (!skipLevel)
            {
                PostProcessDiagLayerContainer(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// If a child's subtree throws, the loop stops at that pair and the remaining keys of this
        /// container are never visited.
        /// </summary>
        protected virtual void DescendDiagLayerContainer(DiagLayerContainerDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// Example: starting at depth 1 with mMaxDepth 1 and the flag clear, an InputParamDiff runs
        /// at 2 and its Properties are not walked. With mMaxDepth 2, they would be walked and its
        /// children would run at 3.
        /// </summary>
        public void VisitInputParam(InputParamDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessInputParam(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendInputParam(diff);
            
            if (!skipLevel)
            {
                PostProcessInputParam(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Only non-null values move the walk deeper. A Properties collection that holds nothing
        /// but null values leaves this InputParam as a leaf, apart from the last key it writes into
        /// mCurrentType.
        /// </summary>
        protected virtual void DescendInputParam(InputParamDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// The depth test reads mCurDepth after the increment, so DopBaseLink children are walked
        /// only while this node's own depth is at most mMaxDepth.
        /// </summary>
        public void VisitDopBaseLink(DopBaseLinkDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessDopBaseLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDopBaseLink(diff);
            
            if (!skipLevel)
            {
                PostProcessDopBaseLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Reads diff.Properties directly. Whatever the property returns at the moment of the call
        /// is what gets walked.
        /// </summary>
        protected virtual void DescendDopBaseLink(DopBaseLinkDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// PostProcessDataObjectProp is called even when the depth limit blocked descent, so the
        /// hooks always come in pairs for any node that passed the guards without consuming the
        /// skip flag.
        /// </summary>
        public void VisitDataObjectProp(DataObjectPropDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessDataObjectProp(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDataObjectProp(diff);
            
            if (!skipLevel)
            {
                PostProcessDataObjectProp(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Each DataObjectProp child is given this same visitor instance, so the children share and
        /// update the same depth counter and mCurrentType.
        /// </summary>
        protected virtual void DescendDataObjectProp(DataObjectPropDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// A TableRowDiff rejected by IsFiltered causes no hook calls and no depth change, and its
        /// descendants are not reached through it.
        /// </summary>
        public void VisitTableRow(TableRowDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessTableRow(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendTableRow(diff);
            
            if (!skipLevel)
            {
                PostProcessTableRow(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// The loop variable holds the key and the value of one pair. Only its Key goes to
        /// mCurrentType, and only its Value is visited.
        /// </summary>
        protected virtual void DescendTableRow(TableRowDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// Example: a DiagServiceDiff entered at depth 2 with mMaxDepth 5 and the flag clear runs
        /// at 3. Its children run at 4, its grandchildren at 5, and great-grandchildren at 6 get
        /// hooks but no descent.
        /// </summary>
        public void VisitDiagService(DiagServiceDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessDiagService(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDiagService(diff);
            
            if (!skipLevel)
            {
                PostProcessDiagService(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Same per-key walk as the other Descend methods. Changing it for DiagService alone
        /// changes the traversal only below DiagServiceDiff nodes.
        /// </summary>
        protected virtual void DescendDiagService(DiagServiceDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// The skip flag is cleared here rather than at the start of the walk. Whether this
        /// SwVariableDiff is skipped depends only on whether any earlier node has already passed
        /// all three guards.
        /// </summary>
        public void VisitSwVariable(SwVariableDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessSwVariable(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendSwVariable(diff);
            
            if (!skipLevel)
            {
                PostProcessSwVariable(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// mCurrentType is written once per pair in the order the pairs are enumerated. Its value
        /// when the loop ends depends on that order.
        /// </summary>
        protected virtual void DescendSwVariable(SwVariableDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// When the flag is consumed by this node, mCurDepth is still compared with mMaxDepth. A
        /// limit below the entry depth therefore stops even the skipped root from descending.
        /// </summary>
        public void VisitEcuSharedDataRef(EcuSharedDataRefDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessEcuSharedDataRef(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendEcuSharedDataRef(diff);
            
            if (!skipLevel)
            {
                PostProcessEcuSharedDataRef(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Children of an EcuSharedDataRefDiff are walked only from here, and only when
        /// VisitEcuSharedDataRef found its depth within the limit.
        /// </summary>
        protected virtual void DescendEcuSharedDataRef(EcuSharedDataRefDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// Both TableLink hooks receive the whole diff node. They can read Left, Right and
        /// Properties before and after the children are visited.
        /// </summary>
        public void VisitTableLink(TableLinkDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessTableLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendTableLink(diff);
            
            if (!skipLevel)
            {
                PostProcessTableLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// No state is saved or restored around the loop. mCurrentType after this call reflects the
        /// last child walked, not the key under which this TableLink was reached.
        /// </summary>
        protected virtual void DescendTableLink(TableLinkDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// Example: the first accepted node of a walk, entered at 0 with the flag set, uses up the
        /// flag. A second top-level call on the same instance is then counted normally and runs at
        /// depth 1.
        /// </summary>
        public void VisitDiagVariable(DiagVariableDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessDiagVariable(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDiagVariable(diff);
            
            if (!skipLevel)
            {
                PostProcessDiagVariable(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Passing this to Accept keeps the walk on one visitor, so subclass state set in
        /// DiagVariable hooks is visible to the children's hooks.
        /// </summary>
        protected virtual void DescendDiagVariable(DiagVariableDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// Nodes that are null, empty on both sides or filtered return before the depth check, so
        /// mMaxDepth has no bearing on them.
        /// </summary>
        public void VisitValidityFor(ValidityForDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessValidityFor(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendValidityFor(diff);
            
            if (!skipLevel)
            {
                PostProcessValidityFor(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// With no Properties, ValidityFor nodes are leaves: after PreProcessValidityFor, the next
        /// call is PostProcessValidityFor.
        /// </summary>
        protected virtual void DescendValidityFor(ValidityForDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// mCurDepth returns to its entry value only on the normal path. Callers that catch an
        /// exception from this walk and reuse the instance start from the raised depth.
        /// </summary>
        public void VisitEcuSharedData(EcuSharedDataDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessEcuSharedData(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendEcuSharedData(diff);
            
            if (!skipLevel)
            {
                PostProcessEcuSharedData(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Visiting order follows the enumeration of Properties, so hooks run in the same order for
        /// the same collection.
        /// </summary>
        protected virtual void DescendEcuSharedData(EcuSharedDataDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// An EndOfPduFieldDiff found at depth mMaxDepth runs its hooks at mMaxDepth and still
        /// walks its children, which run at mMaxDepth + 1 and get hooks but no descent of their
        /// own.
        /// </summary>
        public void VisitEndOfPduField(EndOfPduFieldDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessEndOfPduField(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendEndOfPduField(diff);
            
            if (!skipLevel)
            {
                PostProcessEndOfPduField(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Values are visited through Accept rather than through a typed Visit call, so each child
        /// reaches the Visit method chosen by its own Accept.
        /// </summary>
        protected virtual void DescendEndOfPduField(EndOfPduFieldDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// The guards here match the other Visit methods. A TextDiff with both sides null is
        /// dropped even if its Properties hold non-null children.
        /// </summary>
        public void VisitText(TextDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessText(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendText(diff);
            
            if (!skipLevel)
            {
                PostProcessText(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Writes mCurrentType even for Text children whose value is null, so hooks after this call
        /// may see a key that belongs to no visited node.
        /// </summary>
        protected virtual void DescendText(TextDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// The skip flag applies to one node only. Nested DiagCommLink nodes below a skipped root
        /// are processed normally, at increasing depths.
        /// </summary>
        public void VisitDiagCommLink(DiagCommLinkDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessDiagCommLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDiagCommLink(diff);
            
            if (!skipLevel)
            {
                PostProcessDiagCommLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Because mCurrentType is set right before each Accept, the child's Pre hook can read the
        /// key it was reached through. Its Post hook may see a deeper key instead.
        /// </summary>
        protected virtual void DescendDiagCommLink(DiagCommLinkDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// Example: with mMaxDepth -1 and a start depth of 0 with the flag clear, a DescriptionDiff
        /// runs at 1 and gets only its two hooks. No node below the entry point is ever descended.
        /// </summary>
        public void VisitDescription(DescriptionDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessDescription(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDescription(diff);
            
            if (!skipLevel)
            {
                PostProcessDescription(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// A Description child that is itself filtered still updates mCurrentType, because the key
        /// is stored here before the child's own guards run.
        /// </summary>
        protected virtual void DescendDescription(DescriptionDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// PreProcessDiagVariableLink and PostProcessDiagVariableLink run at the same mCurDepth,
        /// which is one more than the value on entry.
        /// </summary>
        public void VisitDiagVariableLink(DiagVariableLinkDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessDiagVariableLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDiagVariableLink(diff);
            
            if (!skipLevel)
            {
                PostProcessDiagVariableLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// The walk through Properties is the only way children of a DiagVariableLinkDiff are
        /// visited. Left and Right are never passed to Accept.
        /// </summary>
        protected virtual void DescendDiagVariableLink(DiagVariableLinkDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// SecurityMethod nodes follow the same order as the rest: guard, count, PreProcess,
        /// bounded descent, PostProcess, uncount.
        /// </summary>
        public void VisitSecurityMethod(SecurityMethodDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessSecurityMethod(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendSecurityMethod(diff);
            
            if (!skipLevel)
            {
                PostProcessSecurityMethod(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// The loop ends after the last pair or at the first exception from a child. No pair is
        /// visited twice in one call.
        /// </summary>
        protected virtual void DescendSecurityMethod(SecurityMethodDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }

        /// <summary>
        /// Example: an InfoComponentLinkDiff at depth 1 under a skipped root, with mMaxDepth 1,
        /// gets both hooks and has its children walked. Those children run at 2 and are not
        /// descended.
        /// </summary>
        public void VisitInfoComponentLink(InfoComponentLinkDiff diff)
        {
            if (diff == null)
                return;

            if ((object)diff.Left == null && (object)diff.Right == null)
                return;
                
            if (IsFiltered(diff))
                return;

            bool skipLevel = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth++;
                PreProcessInfoComponentLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendInfoComponentLink(diff);
            
            if (!skipLevel)
            {
                PostProcessInfoComponentLink(diff);
                mCurDepth--;
            }
        }

        /// <summary>
        /// Last Descend in this class. Like the others, it gives each non-null InfoComponentLink
        /// child to Accept after setting mCurrentType to that child's key.
        /// </summary>
        protected virtual void DescendInfoComponentLink(InfoComponentLinkDiff diff)
        {
            if (diff.Properties == null)
                return;

            foreach (var kvpair in diff.Properties)
            {
                mCurrentType = kvpair.Key;
                if (kvpair.Value != null)
                    kvpair.Value.Accept(this);
            }
        }
    }
}
