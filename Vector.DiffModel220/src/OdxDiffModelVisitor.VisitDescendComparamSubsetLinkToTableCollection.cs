/*
 * Walks a two-sided diff tree for a group of ODX node kinds and their collection wrappers, with
 * one Visit and Descend pair per kind. Each Visit method drops diffs that are null, have nothing
 * on either side, or are filtered. It then wraps the node in its PreProcess and PostProcess hooks
 * while raising and lowering the shared depth counter mCurDepth, and calls Descend only while that
 * counter is within mMaxDepth. Descend passes every non-null child in the diff's Properties back
 * through Accept(this), which re-enters a Visit method, so the recursion runs through the child
 * types. A single pending mSkipFirstElement flag lets the first node reached be traversed without
 * hooks or a depth step.
 */
using System;
using System.Linq;

namespace Vector.DiffModel220 {
 	public abstract partial class OdxDiffModelVisitor {
		/// <summary>
		/// Runs the sequence shared by every Visit method here: guards, an optional skip of the
		/// first node, a depth increment with pre-processing, a depth-limited descent, then
		/// post-processing and the matching decrement.
		/// </summary>
		public void VisitComparamSubsetLink(ComparamSubsetLinkDiff diff) {
			if (diff == null) {
				return;
			}
			// A diff with neither side present has nothing to compare, so it gets no hooks, no
			// children and no depth change.
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			// A filtered diff is dropped before any state changes, so neither mCurDepth nor
			// mSkipFirstElement is touched by it.
			if (IsFiltered(diff)) {
				return;
			}

			// The flag is copied before being cleared so the post step below knows whether this
			// node skipped its pre step; without the copy, a skipped node would get PostProcess
			// and a decrement that were never matched by PreProcess and an increment.
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				// Worked example: with mCurDepth 0 and mMaxDepth 1, this node is hooked at depth 1
				// and descended; a child is hooked at depth 2 but not descended; both decrements
				// bring the counter back to 0.
				++mCurDepth;
				PreProcessComparamSubsetLink(diff);
			}
			// The limit stops only the descent, not the hooks, so a node one level past mMaxDepth
			// is still pre- and post-processed.
			if (mCurDepth <= mMaxDepth) {
				DescendComparamSubsetLink(diff);
			}
			// Post-processing and the decrement happen only for a node that took the increment,
			// which keeps mCurDepth balanced across the whole walk.
			if (!skipFirstElement) {
				PostProcessComparamSubsetLink(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Each property key is written to mCurrentType before its child is accepted, so code
		/// running during that child's visit can read the key it was reached through; the field is
		/// not restored afterwards and may hold a key set deeper in the tree.
		/// </summary>
		protected virtual void DescendComparamSubsetLink(ComparamSubsetLinkDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Same guard, hook and depth sequence as VisitComparamSubsetLink, bracketed by
		/// PreProcessSnrefToTablerow and PostProcessSnrefToTablerow.
		/// </summary>
		public void VisitSnrefToTablerow(SnrefToTablerowDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			// Worked example: with the flag set and mCurDepth 0 on entry, this node stays at depth
			// 0 without hooks, so its direct children are hooked at depth 1.
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessSnrefToTablerow(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendSnrefToTablerow(diff);
			}
			if (!skipFirstElement) {
				PostProcessSnrefToTablerow(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// A null entry still overwrites mCurrentType but is not visited, so if the last entry is
		/// null its key is what remains in the field.
		/// </summary>
		protected virtual void DescendSnrefToTablerow(SnrefToTablerowDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Guard, skip-first, hooks and depth limit follow the shared Visit pattern for
		/// LengthKeyLink diffs.
		/// </summary>
		public void VisitLengthKeyLink(LengthKeyLinkDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			// IsFiltered is consulted only after the null checks, so it is never given a diff
			// whose two sides are both null.
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				// The pre hook runs after the increment, so it sees this node's own depth, for
				// example 1 when mCurDepth was 0 beforehand.
				++mCurDepth;
				PreProcessLengthKeyLink(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendLengthKeyLink(diff);
			}
			if (!skipFirstElement) {
				// The post hook runs before the decrement, so it sees the same depth value as the
				// pre hook, since every nested visit restores the counter it raised.
				PostProcessLengthKeyLink(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Children are visited in the order Properties enumerates them, and each child's whole
		/// subtree is finished before the next key is written.
		/// </summary>
		protected virtual void DescendLengthKeyLink(LengthKeyLinkDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Visits a UnitLink diff using the shared pattern; only the hook and descend methods
		/// differ from the other node kinds.
		/// </summary>
		public void VisitUnitLink(UnitLinkDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessUnitLink(diff);
			}
			// Because the test is <= and not <, a node sitting exactly at mMaxDepth still has its
			// children visited; those children are hooked at mMaxDepth + 1 but not expanded.
			if (mCurDepth <= mMaxDepth) {
				DescendUnitLink(diff);
			}
			if (!skipFirstElement) {
				PostProcessUnitLink(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// There is no null check on diff itself; the Visit caller has already returned on null, so
		/// any direct caller must pass a non-null diff.
		/// </summary>
		protected virtual void DescendUnitLink(UnitLinkDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Only a diff with both sides null is rejected; a one-sided diff, present only on the left
		/// or only on the right, is traversed like a changed pair.
		/// </summary>
		public void VisitPhysConst(PhysConstDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			// The field is cleared before any child is visited, so unless something sets it again,
			// every child goes through the else branch and only one node per walk is skipped.
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessPhysConst(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendPhysConst(diff);
			}
			if (!skipFirstElement) {
				PostProcessPhysConst(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Being virtual, this can be overridden to limit or reorder the child visits, while the
		/// Visit method still supplies hooks and depth tracking around it.
		/// </summary>
		protected virtual void DescendPhysConst(PhysConstDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to CommRelation diffs.
		/// </summary>
		public void VisitCommRelation(CommRelationDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			// A filtered node hides its entire subtree, because the return comes before Descend.
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessCommRelation(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				// When mMaxDepth is below the starting depth plus one, the first hooked node is
				// never descended, and the walk ends with that node's hooks.
				DescendCommRelation(diff);
			}
			if (!skipFirstElement) {
				PostProcessCommRelation(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Each non-null child dispatches through Accept, so the Visit method that runs is chosen
		/// by the child's own type, not by this one.
		/// </summary>
		protected virtual void DescendCommRelation(CommRelationDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to ComparamSubset diffs.
		/// </summary>
		public void VisitComparamSubset(ComparamSubsetDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessComparamSubset(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendComparamSubset(diff);
			}
			if (!skipFirstElement) {
				PostProcessComparamSubset(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Null values are skipped rather than passed to Accept, which would otherwise be invoked
		/// on a null reference.
		/// </summary>
		protected virtual void DescendComparamSubset(ComparamSubsetDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to Odxlink diffs.
		/// </summary>
		public void VisitOdxlink(OdxlinkDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessOdxlink(diff);
			}
			// mCurDepth has already been raised for this node unless it is the skipped first
			// element, so the comparison uses this node's own depth.
			if (mCurDepth <= mMaxDepth) {
				DescendOdxlink(diff);
			}
			if (!skipFirstElement) {
				PostProcessOdxlink(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Every property key is written to mCurrentType whether or not its child is present.
		/// </summary>
		protected virtual void DescendOdxlink(OdxlinkDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to SubComponent diffs.
		/// </summary>
		public void VisitSubComponent(SubComponentDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessSubComponent(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendSubComponent(diff);
			}
			if (!skipFirstElement) {
				PostProcessSubComponent(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// An empty Properties collection yields no child visits but, unlike null, still runs the
		/// loop setup.
		/// </summary>
		protected virtual void DescendSubComponent(SubComponentDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to NegOffset diffs.
		/// </summary>
		public void VisitNegOffset(NegOffsetDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessNegOffset(diff);
			}
			// Depth gating here prunes only this node's children; its siblings are still reached
			// by the parent's loop.
			if (mCurDepth <= mMaxDepth) {
				DescendNegOffset(diff);
			}
			if (!skipFirstElement) {
				PostProcessNegOffset(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Children are handed to Accept one at a time on the calling thread, so the shared fields
		/// are changed in strict nesting order.
		/// </summary>
		protected virtual void DescendNegOffset(NegOffsetDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to DtcConnector diffs.
		/// </summary>
		public void VisitDtcConnector(DtcConnectorDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessDtcConnector(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendDtcConnector(diff);
			}
			if (!skipFirstElement) {
				PostProcessDtcConnector(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Descends into the DtcConnector properties, tagging each with its key in mCurrentType.
		/// </summary>
		protected virtual void DescendDtcConnector(DtcConnectorDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to State diffs.
		/// </summary>
		public void VisitState(StateDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessState(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendState(diff);
			}
			if (!skipFirstElement) {
				PostProcessState(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Descends into the State properties; keys of null children are recorded but not visited.
		/// </summary>
		protected virtual void DescendState(StateDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to CompuScale diffs.
		/// </summary>
		public void VisitCompuScale(CompuScaleDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessCompuScale(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendCompuScale(diff);
			}
			if (!skipFirstElement) {
				PostProcessCompuScale(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Descends into the CompuScale properties in enumeration order.
		/// </summary>
		protected virtual void DescendCompuScale(CompuScaleDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to VehicleInfoSpec diffs.
		/// </summary>
		public void VisitVehicleInfoSpec(VehicleInfoSpecDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessVehicleInfoSpec(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendVehicleInfoSpec(diff);
			}
			if (!skipFirstElement) {
				PostProcessVehicleInfoSpec(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Descends into the VehicleInfoSpec properties, setting mCurrentType before each child.
		/// </summary>
		protected virtual void DescendVehicleInfoSpec(VehicleInfoSpecDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to ComparamSpecLink diffs.
		/// </summary>
		public void VisitComparamSpecLink(ComparamSpecLinkDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessComparamSpecLink(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendComparamSpecLink(diff);
			}
			if (!skipFirstElement) {
				PostProcessComparamSpecLink(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Descends into the ComparamSpecLink properties.
		/// </summary>
		protected virtual void DescendComparamSpecLink(ComparamSpecLinkDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to DatablockLink diffs.
		/// </summary>
		public void VisitDatablockLink(DatablockLinkDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessDatablockLink(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendDatablockLink(diff);
			}
			if (!skipFirstElement) {
				PostProcessDatablockLink(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Descends into the DatablockLink properties.
		/// </summary>
		protected virtual void DescendDatablockLink(DatablockLinkDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to IdentIfLink diffs.
		/// </summary>
		public void VisitIdentIfLink(IdentIfLinkDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessIdentIfLink(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendIdentIfLink(diff);
			}
			if (!skipFirstElement) {
				PostProcessIdentIfLink(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Descends into the IdentIfLink properties.
		/// </summary>
		protected virtual void DescendIdentIfLink(IdentIfLinkDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to TableRow diffs.
		/// </summary>
		public void VisitTableRow(TableRowDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessTableRow(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendTableRow(diff);
			}
			if (!skipFirstElement) {
				PostProcessTableRow(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Descends into the TableRow properties, writing each key before its child is visited.
		/// </summary>
		protected virtual void DescendTableRow(TableRowDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to DynEndDopRef diffs.
		/// </summary>
		public void VisitDynEndDopRef(DynEndDopRefDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessDynEndDopRef(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendDynEndDopRef(diff);
			}
			if (!skipFirstElement) {
				PostProcessDynEndDopRef(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Descends into the DynEndDopRef properties.
		/// </summary>
		protected virtual void DescendDynEndDopRef(DynEndDopRefDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to UnitSpec diffs.
		/// </summary>
		public void VisitUnitSpec(UnitSpecDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessUnitSpec(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendUnitSpec(diff);
			}
			if (!skipFirstElement) {
				PostProcessUnitSpec(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Descends into the UnitSpec properties.
		/// </summary>
		protected virtual void DescendUnitSpec(UnitSpecDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Applies the shared Visit pattern to Snref diffs.
		/// </summary>
		public void VisitSnref(SnrefDiff diff) {
			if (diff == null) {
				return;
			}
			if ((diff.Left == null) && (diff.Right == null)) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessSnref(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendSnref(diff);
			}
			if (!skipFirstElement) {
				PostProcessSnref(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Descends into the Snref properties.
		/// </summary>
		protected virtual void DescendSnref(SnrefDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				mCurrentType = element.Key;
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// The collection variant of the Visit pattern: it differs only in treating an empty side
		/// like a missing one and in not tagging children with mCurrentType.
		/// </summary>
		public void VisitCompanyDocInfoCollection(CompanyDocInfoCollectionDiff diff) {
			if (diff == null) {
				return;
			}
			// A side counts as absent when it is null or has no elements, so a diff with an empty
			// left and a null right returns here, while one element on either side lets it
			// continue; Count() may enumerate the whole side.
			if (((diff.Left == null) || (diff.Left.Count() == 0)) && 
			    ((diff.Right == null) || (diff.Right.Count() == 0))) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessCompanyDocInfoCollection(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendCompanyDocInfoCollection(diff);
			}
			if (!skipFirstElement) {
				PostProcessCompanyDocInfoCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Unlike the single-node Descend methods, mCurrentType is left untouched, so each element
		/// sees the key under which the collection itself was reached.
		/// </summary>
		protected virtual void DescendCompanyDocInfoCollection(CompanyDocInfoCollectionDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Collection variant of the Visit pattern for state transition collections.
		/// </summary>
		public void VisitStateTransitionCollection(StateTransitionCollectionDiff diff) {
			if (diff == null) {
				return;
			}
			if (((diff.Left == null) || (diff.Left.Count() == 0)) && 
			    ((diff.Right == null) || (diff.Right.Count() == 0))) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessStateTransitionCollection(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendStateTransitionCollection(diff);
			}
			if (!skipFirstElement) {
				PostProcessStateTransitionCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Visits each non-null element without changing mCurrentType.
		/// </summary>
		protected virtual void DescendStateTransitionCollection(StateTransitionCollectionDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Collection variant of the Visit pattern for input parameter collections.
		/// </summary>
		public void VisitInputParamCollection(InputParamCollectionDiff diff) {
			if (diff == null) {
				return;
			}
			// Two empty sides count the same as two null sides, so an unchanged empty list
			// produces no hooks.
			if (((diff.Left == null) || (diff.Left.Count() == 0)) && 
			    ((diff.Right == null) || (diff.Right.Count() == 0))) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessInputParamCollection(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendInputParamCollection(diff);
			}
			if (!skipFirstElement) {
				PostProcessInputParamCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Visits each non-null element; elements keep the mCurrentType value set above the
		/// collection.
		/// </summary>
		protected virtual void DescendInputParamCollection(InputParamCollectionDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Collection variant of the Visit pattern for OutParamIfLink collections.
		/// </summary>
		public void VisitOutParamIfLinkCollection(OutParamIfLinkCollectionDiff diff) {
			if (diff == null) {
				return;
			}
			if (((diff.Left == null) || (diff.Left.Count() == 0)) && 
			    ((diff.Right == null) || (diff.Right.Count() == 0))) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessOutParamIfLinkCollection(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendOutParamIfLinkCollection(diff);
			}
			if (!skipFirstElement) {
				PostProcessOutParamIfLinkCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Visits each non-null element of the collection diff.
		/// </summary>
		protected virtual void DescendOutParamIfLinkCollection(OutParamIfLinkCollectionDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Collection variant of the Visit pattern for session collections.
		/// </summary>
		public void VisitSessionCollection(SessionCollectionDiff diff) {
			if (diff == null) {
				return;
			}
			if (((diff.Left == null) || (diff.Left.Count() == 0)) && 
			    ((diff.Right == null) || (diff.Right.Count() == 0))) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessSessionCollection(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendSessionCollection(diff);
			}
			if (!skipFirstElement) {
				PostProcessSessionCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Visits each non-null element of the session collection diff.
		/// </summary>
		protected virtual void DescendSessionCollection(SessionCollectionDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Collection variant of the Visit pattern for team member collections.
		/// </summary>
		public void VisitTeamMemberCollection(TeamMemberCollectionDiff diff) {
			if (diff == null) {
				return;
			}
			if (((diff.Left == null) || (diff.Left.Count() == 0)) && 
			    ((diff.Right == null) || (diff.Right.Count() == 0))) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessTeamMemberCollection(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendTeamMemberCollection(diff);
			}
			if (!skipFirstElement) {
				PostProcessTeamMemberCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Visits each non-null element of the team member collection diff.
		/// </summary>
		protected virtual void DescendTeamMemberCollection(TeamMemberCollectionDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Collection variant of the Visit pattern for sub-component pattern collections.
		/// </summary>
		public void VisitSubComponentPatternCollection(SubComponentPatternCollectionDiff diff) {
			if (diff == null) {
				return;
			}
			if (((diff.Left == null) || (diff.Left.Count() == 0)) && 
			    ((diff.Right == null) || (diff.Right.Count() == 0))) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessSubComponentPatternCollection(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendSubComponentPatternCollection(diff);
			}
			if (!skipFirstElement) {
				PostProcessSubComponentPatternCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Visits each non-null element of the sub-component pattern collection diff.
		/// </summary>
		protected virtual void DescendSubComponentPatternCollection(SubComponentPatternCollectionDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Collection variant of the Visit pattern for modification collections.
		/// </summary>
		public void VisitModificationCollection(ModificationCollectionDiff diff) {
			if (diff == null) {
				return;
			}
			if (((diff.Left == null) || (diff.Left.Count() == 0)) && 
			    ((diff.Right == null) || (diff.Right.Count() == 0))) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessModificationCollection(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendModificationCollection(diff);
			}
			if (!skipFirstElement) {
				PostProcessModificationCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Visits each non-null element of the modification collection diff.
		/// </summary>
		protected virtual void DescendModificationCollection(ModificationCollectionDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Collection variant of the Visit pattern for company data collections.
		/// </summary>
		public void VisitCompanyDataCollection(CompanyDataCollectionDiff diff) {
			if (diff == null) {
				return;
			}
			if (((diff.Left == null) || (diff.Left.Count() == 0)) && 
			    ((diff.Right == null) || (diff.Right.Count() == 0))) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessCompanyDataCollection(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendCompanyDataCollection(diff);
			}
			if (!skipFirstElement) {
				PostProcessCompanyDataCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Visits each non-null element of the company data collection diff.
		/// </summary>
		protected virtual void DescendCompanyDataCollection(CompanyDataCollectionDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Collection variant of the Visit pattern for table collections; the collection node takes
		/// one depth level of its own, so its elements are hooked one level deeper than it is.
		/// </summary>
		public void VisitTableCollection(TableCollectionDiff diff) {
			if (diff == null) {
				return;
			}
			if (((diff.Left == null) || (diff.Left.Count() == 0)) && 
			    ((diff.Right == null) || (diff.Right.Count() == 0))) {
				return;
			}
			if (IsFiltered(diff)) {
				return;
			}

			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement) {
				mSkipFirstElement = false;
			} else {
				++mCurDepth;
				PreProcessTableCollection(diff);
			}
			if (mCurDepth <= mMaxDepth) {
				DescendTableCollection(diff);
			}
			if (!skipFirstElement) {
				PostProcessTableCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Visits each non-null element of the table collection diff, with mCurrentType unchanged.
		/// </summary>
		protected virtual void DescendTableCollection(TableCollectionDiff diff) {
			if (diff.Properties == null) {
				return;
			}
			foreach (var element in diff.Properties) {
				if (element.Value != null) {
					element.Value.Accept(this);
				}
			}
		}
	}
}
