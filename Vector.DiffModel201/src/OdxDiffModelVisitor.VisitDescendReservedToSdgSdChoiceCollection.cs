/*
 * Walks a tree of diff nodes, each holding a Left and a Right value. Each public Visit method
 * gates a node, then brackets a protected virtual Descend call between that type's PreProcess and
 * PostProcess hooks; Descend hands this visitor to each non-null child through Accept, so the walk
 * recurses depth first. Shared fields carry state through the walk: mSkipFirstElement exempts the
 * first node passing the gates from hooks, mCurDepth counts the hooked nodes now open and is
 * checked against mMaxDepth to stop descending, and mCurrentType holds the property key the next
 * child is reached under.
 */
namespace Vector.DiffModel201
{
    using System;
    using System.Linq;

    public abstract partial class OdxDiffModelVisitor
    {
        /// <summary>
        /// Every Visit method in this class runs the same sequence. A node goes on only if it is
        /// non-null, has a non-null Left or Right and is not filtered. It then either consumes the
        /// skip flag or is hooked with PreProcessReserved and PostProcessReserved. Its children are
        /// walked through DescendReserved while the depth limit allows.
        /// </summary>
        public void VisitReserved(ReservedDiff diff)
        {
            // Both sides null means there is nothing to walk: the method returns with no hook
            // call, no depth change and the skip flag untouched.
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                // Filtering is tested before the skip flag is read, so a filtered node drops its
                // whole subtree and leaves mSkipFirstElement set for whichever node passes next.
                if (!this.IsFiltered(diff))
                {
                    // The flag is copied before it is cleared because the closing step below must
                    // still know whether this node skipped its PreProcess and increment.
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        // Clearing here limits the skip to one node per setting of the flag; every
                        // node reached below this one is hooked.
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        // Depth is raised before PreProcess so the hook already sees this node's
                        // own level; a direct child of a skipped root, with the count starting at
                        // 0, sees 1.
                        this.mCurDepth++;
                        this.PreProcessReserved(diff);
                    }
                    // The limit only stops descent. Take the skip flag set, the count at 0 and
                    // mMaxDepth 1: the skipped root stays at 0 and descends, and a child is raised
                    // to 1 and descends. A grandchild is raised to 2 and gets both hooks, but its
                    // children are never visited.
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendReserved(diff);
                    }
                    // PostProcess and the decrement run exactly when PreProcess and the increment
                    // ran, so mCurDepth leaves this method at the value it entered with.
                    if (!flag)
                    {
                        // PostProcess follows the whole child walk, so it sees this node after
                        // every descendant was handled, with mCurDepth still at this node's level.
                        this.PostProcessReserved(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        /// <summary>
        /// A null Properties gives an empty child walk, while the hooks in VisitReserved still run.
        /// Being protected virtual, the child walk can be replaced in a subclass while the gating,
        /// skip and depth handling in the public, non-virtual Visit method stay as they are.
        /// </summary>
        protected virtual void DescendReserved(ReservedDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    // The key is written before Accept so the child's Visit and hooks can read
                    // which property led to it; it is not put back afterwards.
                    this.mCurrentType = pair.Key;
                    // The key above is written even for a null value, so a null property still
                    // replaces mCurrentType although nothing is visited for it.
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// mCurDepth and mMaxDepth are shared by every node type, so a DatablockDiff reached below
        /// a ReservedDiff counts one level under it. The depth stays right only while each Visit
        /// method keeps its increment and decrement paired.
        /// </summary>
        public void VisitDatablock(DatablockDiff diff)
        {
            // One side is enough: Left set and Right null, or the reverse, passes this test.
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessDatablock(diff);
                    }
                    // The test is inclusive: with mMaxDepth 3, a node at 3 still descends, and its
                    // children are raised to 4, hooked, and not walked further.
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendDatablock(diff);
                    }
                    if (!flag)
                    {
                        // After this decrement mCurDepth is back at its entry value, so the next
                        // sibling under the same parent is raised to the same level this node had.
                        this.PostProcessDatablock(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        protected virtual void DescendDatablock(DatablockDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    // The child's PreProcess runs after this assignment and reads this key, while
                    // this node's own PreProcess ran earlier with the key its parent wrote.
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        // An exception from a child's Accept leaves this loop and VisitDatablock
                        // without running PostProcessDatablock or the decrement, as neither is in
                        // a finally block, so mCurDepth stays raised.
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// When this node consumes the skip flag it gets no hooks and does not raise mCurDepth, yet
        /// its children are still walked whenever the current count is within mMaxDepth.
        /// </summary>
        public void VisitLengthKeyLink(LengthKeyLinkDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        // With the skip flag set, the count at 0 and mMaxDepth 0, a skipped root
                        // still descends at 0, but each direct child is raised to 1, hooked, and
                        // not walked.
                        this.mCurDepth++;
                        this.PreProcessLengthKeyLink(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        // A node past the limit does not descend, so when the walk starts at or
                        // below mMaxDepth, mCurDepth never rises above mMaxDepth + 1, which also
                        // bounds the recursion.
                        this.DescendLengthKeyLink(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessLengthKeyLink(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        /// <summary>
        /// Accept receives this same visitor instance, so the depth, skip flag and key fields read
        /// by the child's walk are the ones this node's walk changes.
        /// </summary>
        protected virtual void DescendLengthKeyLink(LengthKeyLinkDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// Only the three calls naming DiagLayerLink differ from VisitReserved; every guard and
        /// depth step comes in the same order.
        /// </summary>
        public void VisitDiagLayerLink(DiagLayerLinkDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                // IsFiltered is reached only after the null and side checks pass, so it is never
                // given a null diff or one with both sides null.
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessDiagLayerLink(diff);
                    }
                    // mMaxDepth is read again at each node, so a change to it during the walk
                    // takes effect from the next comparison.
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendDiagLayerLink(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessDiagLayerLink(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        /// <summary>
        /// Each child is handled in full, hooks and subtree, before the next property is taken, so
        /// the walk is depth first in the order Properties yields its pairs.
        /// </summary>
        protected virtual void DescendDiagLayerLink(DiagLayerLinkDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach(var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// Take a PhysConstDiff entered at depth n with one hooked child C. PreProcessPhysConst
        /// runs at n+1, then C's PreProcess at n+2, C's subtree, and C's PostProcess.
        /// PostProcessPhysConst follows back at n+1, and the method returns at n.
        /// </summary>
        public void VisitPhysConst(PhysConstDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessPhysConst(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendPhysConst(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessPhysConst(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        /// <summary>
        /// A PhysConstDiff whose Properties is null, empty, or holds only null values still gets
        /// both hooks; only its child walk is empty.
        /// </summary>
        protected virtual void DescendPhysConst(PhysConstDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// Left and Right are only tested against null, never against each other, so a node whose
        /// sides are equal passes exactly as one whose sides differ. Any such distinction is left
        /// to IsFiltered or the hooks.
        /// </summary>
        public void VisitCommRelation(CommRelationDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessCommRelation(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendCommRelation(diff);
                    }
                    if (!flag)
                    {
                        // If DescendCommRelation walked any property, mCurrentType here holds the
                        // last key written in that walk, possibly by a descendant, not the key
                        // this node was reached under.
                        this.PostProcessCommRelation(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        /// <summary>
        /// mCurrentType is one field, not a stack: each pair overwrites it, and a child's own
        /// Descend overwrites it again for its properties.
        /// </summary>
        protected virtual void DescendCommRelation(CommRelationDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// mSkipFirstElement is cleared but never set back by these methods, so a second walk with
        /// the same visitor hooks its root unless the flag is set again first.
        /// </summary>
        public void VisitOdxlink(OdxlinkDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessOdxlink(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendOdxlink(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessOdxlink(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        /// <summary>
        /// Visiting continues after a null pair, so one absent property does not stop the remaining
        /// ones from being walked.
        /// </summary>
        protected virtual void DescendOdxlink(OdxlinkDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// A CompuInternalToPhysDiff is walked by this same sequence. Its place in the walk, not
        /// its type, decides whether it is hooked, through the skip flag, and whether its children
        /// are walked, through mCurDepth.
        /// </summary>
        public void VisitCompuInternalToPhys(CompuInternalToPhysDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessCompuInternalToPhys(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendCompuInternalToPhys(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessCompuInternalToPhys(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        protected virtual void DescendCompuInternalToPhys(CompuInternalToPhysDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// A null diff returns at once with no effect on the shared fields, the same as a diff with
        /// both sides null.
        /// </summary>
        public void VisitNegOffset(NegOffsetDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessNegOffset(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendNegOffset(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessNegOffset(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        protected virtual void DescendNegOffset(NegOffsetDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// Depth counts levels, not types: each CompuScaleDiff is raised from whatever count its
        /// parent left, wherever it sits in the tree.
        /// </summary>
        public void VisitCompuScale(CompuScaleDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessCompuScale(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendCompuScale(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessCompuScale(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        protected virtual void DescendCompuScale(CompuScaleDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// PreProcessComparamSpecLink and PostProcessComparamSpecLink are called as a fixed pair
        /// for every hooked node. No other hook of this node runs between them, though hooks of its
        /// descendants do.
        /// </summary>
        public void VisitComparamSpecLink(ComparamSpecLinkDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessComparamSpecLink(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendComparamSpecLink(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessComparamSpecLink(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        protected virtual void DescendComparamSpecLink(ComparamSpecLinkDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// The skip flag can be consumed by a node of any type; if a DatablockLinkDiff is the first
        /// to pass the gates, it is the one that goes without hooks.
        /// </summary>
        public void VisitDatablockLink(DatablockLinkDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessDatablockLink(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendDatablockLink(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessDatablockLink(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        protected virtual void DescendDatablockLink(DatablockLinkDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// Whether this method is reached at all is decided by the parent's own depth test; the
        /// test here only governs the children of this ProjectInfoDiff.
        /// </summary>
        public void VisitProjectInfo(ProjectInfoDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessProjectInfo(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendProjectInfo(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessProjectInfo(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        protected virtual void DescendProjectInfo(ProjectInfoDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// If IsFiltered returns true for a DynEndDopRefDiff, neither its hooks nor anything
        /// beneath it are visited, and the shared fields are left as they were.
        /// </summary>
        public void VisitDynEndDopRef(DynEndDopRefDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessDynEndDopRef(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendDynEndDopRef(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessDynEndDopRef(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        protected virtual void DescendDynEndDopRef(DynEndDopRefDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// PreProcessUnitSpec is reached only after the node passed every gate, so that hook is
        /// never handed a null diff or one with both sides null.
        /// </summary>
        public void VisitUnitSpec(UnitSpecDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessUnitSpec(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendUnitSpec(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessUnitSpec(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        protected virtual void DescendUnitSpec(UnitSpecDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// Every hooked Snref node takes a depth level whether or not its hooks do anything, so an
        /// empty hook still uses up a level against mMaxDepth.
        /// </summary>
        public void VisitSnref(SnrefDiff diff)
        {
            if ((diff != null) && ((diff.Left != null) || (diff.Right != null)))
            {
                if (!this.IsFiltered(diff))
                {
                    bool flag = this.mSkipFirstElement;
                    if (this.mSkipFirstElement)
                    {
                        this.mSkipFirstElement = false;
                    }
                    else
                    {
                        this.mCurDepth++;
                        this.PreProcessSnref(diff);
                    }
                    if (this.mCurDepth <= this.mMaxDepth)
                    {
                        this.DescendSnref(diff);
                    }
                    if (!flag)
                    {
                        this.PostProcessSnref(diff);
                        this.mCurDepth--;
                    }
                }
            }
        }
        protected virtual void DescendSnref(SnrefDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    this.mCurrentType = pair.Key;
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// Collections use a stricter gate than single elements: each side counts as absent when
        /// null or empty, and the node is skipped only when both are. Left with 0 items and Right
        /// with 2 passes; Left null and Right empty does not.
        /// </summary>
        public void VisitCompanyRevisionInfoCollection(CompanyRevisionInfoCollectionDiff diff)
        {
            // The && chain short-circuits, so IsFiltered is called only for a non-null diff with
            // at least one non-empty side.
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                // If a collection consumes the skip flag, it gets no hooks and its elements become
                // the first hooked nodes, one level above the starting count.
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessCompanyRevisionInfoCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendCompanyRevisionInfoCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessCompanyRevisionInfoCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        /// <summary>
        /// Collection elements are visited without setting mCurrentType, and the pair's key is not
        /// read here. Each element's Visit and hooks see the key under which the collection itself
        /// was reached, unless an earlier element's subtree overwrote it.
        /// </summary>
        protected virtual void DescendCompanyRevisionInfoCollection(CompanyRevisionInfoCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// Right is counted only when Left is null or empty, since a non-empty Left already decides
        /// the test. Count() enumerates in full any side that does not expose a count.
        /// </summary>
        public void VisitOwnIdentCollection(OwnIdentCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessOwnIdentCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendOwnIdentCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessOwnIdentCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        /// <summary>
        /// PreProcessOwnIdentCollection runs once before all elements and
        /// PostProcessOwnIdentCollection once after, so per-collection state can be opened and
        /// closed around the element visits.
        /// </summary>
        protected virtual void DescendOwnIdentCollection(OwnIdentCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }

        /// <summary>
        /// A collection takes a depth level of its own. With the count at 0 and mMaxDepth 2, a
        /// collection directly under a skipped root is raised to 1 and descends. Its elements at 2
        /// descend, and their children at 3 get hooks only.
        /// </summary>
        public void VisitComparamRefCollection(ComparamRefCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessComparamRefCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendComparamRefCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessComparamRefCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        /// <summary>
        /// Only the value of each pair is visited; its key plays no part in the collection walk.
        /// </summary>
        protected virtual void DescendComparamRefCollection(ComparamRefCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// Tracing Left with 0 items and Right with 3: the left test is true, the right test false,
        /// their conjunction false, so the negation lets the node through.
        /// </summary>
        public void VisitTeamMemberCollection(TeamMemberCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessTeamMemberCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendTeamMemberCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessTeamMemberCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        protected virtual void DescendTeamMemberCollection(TeamMemberCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// A filtered LogicalLinkCollectionDiff drops every element at once, since the elements are
        /// reached only through DescendLogicalLinkCollection.
        /// </summary>
        public void VisitLogicalLinkCollection(LogicalLinkCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessLogicalLinkCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendLogicalLinkCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessLogicalLinkCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        protected virtual void DescendLogicalLinkCollection(LogicalLinkCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// A collection empty on both sides is not hooked at all, so PreProcessSecurityCollection
        /// and PostProcessSecurityCollection never see one with nothing on either side.
        /// </summary>
        public void VisitSecurityCollection(SecurityCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessSecurityCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendSecurityCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessSecurityCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        protected virtual void DescendSecurityCollection(SecurityCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// Depth is counted for the collection and again for each element, so an element inside a
        /// collection sits two levels below the collection's parent.
        /// </summary>
        public void VisitRequestCollection(RequestCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessRequestCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendRequestCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessRequestCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        protected virtual void DescendRequestCollection(RequestCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// A collection diff that passed the gate but has a null or empty Properties still gets
        /// both hooks, with no element visits.
        /// </summary>
        public void VisitFunctClassCollection(FunctClassCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessFunctClassCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendFunctClassCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessFunctClassCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        protected virtual void DescendFunctClassCollection(FunctClassCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// When PreProcessMultipleEcuJobSpecCollection runs, at least one side is known to be
        /// non-empty, but Properties, which the Descend method walks, is tested separately.
        /// </summary>
        public void VisitMultipleEcuJobSpecCollection(MultipleEcuJobSpecCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessMultipleEcuJobSpecCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendMultipleEcuJobSpecCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessMultipleEcuJobSpecCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        protected virtual void DescendMultipleEcuJobSpecCollection(MultipleEcuJobSpecCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        public void VisitByteStreamCollection(ByteStreamCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessByteStreamCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendByteStreamCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessByteStreamCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        protected virtual void DescendByteStreamCollection(ByteStreamCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        // Each element enters its own Visit method with the full gate, so a
                        // null-sided or filtered element is dropped there without touching the
                        // collection's hooks.
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// Same gate as the other collections, but DescendStringCollection below walks plain string
        /// items instead of diff nodes.
        /// </summary>
        public void VisitStringCollection(StringCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessStringCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendStringCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessStringCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        /// <summary>
        /// Iterates diff.String, a member separate from Properties, and hands each item to
        /// VisitPrimitiveType&lt;string&gt;. The strings are therefore not visited through Accept
        /// and do not pass the Visit gate sequence.
        /// </summary>
        protected virtual void DescendStringCollection(StringCollectionDiff diff)
        {
            if (diff.String != null)
            {
                foreach (var item in diff.String)
                {
                    // Written for every item, so during each VisitPrimitiveType call and after the
                    // loop mCurrentType reads "string". PostProcessStringCollection then sees that
                    // value whenever at least one item was visited.
                    this.mCurrentType = "string";
                    // Items are passed on without a null check.
                    this.VisitPrimitiveType<string>(item);
                }
            }
        }

        public void VisitInfoComponentLinkCollection(InfoComponentLinkCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessInfoComponentLinkCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendInfoComponentLinkCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessInfoComponentLinkCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        protected virtual void DescendInfoComponentLinkCollection(InfoComponentLinkCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        public void VisitCompanyDataCollection(CompanyDataCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessCompanyDataCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendCompanyDataCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessCompanyDataCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        protected virtual void DescendCompanyDataCollection(CompanyDataCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        public void VisitRowWrapperCollection(RowWrapperCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessRowWrapperCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendRowWrapperCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessRowWrapperCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
        protected virtual void DescendRowWrapperCollection(RowWrapperCollectionDiff diff)
        {
            if (diff.Properties != null)
            {
                foreach (var pair in diff.Properties)
                {
                    if (pair.Value != null)
                    {
                        pair.Value.Accept(this);
                    }
                }
            }
        }
 
        /// <summary>
        /// The last collection visit here keeps the same gate order, so
        /// DescendSdgSdChoiceCollection is reached only for a non-null, non-empty, unfiltered diff
        /// whose count is within mMaxDepth.
        /// </summary>
        public void VisitSdgSdChoiceCollection(SdgSdChoiceCollectionDiff diff)
        {
            if ((diff != null) && !(((diff.Left == null) || (diff.Left.Count() == 0)) && ((diff.Right == null) || (diff.Right.Count() == 0))) && !this.IsFiltered(diff))
            {
                bool flag = this.mSkipFirstElement;
                if (this.mSkipFirstElement)
                {
                    this.mSkipFirstElement = false;
                }
                else
                {
                    this.mCurDepth++;
                    this.PreProcessSdgSdChoiceCollection(diff);
                }
                if (this.mCurDepth <= this.mMaxDepth)
                {
                    this.DescendSdgSdChoiceCollection(diff);
                }
                if (!flag)
                {
                    this.PostProcessSdgSdChoiceCollection(diff);
                    this.mCurDepth--;
                }
            }
        }
    }
}
