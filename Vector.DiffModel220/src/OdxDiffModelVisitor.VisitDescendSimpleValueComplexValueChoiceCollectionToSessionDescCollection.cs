/*
 * Drives a depth-limited, filterable walk over a tree of diff elements, with one public Visit
 * method and one overridable Descend method for each collection kind. A Visit method ignores null
 * input and collections that are empty on both sides, then asks IsFiltered. If it continues, it
 * wraps the descent in a PreProcess hook and a PostProcess hook while keeping mCurDepth in step.
 * Descend enumerates the diff's Properties and calls Accept(this) on each non-null child, so
 * control re-enters whichever Visit method matches that child's type. The fields mSkipFirstElement
 * and mCurDepth are instance state that carries across these nested calls, which makes the walk
 * depend on the order in which elements arrive.
 */
using System;
using System.Collections.Generic;

namespace Vector.DiffModel220
{
	public abstract partial class OdxDiffModelVisitor
	{
        /// <summary>
        /// Visits each non-null child in Properties, in the order the collection enumerates them.
        /// The keys are never read; only the values take part. Each Accept(this) call dispatches
        /// back into this visitor, so the call stack grows with the depth of the diff tree. Being
        /// virtual, it lets a subclass change which children are walked without touching the Visit
        /// bookkeeping.
        /// </summary>
        protected virtual void DescendSimpleValueComplexValueChoiceCollection(SimpleValueComplexValueChoiceCollectionDiff diff)
        {
            // With no Properties there is nothing to walk, and returning here avoids enumerating
            // null.
            if (diff.Properties == null)
                return;

            foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
            {
                // A null child is skipped silently instead of being dispatched, so a missing entry
                // never stops the walk of its siblings.
                if (entry.Value != null)
                    entry.Value.Accept(this);
            }
        }
		/// <summary>
		/// Shows the pattern that every Visit method below repeats: guard, filter, optional skip,
		/// depth increment and pre-hook, depth-limited descent, then post-hook and decrement. The
		/// hook calls and depth changes stay paired, so a PostProcess call comes only after the
		/// matching PreProcess call.
		/// </summary>
		public void VisitGatewayLogicalLinkLinkCollection(GatewayLogicalLinkLinkCollectionDiff diff)
		{
			// A null diff returns before any shared state is read or changed, so mSkipFirstElement
			// keeps its value for the next element visited.
			if (diff == null) return;
			// The method returns only when both sides are null or empty. For example, Left null
			// with Right holding 2 elements continues, because an element present on one side only
			// is still a difference worth walking.
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			// The flag is copied before it is cleared. The post-process step must know whether
			// this call skipped its pre-hook and increment. If it read the field instead, it would
			// find false, run PostProcess and decrement mCurDepth with no matching increment.
			bool bSkipElement = mSkipFirstElement;
			// Only the element that reaches this point while the flag is set gets skipped. If the
			// first element returned early (null, empty on both sides, or filtered), the flag
			// stays set and the next element to get this far is the one skipped.
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				// A skipped element never raises mCurDepth, so its children are counted from the
				// depth at which the skipped element was entered.
				mCurDepth++;
				PreProcessGatewayLogicalLinkLinkCollection(diff);
			}

			// The limit stops only the descent; the PreProcess and PostProcess hooks still run.
			// With mCurDepth 0 on entry and mMaxDepth 1, this call raises it to 1 and descends. A
			// child collection then raises it to 2, still runs its hooks, but does not walk its
			// own children.
			if (mCurDepth <= mMaxDepth)
			{
				DescendGatewayLogicalLinkLinkCollection(diff);
			}

			// Uses the local copy, because the field was already cleared above.
			if (!bSkipElement)
			{
				PostProcessGatewayLogicalLinkLinkCollection(diff);
				// The decrement after the post-hook restores the depth for the next sibling; it
				// must always pair with the increment at the top of the method.
				mCurDepth--;
			}
		}

		/// <summary>
		/// Walks the child elements of a GatewayLogicalLinkLinkCollection diff in Properties order.
		/// Null values and a null Properties are ignored.
		/// </summary>
		protected virtual void DescendGatewayLogicalLinkLinkCollection(GatewayLogicalLinkLinkCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Applies the guard, filter, skip and depth sequence to a ByteStreamCollection diff. The
		/// PreProcess and PostProcess hooks for this type bracket the walk of its children.
		/// </summary>
		public void VisitByteStreamCollection(ByteStreamCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessByteStreamCollection(diff);
			}

			// The check compares the already incremented depth, or the unchanged depth if this
			// element was skipped, against mMaxDepth.
			if (mCurDepth <= mMaxDepth)
			{
				DescendByteStreamCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessByteStreamCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Calls Accept(this) on each non-null child of the ByteStreamCollection diff. Each child
		/// re-enters the visitor through its own type's Visit method.
		/// </summary>
		protected virtual void DescendByteStreamCollection(ByteStreamCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for EcuSharedDataLinkCollection diffs. A diff that is
		/// null, or empty on both sides, leaves the skip flag and depth unchanged.
		/// </summary>
		public void VisitEcuSharedDataLinkCollection(EcuSharedDataLinkCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			// When this element is the one skipped, the local keeps the PostProcess call and the
			// decrement below from running, matching the PreProcess call and increment that were
			// also left out.
			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessEcuSharedDataLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendEcuSharedDataLinkCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessEcuSharedDataLinkCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Dispatches every non-null EcuSharedDataLinkCollection child back into the visitor. A
		/// subclass may override this to prune or reorder the walk.
		/// </summary>
		protected virtual void DescendEcuSharedDataLinkCollection(EcuSharedDataLinkCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for DopBaseCollection diffs: guard, filter, optional
		/// root skip, then hooks around a walk that is capped at mMaxDepth.
		/// </summary>
		public void VisitDopBaseCollection(DopBaseCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				// The depth goes up before PreProcess, so the hook sees the depth of this element,
				// not that of its parent.
				mCurDepth++;
				PreProcessDopBaseCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDopBaseCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessDopBaseCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Enumerates the DopBaseCollection diff's Properties and hands each non-null value to
		/// Accept(this).
		/// </summary>
		protected virtual void DescendDopBaseCollection(DopBaseCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for MatchingComponentCollection diffs. Whether the
		/// hooks run depends on the shared skip flag at the moment of the call.
		/// </summary>
		public void VisitMatchingComponentCollection(MatchingComponentCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessMatchingComponentCollection(diff);
			}

			// Once mCurDepth is past mMaxDepth, this element's hooks still run, but the recursion
			// stops here.
			if (mCurDepth <= mMaxDepth)
			{
				DescendMatchingComponentCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessMatchingComponentCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Walks the MatchingComponentCollection children one entry at a time. A null child is
		/// passed over without being dispatched.
		/// </summary>
		protected virtual void DescendMatchingComponentCollection(MatchingComponentCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for MultipleEcuJobSpecCollection diffs, keeping the
		/// PreProcess/PostProcess pair and the depth counter balanced.
		/// </summary>
		public void VisitMultipleEcuJobSpecCollection(MultipleEcuJobSpecCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessMultipleEcuJobSpecCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendMultipleEcuJobSpecCollection(diff);
			}

			if (!bSkipElement)
			{
				// PostProcess runs after the whole subtree has been walked, so it sees the
				// children's hooks as already finished.
				PostProcessMultipleEcuJobSpecCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Dispatches each non-null MultipleEcuJobSpecCollection child through Accept(this). A null
		/// Properties yields no visits.
		/// </summary>
		protected virtual void DescendMultipleEcuJobSpecCollection(MultipleEcuJobSpecCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for TableLinkCollection diffs. A diff with one empty
		/// side and one filled side is still visited.
		/// </summary>
		public void VisitTableLinkCollection(TableLinkCollectionDiff diff)
		{
			if (diff == null) return;
			// Left being null counts the same as Left being empty, and Right is checked only when
			// Left has nothing.
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessTableLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendTableLinkCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessTableLinkCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Walks the TableLinkCollection diff's child elements in enumeration order and skips null
		/// values.
		/// </summary>
		protected virtual void DescendTableLinkCollection(TableLinkCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for InfoComponentCollection diffs: guard against null
		/// or both-sides-empty input, filter, then the depth-tracked hooks and descent.
		/// </summary>
		public void VisitInfoComponentCollection(InfoComponentCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			// Reading the flag into a local and then clearing the field means only one element per
			// set of the flag is treated as the skipped root.
			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessInfoComponentCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendInfoComponentCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessInfoComponentCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Hands every non-null InfoComponentCollection child to Accept(this) so that child's own
		/// Visit method handles it.
		/// </summary>
		protected virtual void DescendInfoComponentCollection(InfoComponentCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for DatablockLinkCollection diffs, bracketing a walk
		/// that is capped at mMaxDepth with this type's hooks.
		/// </summary>
		public void VisitDatablockLinkCollection(DatablockLinkCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessDatablockLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDatablockLinkCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessDatablockLinkCollection(diff);
				// The decrement must follow PostProcess; moving it earlier would make the hook
				// observe its parent's depth.
				mCurDepth--;
			}
		}

		/// <summary>
		/// Enumerates the DatablockLinkCollection children and dispatches the non-null ones back
		/// into the visitor.
		/// </summary>
		protected virtual void DescendDatablockLinkCollection(DatablockLinkCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for ParentRefCollection diffs. Null input, input empty
		/// on both sides, and filtered input each return with no side effects.
		/// </summary>
		public void VisitParentRefCollection(ParentRefCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessParentRefCollection(diff);
			}

			// For a skipped root, mCurDepth was not raised, so its children are measured against
			// mMaxDepth from the starting depth.
			if (mCurDepth <= mMaxDepth)
			{
				DescendParentRefCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessParentRefCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Walks the ParentRefCollection children in Properties order; both the keys and any null
		/// values are ignored.
		/// </summary>
		protected virtual void DescendParentRefCollection(ParentRefCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for UnitLinkCollection diffs, with hooks around a
		/// descent that is capped at mMaxDepth.
		/// </summary>
		public void VisitUnitLinkCollection(UnitLinkCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				// Incrementing here and decrementing after PostProcess keeps mCurDepth equal to
				// the number of non-skipped elements that are currently open.
				mCurDepth++;
				PreProcessUnitLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendUnitLinkCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessUnitLinkCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Sends each non-null UnitLinkCollection child through Accept(this), which re-enters the
		/// matching Visit method.
		/// </summary>
		protected virtual void DescendUnitLinkCollection(UnitLinkCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for DtcProxyCollection diffs. The skip flag, if still
		/// set, suppresses this element's hooks but not its children's.
		/// </summary>
		public void VisitDtcProxyCollection(DtcProxyCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessDtcProxyCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				// Children are visited only while the depth is within the limit. Their own Visit
				// calls raise the depth further and apply the same check.
				DescendDtcProxyCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessDtcProxyCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Walks the DtcProxyCollection children and dispatches only the non-null ones.
		/// </summary>
		protected virtual void DescendDtcProxyCollection(DtcProxyCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for ComparamSpecCollection diffs: null and
		/// both-sides-empty guards, filtering, then depth-tracked hooks and descent.
		/// </summary>
		public void VisitComparamSpecCollection(ComparamSpecCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				// The pre-hook is called only for elements that were not skipped, and always after
				// the depth has been raised.
				PreProcessComparamSpecCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendComparamSpecCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessComparamSpecCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Enumerates ComparamSpecCollection children and hands each non-null value to
		/// Accept(this). An empty Properties does nothing.
		/// </summary>
		protected virtual void DescendComparamSpecCollection(ComparamSpecCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for DatablockCollection diffs, keeping the hook pair
		/// and the depth counter balanced on every path that gets past the filter.
		/// </summary>
		public void VisitDatablockCollection(DatablockCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessDatablockCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDatablockCollection(diff);
			}

			// This test decides whether the PostProcess call and decrement run, using the state
			// captured before the flag was cleared.
			if (!bSkipElement)
			{
				PostProcessDatablockCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Dispatches every non-null DatablockCollection child back into the visitor in enumeration
		/// order.
		/// </summary>
		protected virtual void DescendDatablockCollection(DatablockCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for IdentDescCollection diffs. A diff that has elements
		/// only on the right side is still walked.
		/// </summary>
		public void VisitIdentDescCollection(IdentDescCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessIdentDescCollection(diff);
			}

			// With mMaxDepth 0 and mCurDepth 0 on entry, a non-skipped element raises the depth to
			// 1 and does not descend. A skipped root stays at 0 and does descend.
			if (mCurDepth <= mMaxDepth)
			{
				DescendIdentDescCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessIdentDescCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Walks the IdentDescCollection children, ignoring the keys and any null values.
		/// </summary>
		protected virtual void DescendIdentDescCollection(IdentDescCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for LibraryLinkCollection diffs, wrapping the walk of
		/// its children in this type's hooks.
		/// </summary>
		public void VisitLibraryLinkCollection(LibraryLinkCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			// If the skip flag is set, this element becomes the skipped root. The flag is cleared
			// so that nested elements get their hooks.
			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessLibraryLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendLibraryLinkCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessLibraryLinkCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Hands each non-null LibraryLinkCollection child to Accept(this). A null Properties ends
		/// the method at once.
		/// </summary>
		protected virtual void DescendLibraryLinkCollection(LibraryLinkCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for LinkedDtcDopCollection diffs, with the same guards,
		/// filter, skip handling and depth cap.
		/// </summary>
		public void VisitLinkedDtcDopCollection(LinkedDtcDopCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessLinkedDtcDopCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendLinkedDtcDopCollection(diff);
			}

			if (!bSkipElement)
			{
				// The post-hook runs even when the descent was cut off by the depth limit, as long
				// as this element was not skipped.
				PostProcessLinkedDtcDopCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Enumerates the LinkedDtcDopCollection children and dispatches the non-null ones.
		/// </summary>
		protected virtual void DescendLinkedDtcDopCollection(LinkedDtcDopCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for BaseComparamCollection diffs. An early return
		/// leaves mCurDepth and mSkipFirstElement untouched.
		/// </summary>
		public void VisitBaseComparamCollection(BaseComparamCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				// The depth is raised before the pre-hook so that it matches the decrement after
				// the post-hook.
				mCurDepth++;
				PreProcessBaseComparamCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendBaseComparamCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessBaseComparamCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Walks the BaseComparamCollection children in Properties order, calling Accept(this) on
		/// each non-null value.
		/// </summary>
		protected virtual void DescendBaseComparamCollection(BaseComparamCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for FunctionDictionaryCollection diffs, with hooks
		/// around a descent capped at mMaxDepth.
		/// </summary>
		public void VisitFunctionDictionaryCollection(FunctionDictionaryCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessFunctionDictionaryCollection(diff);
			}

			// Only the walk into the children depends on the depth limit; this element's own hooks
			// do not.
			if (mCurDepth <= mMaxDepth)
			{
				DescendFunctionDictionaryCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessFunctionDictionaryCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Dispatches each non-null FunctionDictionaryCollection child back into the visitor
		/// through Accept(this).
		/// </summary>
		protected virtual void DescendFunctionDictionaryCollection(FunctionDictionaryCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for RequestCollection diffs. A diff with Left and Right
		/// both empty returns before IsFiltered is asked.
		/// </summary>
		public void VisitRequestCollection(RequestCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			// The captured value decides the pairing below. True means no increment, no PreProcess
			// and no PostProcess for this element.
			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessRequestCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendRequestCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessRequestCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Walks the RequestCollection children in enumeration order, skipping null entries.
		/// </summary>
		protected virtual void DescendRequestCollection(RequestCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for SegmentCollection diffs: guards, filter, optional
		/// skip, then hooks and a depth-limited descent.
		/// </summary>
		public void VisitSegmentCollection(SegmentCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessSegmentCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				// Every child reached from here is visited with mCurDepth already including this
				// element, unless this element was the skipped root.
				DescendSegmentCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessSegmentCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Hands every non-null SegmentCollection child to Accept(this).
		/// </summary>
		protected virtual void DescendSegmentCollection(SegmentCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for PhysicalVehicleLinkCollection diffs, keeping the
		/// hooks and mCurDepth paired.
		/// </summary>
		public void VisitPhysicalVehicleLinkCollection(PhysicalVehicleLinkCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessPhysicalVehicleLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendPhysicalVehicleLinkCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessPhysicalVehicleLinkCollection(diff);
				// Restoring the depth here lets the next sibling start at the same depth this
				// element started at.
				mCurDepth--;
			}
		}

		/// <summary>
		/// Enumerates the PhysicalVehicleLinkCollection children and dispatches the non-null
		/// values.
		/// </summary>
		protected virtual void DescendPhysicalVehicleLinkCollection(PhysicalVehicleLinkCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for InfoComponentLinkCollection diffs, with the shared
		/// guards and the depth cap.
		/// </summary>
		public void VisitInfoComponentLinkCollection(InfoComponentLinkCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				// The pre-hook comes before any child is visited, so it always precedes the hooks
				// of the children.
				PreProcessInfoComponentLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendInfoComponentLinkCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessInfoComponentLinkCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Walks the InfoComponentLinkCollection children, ignoring null values and keys.
		/// </summary>
		protected virtual void DescendInfoComponentLinkCollection(InfoComponentLinkCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for StateCollection diffs. Null input and input empty
		/// on both sides return before filtering.
		/// </summary>
		public void VisitStateCollection(StateCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessStateCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				// The walk goes into the StateCollection children only while mCurDepth is no
				// greater than mMaxDepth.
				DescendStateCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessStateCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Dispatches each non-null StateCollection child back into the visitor in Properties
		/// order.
		/// </summary>
		protected virtual void DescendStateCollection(StateCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for MatchingParameterCollection diffs, wrapping the
		/// descent in this type's PreProcess and PostProcess hooks.
		/// </summary>
		public void VisitMatchingParameterCollection(MatchingParameterCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			// Copying the flag first keeps the bookkeeping at the end of the method consistent
			// after the field has been cleared.
			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessMatchingParameterCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendMatchingParameterCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessMatchingParameterCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Enumerates the MatchingParameterCollection children and calls Accept(this) on each
		/// non-null one.
		/// </summary>
		protected virtual void DescendMatchingParameterCollection(MatchingParameterCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for RowWrapperCollection diffs: guards, filter,
		/// optional root skip, then depth-tracked hooks and descent.
		/// </summary>
		public void VisitRowWrapperCollection(RowWrapperCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessRowWrapperCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendRowWrapperCollection(diff);
			}

			if (!bSkipElement)
			{
				// The post-hook runs only if the pre-hook ran for this same element.
				PostProcessRowWrapperCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Walks the RowWrapperCollection children and skips any null values.
		/// </summary>
		protected virtual void DescendRowWrapperCollection(RowWrapperCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for ComponentConnectorCollection diffs, with hooks
		/// around a walk that is capped at mMaxDepth.
		/// </summary>
		public void VisitComponentConnectorCollection(ComponentConnectorCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				// Raising the depth here is what lets deeper elements be cut off by the mMaxDepth
				// check.
				mCurDepth++;
				PreProcessComponentConnectorCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendComponentConnectorCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessComponentConnectorCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Dispatches each non-null ComponentConnectorCollection child through Accept(this) in
		/// enumeration order.
		/// </summary>
		protected virtual void DescendComponentConnectorCollection(ComponentConnectorCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for RelatedDiagCommRefCollection diffs. A filtered diff
		/// returns before any hook runs.
		/// </summary>
		public void VisitRelatedDiagCommRefCollection(RelatedDiagCommRefCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessRelatedDiagCommRefCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				// When the limit is exceeded, no child of this element is dispatched at all.
				DescendRelatedDiagCommRefCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessRelatedDiagCommRefCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// Walks the RelatedDiagCommRefCollection children, calling Accept(this) on each non-null
		/// value.
		/// </summary>
		protected virtual void DescendRelatedDiagCommRefCollection(RelatedDiagCommRefCollectionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> entry in diff.Properties)
			{
				if(entry.Value != null)
					entry.Value.Accept(this);
			}
		}

		/// <summary>
		/// Runs the standard Visit sequence for SessionDescCollection diffs: null and
		/// both-sides-empty guards, filtering, then hooks around a depth-limited descent.
		/// </summary>
		public void VisitSessionDescCollection(SessionDescCollectionDiff diff)
		{
			if (diff == null) return;
			if (diff.Left == null || diff.Left.Count() == 0)
			{
				if (diff.Right == null || diff.Right.Count() == 0)
				{
					return;    // The collection of elements is void for both (left and right).
				}
			}

			// Filter selection:
			if (IsFiltered(diff)) { return; }

			// As in every Visit method, the local copy decides whether the PostProcess call and
			// decrement below run.
			bool bSkipElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element!
				mSkipFirstElement = false; // Deactivate Skipping for sub-elements.
			}
			else
			{
				mCurDepth++;
				PreProcessSessionDescCollection(diff);
			}

			// Descends only while the depth stays within mMaxDepth; the hooks run either way
			// unless this element was skipped.
			if (mCurDepth <= mMaxDepth)
			{
				DescendSessionDescCollection(diff);
			}

			if (!bSkipElement)
			{
				PostProcessSessionDescCollection(diff);
				// The decrement balances the earlier increment, so mCurDepth is back to its entry
				// value when the method returns.
				mCurDepth--;
			}
		}
	}
}
