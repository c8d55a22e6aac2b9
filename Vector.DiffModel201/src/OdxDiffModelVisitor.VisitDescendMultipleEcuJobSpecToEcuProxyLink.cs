/*
 * Walks a tree of diff nodes, each with a Left and Right side and a Properties collection of keyed
 * child diffs, calling a pre-processing hook on entry, descending into the children and calling a
 * post-processing hook on exit. Each Visit method here runs the same sequence: drop null, empty or
 * filtered diffs, raise the shared counter mCurDepth, call the type's PreProcess hook, descend
 * only while mCurDepth is at most mMaxDepth, then call PostProcess and restore the depth. The
 * overridable Descend methods store each child's key in mCurrentType and pass this visitor to the
 * child's Accept. The shared flag mSkipFirstElement lets the first diff that passes the guards be
 * descended without its own hooks and without counting as a level.
 */
namespace Vector.DiffModel201
{
	public abstract partial class OdxDiffModelVisitor
	{
        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
		public void VisitMultipleEcuJobSpec(MultipleEcuJobSpecDiff diff)
		{
            // The guards run in a fixed order. The null test comes first because the next test
            // reads diff.Left and diff.Right and would throw on a null diff. A diff stopped by any
            // guard gets no hooks, no change to mCurDepth and no descent, so its whole subtree is
            // dropped.
            if (diff == null)
            {
                return;
            }
            
            // When neither side exists there is nothing to compare, so the diff is dropped. This
            // return also comes before mSkipFirstElement is read, so an empty diff never uses up
            // the skip flag; the next non-empty diff does.
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }
            
            // A diff that IsFiltered rejects is pruned with all of its children, and no PreProcess
            // or PostProcess call is made for it. Because the skip flag has not been touched yet,
            // a filtered first element leaves the flag set for the next diff visited.
            if(IsFiltered(diff))
            {
                return;
            }

			// The flag is copied before it is cleared because the exit block at the end of this
			// method has to know whether this call skipped its entry work. Reading
			// mSkipFirstElement there instead would see false and call PostProcess and decrement
			// the depth without a matching PreProcess and increment.
			bool skipFirstElementSave = mSkipFirstElement;
			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				// The depth is raised before PreProcess, so the hook sees this node's own level.
				// Worked example: with mCurDepth at 0 on entry, the hook sees 1, and this node's
				// children are visited while the counter reads 1.
				mCurDepth += 1;
				PreProcessMultipleEcuJobSpec(diff);
			}

			// The limit is tested after the increment, so a node at the limit is still descended,
			// but its children, one level deeper, are not. With mMaxDepth at 1: root raises
			// mCurDepth to 1 and, since 1 <= 1, descends; a child raises it to 2, gets PreProcess
			// and PostProcess, but 2 <= 1 fails, so its own children are never reached.
			if (mCurDepth <= mMaxDepth)
				DescendMultipleEcuJobSpec(diff);

			// This block mirrors the entry block: PostProcess runs only when PreProcess ran, and
			// the decrement undoes the increment, so mCurDepth is back at its entry value when the
			// method returns and sibling nodes start from the same level.
			if (!skipFirstElementSave)
			{
				PostProcessMultipleEcuJobSpec(diff);
				mCurDepth -= 1;
			}
		}

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
		protected virtual void DescendMultipleEcuJobSpec(MultipleEcuJobSpecDiff diff)
		{
            // A diff without a Properties collection has no children and so no subtree to walk.
            // The empty-and-filtered tests already ran in the Visit method, so this is the only
            // guard here.
            if (diff.Properties == null)
            {
                return;
            }
            
            foreach (var kvp in diff.Properties)
            {
                // mCurrentType is set before the null test, so it takes the key even of a child
                // that is skipped. It is never reset after the loop, and nested Descend calls
                // overwrite it, so after Accept returns it holds the last key set at some deeper
                // level until the next iteration writes it again.
                mCurrentType = kvp.Key;

                // Null children are skipped instead of dispatched, since calling Accept on a null
                // value would throw.
                if (kvp.Value != null)
                {
                    // Passing this visitor to Accept carries mCurDepth, mMaxDepth and the skip
                    // flag into the child's walk, which is how the depth limit applies across
                    // levels.
                    kvp.Value.Accept(this);
                }
            }
		}


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
		public void VisitPhysMem(PhysMemDiff diff)
		{
            // Same guard order as in the other Visit methods here: null diff, then both sides
            // missing, then IsFiltered, each returning before any shared state is changed.
            if (diff == null)
            {
                return;
            }
            
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }
            
            if(IsFiltered(diff))
            {
                return;
            }

			// When the flag is set on entry, this node is visited without PreProcessPhysMem or
			// PostProcessPhysMem and without a depth increment, while its children are visited
			// normally because the flag is cleared here first.
			bool skipFirstElementSave = mSkipFirstElement;
			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth += 1;
				PreProcessPhysMem(diff);
			}

			// With the skip path taken the test uses the unchanged depth: for mCurDepth 0 and
			// mMaxDepth 0 this node is descended, and its children at level 1 get their hooks but
			// no descent of their own.
			if (mCurDepth <= mMaxDepth)
				DescendPhysMem(diff);

			if (!skipFirstElementSave)
			{
				PostProcessPhysMem(diff);
				mCurDepth -= 1;
			}
		}

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
		protected virtual void DescendPhysMem(PhysMemDiff diff)
		{
            // Derived visitors can override this method to change how PhysMem children are walked,
            // while the guards, hooks and depth bookkeeping in VisitPhysMem stay fixed.
            if (diff.Properties == null)
            {
                return;
            }
            
            foreach (var kvp in diff.Properties)
            {
                // The key stays in mCurrentType during the child's Accept, so hooks run for that
                // child can read which property of this PhysMem diff they came from, until a
                // nested loop overwrites it.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
		}


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
		public void VisitIdentIfLink(IdentIfLinkDiff diff)
		{
            // A diff rejected here also leaves mCurDepth alone, so the levels seen by later
            // siblings do not depend on whether this node was filtered.
            if (diff == null)
            {
                return;
            }
            
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }
            
            if(IsFiltered(diff))
            {
                return;
            }

			// The skip flag is shared across all diff types, so it applies to whichever diff first
			// passes the guards after it is set, whether or not that diff is an IdentIfLink.
			bool skipFirstElementSave = mSkipFirstElement;
			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth += 1;
				PreProcessIdentIfLink(diff);
			}

			// A node below the limit gets both hooks, but its children are not passed to Accept,
			// so the walk stops at this level while hooks still see every node up to one level
			// past mMaxDepth.
			if (mCurDepth <= mMaxDepth)
				DescendIdentIfLink(diff);

			if (!skipFirstElementSave)
			{
				PostProcessIdentIfLink(diff);
				mCurDepth -= 1;
			}
		}

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
		protected virtual void DescendIdentIfLink(IdentIfLinkDiff diff)
		{
            if (diff.Properties == null)
            {
                return;
            }
            
            foreach (var kvp in diff.Properties)
            {
                // For an empty Properties collection the loop body never runs and mCurrentType
                // keeps whatever value it had before.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
		}


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
		public void VisitUnit(UnitDiff diff)
		{
            // Each guard returns before the depth counter moves, so none of them can leave
            // mCurDepth out of step.
            if (diff == null)
            {
                return;
            }
            
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }
            
            if(IsFiltered(diff))
            {
                return;
            }

			bool skipFirstElementSave = mSkipFirstElement;
			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				// PreProcessUnit runs before any child is visited and PostProcessUnit after all of
				// them, so hooks see a Unit diff in the order open, children, close.
				mCurDepth += 1;
				PreProcessUnit(diff);
			}

			// Worked example with mMaxDepth 2 and mCurDepth 0 on entry: this node reaches 1 and
			// descends, a child reaches 2 and descends, a grandchild reaches 3, gets both hooks
			// and stops.
			if (mCurDepth <= mMaxDepth)
				DescendUnit(diff);

			if (!skipFirstElementSave)
			{
				PostProcessUnit(diff);
				mCurDepth -= 1;
			}
		}

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
		protected virtual void DescendUnit(UnitDiff diff)
		{
            // Returning here keeps mCurrentType unchanged, as with an empty collection.
            if (diff.Properties == null)
            {
                return;
            }
            
            foreach (var kvp in diff.Properties)
            {
                // Keys are taken in the enumeration order of diff.Properties, so hooks see
                // children in that order.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
		}


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
		public void VisitCompanySpecificInfo(CompanySpecificInfoDiff diff)
		{
            // The null test has to stay first, because the following test dereferences diff.
            if (diff == null)
            {
                return;
            }
            
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }
            
            if(IsFiltered(diff))
            {
                return;
            }

			// Because the saved copy is local to this call, nested visits below this node cannot
			// change whether this call runs its exit block, even though they all share
			// mSkipFirstElement.
			bool skipFirstElementSave = mSkipFirstElement;
			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth += 1;
				PreProcessCompanySpecificInfo(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendCompanySpecificInfo(diff);

			// Without this decrement each visited CompanySpecificInfo diff would leave mCurDepth
			// one higher, and later siblings would reach mMaxDepth too early.
			if (!skipFirstElementSave)
			{
				PostProcessCompanySpecificInfo(diff);
				mCurDepth -= 1;
			}
		}

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
		protected virtual void DescendCompanySpecificInfo(CompanySpecificInfoDiff diff)
		{
            if (diff.Properties == null)
            {
                return;
            }
            
            foreach (var kvp in diff.Properties)
            {
                // Setting the key before Accept is what lets hooks invoked for the child read the
                // property name through mCurrentType.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
		}


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
		public void VisitDtcLink(DtcLinkDiff diff)
		{
            // Guards for a DtcLink diff match those of the other types, so a null, empty or
            // filtered link is left out of the walk along with its children.
            if (diff == null)
            {
                return;
            }
            
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }
            
            if(IsFiltered(diff))
            {
                return;
            }

			bool skipFirstElementSave = mSkipFirstElement;
			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				// The increment and the PreProcess call belong together in this branch; moving the
				// increment out would count a skipped first node as a level.
				mCurDepth += 1;
				PreProcessDtcLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendDtcLink(diff);

			if (!skipFirstElementSave)
			{
				// PostProcessDtcLink runs before the decrement, so it sees the same depth that
				// PreProcessDtcLink saw.
				PostProcessDtcLink(diff);
				mCurDepth -= 1;
			}
		}

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
		protected virtual void DescendDtcLink(DtcLinkDiff diff)
		{
            if (diff.Properties == null)
            {
                return;
            }
            
            foreach (var kvp in diff.Properties)
            {
                // A child whose value is null still leaves its key in mCurrentType, so the next
                // PostProcess call of an enclosing node may see that key.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
		}


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
		public void VisitTeamMember(TeamMemberDiff diff)
		{
            // Stopping here before the flag is read means an empty or filtered TeamMember diff
            // never takes the skipped-first-element path.
            if (diff == null)
            {
                return;
            }
            
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }
            
            if(IsFiltered(diff))
            {
                return;
            }

			bool skipFirstElementSave = mSkipFirstElement;
			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth += 1;
				PreProcessTeamMember(diff);
			}

			// Worked example with mMaxDepth 0 and mCurDepth 0: the increment makes 1, 1 <= 0
			// fails, so a TeamMember reached this way gets both hooks but its children are not
			// visited.
			if (mCurDepth <= mMaxDepth)
				DescendTeamMember(diff);

			if (!skipFirstElementSave)
			{
				PostProcessTeamMember(diff);
				mCurDepth -= 1;
			}
		}

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
		protected virtual void DescendTeamMember(TeamMemberDiff diff)
		{
            if (diff.Properties == null)
            {
                return;
            }
            
            foreach (var kvp in diff.Properties)
            {
                // Each iteration overwrites the previous key, so after the loop mCurrentType
                // reflects the last child in this collection or a deeper one, not this node.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
		}


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
		public void VisitXdoc(XdocDiff diff)
		{
            // When only one side exists the diff still passes this check, so a diff with just Left
            // or just Right is visited and descended.
            if (diff == null)
            {
                return;
            }
            
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }
            
            if(IsFiltered(diff))
            {
                return;
            }

			// Clearing the flag here, before descending, is what lets the children of a skipped
			// first node be processed with their own hooks.
			bool skipFirstElementSave = mSkipFirstElement;
			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth += 1;
				PreProcessXdoc(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendXdoc(diff);

			if (!skipFirstElementSave)
			{
				// Both exit steps depend on the saved flag, so a node that skipped its entry work
				// skips both of them too.
				PostProcessXdoc(diff);
				mCurDepth -= 1;
			}
		}

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
		protected virtual void DescendXdoc(XdocDiff diff)
		{
            if (diff.Properties == null)
            {
                return;
            }
            
            foreach (var kvp in diff.Properties)
            {
                // As in the other Descend methods, the key is assigned whether or not the value is
                // null.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
		}


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
		public void VisitBaseVariant(BaseVariantDiff diff)
		{
            // A BaseVariant diff that fails any guard produces no hook calls, not even for its
            // children.
            if (diff == null)
            {
                return;
            }
            
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }
            
            if(IsFiltered(diff))
            {
                return;
            }

			bool skipFirstElementSave = mSkipFirstElement;
			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				// The depth reported to PreProcessBaseVariant is one more than the depth of the
				// parent that descended into it.
				mCurDepth += 1;
				PreProcessBaseVariant(diff);
			}

			// Descent is the only part gated by mMaxDepth; the hooks above and below are gated
			// only by the skip flag.
			if (mCurDepth <= mMaxDepth)
				DescendBaseVariant(diff);

			if (!skipFirstElementSave)
			{
				PostProcessBaseVariant(diff);
				mCurDepth -= 1;
			}
		}

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
		protected virtual void DescendBaseVariant(BaseVariantDiff diff)
		{
            if (diff.Properties == null)
            {
                return;
            }
            
            foreach (var kvp in diff.Properties)
            {
                // Since mCurrentType is a single shared field, it describes only the child
                // currently being visited, not the whole path from the root.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
		}


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
		public void VisitDocRevision(DocRevisionDiff diff)
		{
            // Same guard order as elsewhere in this file; dropping the null test would make the
            // next line throw for a null diff.
            if (diff == null)
            {
                return;
            }
            
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }
            
            if(IsFiltered(diff))
            {
                return;
            }

			bool skipFirstElementSave = mSkipFirstElement;
			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				// Only this branch raises mCurDepth, so nodes visited on the skip path do not
				// count toward mMaxDepth.
				mCurDepth += 1;
				PreProcessDocRevision(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendDocRevision(diff);

			if (!skipFirstElementSave)
			{
				// The hook runs after all children have been visited, or right after
				// PreProcessDocRevision when the depth limit stopped descent.
				PostProcessDocRevision(diff);
				mCurDepth -= 1;
			}
		}

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
		protected virtual void DescendDocRevision(DocRevisionDiff diff)
		{
            if (diff.Properties == null)
            {
                return;
            }
            
            foreach (var kvp in diff.Properties)
            {
                // Children with null values are still named in mCurrentType but are never passed
                // to Accept.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
		}


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
		public void VisitVehicleInfoSpec(VehicleInfoSpecDiff diff)
		{
            // A filtered VehicleInfoSpec diff keeps the skip flag set and the depth unchanged for
            // whatever is visited next.
            if (diff == null)
            {
                return;
            }
            
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }
            
            if(IsFiltered(diff))
            {
                return;
            }

			bool skipFirstElementSave = mSkipFirstElement;
			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				// Worked example: entering with mCurDepth 3 makes the hook see 4, and the exit
				// block returns it to 3.
				mCurDepth += 1;
				PreProcessVehicleInfoSpec(diff);
			}

			// Descent still happens when mCurDepth equals mMaxDepth; only strictly greater values
			// stop it.
			if (mCurDepth <= mMaxDepth)
				DescendVehicleInfoSpec(diff);

			if (!skipFirstElementSave)
			{
				PostProcessVehicleInfoSpec(diff);
				mCurDepth -= 1;
			}
		}

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
		protected virtual void DescendVehicleInfoSpec(VehicleInfoSpecDiff diff)
		{
            if (diff.Properties == null)
            {
                return;
            }
            
            foreach (var kvp in diff.Properties)
            {
                // Overriding DescendVehicleInfoSpec without setting mCurrentType would leave hooks
                // of the children reading a key from an earlier node.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
		}


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitSingleEcuJob(SingleEcuJobDiff diff)
        {
            // Diffs reached from a parent's Accept arrive here and pass through the same three
            // guards as a root diff.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            // If mSkipFirstElement is set again during the walk, the next unfiltered, non-empty
            // diff is treated as a skipped first element wherever it sits in the tree.
            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth += 1;
                PreProcessSingleEcuJob(diff);
            }

            // Worked example with mMaxDepth 1 and skip path on a root at 0: the root descends at
            // 0, a child reaches 1 and descends, a grandchild reaches 2 and is not descended.
            if (mCurDepth <= mMaxDepth)
                DescendSingleEcuJob(diff);

            if (!skipFirstElementSave)
            {
                PostProcessSingleEcuJob(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendSingleEcuJob(SingleEcuJobDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // Keys go to mCurrentType in enumeration order, one per child.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitStaticField(StaticFieldDiff diff)
        {
            // A StaticField diff stopped by a guard does not affect mCurDepth, the skip flag or
            // mCurrentType.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                // This node counts as one level whenever it was not the skipped first element.
                mCurDepth += 1;
                PreProcessStaticField(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendStaticField(diff);

            if (!skipFirstElementSave)
            {
                // After this decrement the counter is back where the parent left it, so the
                // parent's later children start at the same level.
                PostProcessStaticField(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendStaticField(StaticFieldDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // The key survives the return from Accept, so after the loop mCurrentType can
                // point at a child or grandchild key instead of one from this node.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitDynamicEndmarkerField(DynamicEndmarkerFieldDiff diff)
        {
            // The null test protects the dereference on the next line.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                // The depth is bumped before the hook, so PreProcessDynamicEndmarkerField and
                // PostProcessDynamicEndmarkerField both see this node's own level.
                mCurDepth += 1;
                PreProcessDynamicEndmarkerField(diff);
            }

            // Diffs visited at one level past mMaxDepth get both hooks, but their Properties are
            // never read.
            if (mCurDepth <= mMaxDepth)
                DescendDynamicEndmarkerField(diff);

            if (!skipFirstElementSave)
            {
                PostProcessDynamicEndmarkerField(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendDynamicEndmarkerField(DynamicEndmarkerFieldDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // Assigned before the null test, so a null child still updates mCurrentType.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitPosResponse(PosResponseDiff diff)
        {
            // PosResponse diffs with neither side are dropped before IsFiltered is consulted, so
            // the filter only ever sees diffs that have at least one side.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            // The saved copy is checked again after descent to decide whether
            // PostProcessPosResponse and the decrement run.
            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth += 1;
                PreProcessPosResponse(diff);
            }

            // With mMaxDepth negative, a node not on the skip path never descends, since every
            // incremented depth is at least one more than its entry value.
            if (mCurDepth <= mMaxDepth)
                DescendPosResponse(diff);

            if (!skipFirstElementSave)
            {
                PostProcessPosResponse(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendPosResponse(PosResponseDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // Each child key replaces the last one, so a hook reads only the key of the child
                // currently being handled.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitFlashClass(FlashClassDiff diff)
        {
            // The three guards keep null, side-less and filtered FlashClass diffs out of both
            // hooks and out of the depth count.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                // Skipping this branch on the first element keeps that element out of the depth
                // count, so its children are visited at the entry depth plus one.
                mCurDepth += 1;
                PreProcessFlashClass(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendFlashClass(diff);

            if (!skipFirstElementSave)
            {
                // Runs only when PreProcessFlashClass ran for this same diff.
                PostProcessFlashClass(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendFlashClass(FlashClassDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // Children are visited in the order diff.Properties yields them.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitPhysicalVehicleLink(PhysicalVehicleLinkDiff diff)
        {
            // Returning here before the flag is read keeps a null, side-less or filtered link from
            // using up the skip flag.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth += 1;
                PreProcessPhysicalVehicleLink(diff);
            }

            // Worked example: entering at mCurDepth 2 with mMaxDepth 3 raises the counter to 3,
            // and since 3 <= 3 the children are visited at level 4 and get hooks but no descent.
            if (mCurDepth <= mMaxDepth)
                DescendPhysicalVehicleLink(diff);

            if (!skipFirstElementSave)
            {
                PostProcessPhysicalVehicleLink(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendPhysicalVehicleLink(PhysicalVehicleLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // mCurrentType is read by code outside this method, so it is set before each
                // Accept instead of once after the loop.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitLimit(LimitDiff diff)
        {
            // Same three guards as the other Visit methods; a Limit diff that fails one is not
            // visited or descended.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                // The increment must come before the limit test below, which compares this node's
                // own level against mMaxDepth.
                mCurDepth += 1;
                PreProcessLimit(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendLimit(diff);

            if (!skipFirstElementSave)
            {
                // Calling the post hook before the decrement matches the depth PreProcessLimit
                // saw.
                PostProcessLimit(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendLimit(LimitDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // The key stays in place during the nested walk of this child and may be
                // overwritten there.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitCompuPhysToInternal(CompuPhysToInternalDiff diff)
        {
            // A CompuPhysToInternal diff is skipped entirely when it is null, has no sides or is
            // filtered.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            // Because the copy is taken first, clearing mSkipFirstElement cannot change what this
            // call does at its exit.
            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth += 1;
                PreProcessCompuPhysToInternal(diff);
            }

            // Descent depends only on the counter after the optional increment, never on the skip
            // flag itself.
            if (mCurDepth <= mMaxDepth)
                DescendCompuPhysToInternal(diff);

            if (!skipFirstElementSave)
            {
                PostProcessCompuPhysToInternal(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendCompuPhysToInternal(CompuPhysToInternalDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // Children with null values leave their key in mCurrentType but are not visited.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitDynamic(DynamicDiff diff)
        {
            // Guard order matters: the null test protects the Left and Right reads, and the
            // emptiness test keeps side-less diffs from reaching IsFiltered.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                // PreProcessDynamic runs only on this branch, so a Dynamic diff taken as the
                // skipped first element never gets it.
                mCurDepth += 1;
                PreProcessDynamic(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDynamic(diff);

            if (!skipFirstElementSave)
            {
                // The paired exit keeps hook calls balanced: each PreProcessDynamic is followed by
                // exactly one PostProcessDynamic for the same diff.
                PostProcessDynamic(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendDynamic(DynamicDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // Key recorded per child, before the null check, as in every Descend method in
                // this file.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitEcuMemConnector(EcuMemConnectorDiff diff)
        {
            // An EcuMemConnector diff is visited only when it exists, has at least one side and
            // passes IsFiltered.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                // Worked example: with two enclosing levels already counted, this node runs at
                // mCurDepth 3.
                mCurDepth += 1;
                PreProcessEcuMemConnector(diff);
            }

            // A node at the limit is descended and its children are not, so mMaxDepth counts the
            // deepest level whose children are still visited.
            if (mCurDepth <= mMaxDepth)
                DescendEcuMemConnector(diff);

            if (!skipFirstElementSave)
            {
                PostProcessEcuMemConnector(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendEcuMemConnector(EcuMemConnectorDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // mCurrentType is overwritten once per child and keeps the last key written after
                // the loop ends.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitDataObjectPropLink(DataObjectPropLinkDiff diff)
        {
            // Null and side-less diffs return here without touching any visitor field.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            // When the flag was set, this link becomes the unhooked, uncounted top of the walk and
            // the flag is cleared for everything below.
            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth += 1;
                PreProcessDataObjectPropLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendDataObjectPropLink(diff);

            if (!skipFirstElementSave)
            {
                // Post hook and decrement are skipped together for the node that took the skip
                // path, since it had neither the pre hook nor the increment.
                PostProcessDataObjectPropLink(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendDataObjectPropLink(DataObjectPropLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // The key is assigned before Accept so the child's hooks can read it.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitComparamRef(ComparamRefDiff diff)
        {
            // A ComparamRef diff failing any guard gets no hooks and none of its children are
            // visited.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                // Raising the depth here is what the limit test below uses to stop the walk one
                // level deeper.
                mCurDepth += 1;
                PreProcessComparamRef(diff);
            }

            // Worked example with mMaxDepth 1 and entry depth 1: the counter becomes 2, so this
            // node's children are not visited.
            if (mCurDepth <= mMaxDepth)
                DescendComparamRef(diff);

            if (!skipFirstElementSave)
            {
                PostProcessComparamRef(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendComparamRef(ComparamRefDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // Keys of skipped null children also land in mCurrentType.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitEnvDataLink(EnvDataLinkDiff diff)
        {
            // The emptiness test needs both sides missing; a diff present on only one side is
            // still walked.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                // Only this branch counts the node as a level and calls its pre hook.
                mCurDepth += 1;
                PreProcessEnvDataLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendEnvDataLink(diff);

            if (!skipFirstElementSave)
            {
                // Restoring mCurDepth here means each sibling of this diff sees the same starting
                // depth.
                PostProcessEnvDataLink(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendEnvDataLink(EnvDataLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // The field is shared, so after a deep child walk it reflects that walk's last key
                // until the next iteration resets it.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitMinMaxLengthType(MinMaxLengthTypeDiff diff)
        {
            // The three guards run before any state changes, so a rejected MinMaxLengthType diff
            // leaves the visitor as it found it.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            // The flag is consumed by this diff only because it passed all three guards.
            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth += 1;
                PreProcessMinMaxLengthType(diff);
            }

            // With the skip path taken, a root at mCurDepth 0 and mMaxDepth 0 is descended, and
            // its children at level 1 stop there.
            if (mCurDepth <= mMaxDepth)
                DescendMinMaxLengthType(diff);

            if (!skipFirstElementSave)
            {
                PostProcessMinMaxLengthType(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendMinMaxLengthType(MinMaxLengthTypeDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // Keys are written in enumeration order of diff.Properties.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitCompuDefaultValue(CompuDefaultValueDiff diff)
        {
            // Filtering happens before the depth change, so a filtered CompuDefaultValue never
            // counts as a level.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                // Worked example: entering at 0 gives the pre hook level 1 and makes 1 the level
                // at which mMaxDepth is tested.
                mCurDepth += 1;
                PreProcessCompuDefaultValue(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendCompuDefaultValue(diff);

            if (!skipFirstElementSave)
            {
                // Without this matching decrement, repeated visits would push mCurDepth upward and
                // stop later descents too early.
                PostProcessCompuDefaultValue(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendCompuDefaultValue(CompuDefaultValueDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // A key is recorded for each entry, including entries with null values.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitFunctionalGroup(FunctionalGroupDiff diff)
        {
            // A FunctionalGroup diff that has neither side, or that IsFiltered rejects, is left
            // out together with its subtree.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            // The saved flag decides the exit path independently of any change nested visits make
            // to mSkipFirstElement.
            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth += 1;
                PreProcessFunctionalGroup(diff);
            }

            // The limit controls only whether children are visited; the hooks for this diff run
            // either way.
            if (mCurDepth <= mMaxDepth)
                DescendFunctionalGroup(diff);

            if (!skipFirstElementSave)
            {
                PostProcessFunctionalGroup(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendFunctionalGroup(FunctionalGroupDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // mCurrentType names the property under which the current child was found, until a
                // nested loop changes it.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitBasicStructureLink(BasicStructureLinkDiff diff)
        {
            // The null test comes first so the next line can read diff.Left and diff.Right.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                // The pre hook sees this link already counted at its own level.
                mCurDepth += 1;
                PreProcessBasicStructureLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendBasicStructureLink(diff);

            if (!skipFirstElementSave)
            {
                // The exit hook runs after the children, or straight after the pre hook when
                // descent was stopped by the limit.
                PostProcessBasicStructureLink(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendBasicStructureLink(BasicStructureLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // As elsewhere, the key is assigned before the null test and is not restored after
                // the child returns.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitAccessLevel(AccessLevelDiff diff)
        {
            // An AccessLevel diff must exist, have a side and pass IsFiltered before any hook
            // runs.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            // When this diff takes the skip path, its children are the first nodes in the walk to
            // get hooks.
            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth += 1;
                PreProcessAccessLevel(diff);
            }

            // Worked example with mMaxDepth 5: nodes at levels 1 to 5 are descended, nodes at
            // level 6 get hooks only.
            if (mCurDepth <= mMaxDepth)
                DescendAccessLevel(diff);

            if (!skipFirstElementSave)
            {
                PostProcessAccessLevel(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendAccessLevel(AccessLevelDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // Only non-null children are visited, but each key still reaches mCurrentType.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitVehicleConnector(VehicleConnectorDiff diff)
        {
            // A rejected VehicleConnector diff is not counted, hooked or descended.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                // Depth goes up by exactly one per counted level and comes back down in the exit
                // block.
                mCurDepth += 1;
                PreProcessVehicleConnector(diff);
            }

            if (mCurDepth <= mMaxDepth)
                DescendVehicleConnector(diff);

            if (!skipFirstElementSave)
            {
                // The post hook pairs with PreProcessVehicleConnector for the same diff.
                PostProcessVehicleConnector(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendVehicleConnector(VehicleConnectorDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // Any override of DescendVehicleConnector that stops setting this field changes
                // what descendant hooks read from mCurrentType.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitGatewayLogicalLinkLink(GatewayLogicalLinkLinkDiff diff)
        {
            // Null, side-less and filtered diffs leave the walk here without using the skip flag.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            // Clearing the flag before descent makes this the only node in its subtree that takes
            // the skip path.
            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth += 1;
                PreProcessGatewayLogicalLinkLink(diff);
            }

            // Once this level exceeds mMaxDepth the children are not visited, though this node's
            // hooks still ran.
            if (mCurDepth <= mMaxDepth)
                DescendGatewayLogicalLinkLink(diff);

            if (!skipFirstElementSave)
            {
                PostProcessGatewayLogicalLinkLink(diff);
                mCurDepth -= 1;
            }
        }

        /// <summary>
        /// Descend into the children's structure
        /// </summary>
        /// <param name="diff"></param>
        protected virtual void DescendGatewayLogicalLinkLink(GatewayLogicalLinkLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (var kvp in diff.Properties)
            {
                // The last key written here remains visible to PostProcessGatewayLogicalLinkLink
                // of the enclosing node.
                mCurrentType = kvp.Key;

                if (kvp.Value != null)
                {
                    kvp.Value.Accept(this);
                }
            }
        }


        /// <summary>
        /// Visits the specified child element and descends the sub-model
        /// </summary>
        /// <param name="diff"></param>
        public void VisitEcuProxyLink(EcuProxyLinkDiff diff)
        {
            // Same guards as every other Visit method in this file: null diff, no side present,
            // then IsFiltered.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }

            // If the flag was set, this link is descended without its own hooks or depth
            // increment, and the flag is cleared for its descendants.
            bool skipFirstElementSave = mSkipFirstElement;
            if (mSkipFirstElement)
                mSkipFirstElement = false;
            else
            {
                mCurDepth += 1;
                PreProcessEcuProxyLink(diff);
            }

            // Worked example with mMaxDepth 2 and entry depth 1: the counter becomes 2, and since
            // 2 <= 2 the children are visited at level 3.
            if (mCurDepth <= mMaxDepth)
                DescendEcuProxyLink(diff);

            if (!skipFirstElementSave)
            {
                // Runs only on the non-skip path, after descent or after the depth limit stopped
                // it, and before mCurDepth is restored.
                PostProcessEcuProxyLink(diff);
                mCurDepth -= 1;
            }
        }

	}
} 
