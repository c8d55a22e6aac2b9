/*
 * Walks a tree of diff elements, with one Visit and one Descend method for each element kind, all
 * following the same steps. A Visit method drops null, sideless or filtered diffs, raises
 * mCurDepth and calls the kind's PreProcess hook. While the depth stays within mMaxDepth it hands
 * off to the matching Descend method, then calls PostProcess and lowers the depth again. Each
 * Descend method records every property key in mCurrentType and passes each non-null child to that
 * child's Accept with this visitor, so recursion runs through the children themselves.
 * mSkipFirstElement lets the first element reached stay outside both the depth count and the
 * hooks.
 */
using System.Collections.Generic;

namespace Vector.DiffModel201
{
	public abstract partial class OdxDiffModelVisitor
	{	
		
		/// <summary>
		/// The three guards come first, so a rejected diff changes no state and leaves mCurDepth
		/// and mSkipFirstElement exactly as the caller set them.
		/// </summary>
		public void VisitOdxElement(OdxElementDiff diff)
		{
			if (diff == null)
			{
				return;
			}

			// A diff with neither a Left nor a Right side has nothing to compare, so it and its
			// whole subtree are dropped without any hook call.
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
			// Filtering also removes the whole subtree, because the return happens before any
			// descent.
			if (IsFiltered(diff))
			{
				return;
			}

			// The flag is copied because it is cleared just below. Without the copy, the closing
			// check would see false, call PostProcessOdxElement and lower mCurDepth for a call
			// that never raised it, leaving the depth one too low.
			bool wasSkipped = mSkipFirstElement;

			// While the flag is set, the first element reached only passes through: it gets no
			// depth step and no PreProcess or PostProcess call. Its children are still descended,
			// and because the flag is already cleared they are counted normally.
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				// Depth rises before the hook, so PreProcessOdxElement sees this element's own
				// level; for example, starting from 0 the root reads 1 and its direct children
				// read 2.
				mCurDepth++;
				PreProcessOdxElement(diff);
			}

			// The limit stops only the descent, not the hooks. With mMaxDepth 1 and a start of 0,
			// the root at depth 1 descends, and a child at depth 2 still gets both hooks but its
			// properties are never walked. With mSkipFirstElement set, the root stays at 0, so one
			// more level is walked.
			if (mCurDepth <= mMaxDepth)
			{
				DescendOdxElement(diff);
			}

			// The post hook runs after every child has finished, and the decrement restores
			// mCurDepth to its entry value so that siblings are counted at the same level.
			if (!wasSkipped)
			{
				PostProcessOdxElement(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Walks the properties in the order the Properties collection enumerates them. A subclass
		/// can override this to change which children are reached, while the depth and hook
		/// bookkeeping in VisitOdxElement stays the same.
		/// </summary>
		protected virtual void DescendOdxElement(OdxElementDiff diff)
		{
			// An element with no property collection is treated as a leaf, so descending into it
			// does nothing instead of failing.
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				// mCurrentType is set before the null check, so a null child still leaves its key
				// behind. The key is not restored after the child returns, so after the loop it
				// holds the last key set, which may belong to a descendant.
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					// The child chooses the visit through its own Accept and receives this same
					// visitor, so it shares the depth, skip and current-key state.
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// Same guard, skip, depth and hook sequence as VisitOdxElement, with PreProcessLengthKey
		/// and PostProcessLengthKey around the descent.
		/// </summary>
		public void VisitLengthKey(LengthKeyDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessLengthKey(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendLengthKey(diff);
			}

			if (!wasSkipped)
			{
				PostProcessLengthKey(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Children of a LengthKeyDiff are dispatched in key order, and each key is stored in
		/// mCurrentType just before its child's Accept.
		/// </summary>
		protected virtual void DescendLengthKey(LengthKeyDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// A UnionValueDiff that is null, sideless or filtered returns before mCurDepth is touched,
		/// which keeps the depth count balanced.
		/// </summary>
		public void VisitUnionValue(UnionValueDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessUnionValue(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendUnionValue(diff);
			}

			if (!wasSkipped)
			{
				PostProcessUnionValue(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// A null Properties collection ends the descent of a UnionValueDiff without visiting
		/// anything.
		/// </summary>
		protected virtual void DescendUnionValue(UnionValueDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// A MatchingParameterDiff at depth mMaxDepth plus one still gets both hooks, but
		/// DescendMatchingParameter is not called for it.
		/// </summary>
		public void VisitMatchingParameter(MatchingParameterDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessMatchingParameter(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendMatchingParameter(diff);
			}

			if (!wasSkipped)
			{
				PostProcessMatchingParameter(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Null entries among a MatchingParameterDiff's properties are passed over; only their key
		/// is recorded.
		/// </summary>
		protected virtual void DescendMatchingParameter(MatchingParameterDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// If this DataformatDiff is the first element after mSkipFirstElement was set, neither
		/// hook fires and its children start from the unchanged depth.
		/// </summary>
		public void VisitDataformat(DataformatDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessDataformat(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDataformat(diff);
			}

			if (!wasSkipped)
			{
				PostProcessDataformat(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// When a DataformatDiff child's Accept begins, mCurrentType holds the key that child is
		/// stored under.
		/// </summary>
		protected virtual void DescendDataformat(DataformatDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// PostProcessProtocolRef runs only when PreProcessProtocolRef ran in the same call, so the
		/// two hooks always come in pairs.
		/// </summary>
		public void VisitProtocolRef(ProtocolRefDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessProtocolRef(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendProtocolRef(diff);
			}

			if (!wasSkipped)
			{
				PostProcessProtocolRef(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Overriding this lets a subclass limit which ProtocolRefDiff properties are walked;
		/// VisitProtocolRef still applies the depth limit before calling it.
		/// </summary>
		protected virtual void DescendProtocolRef(ProtocolRefDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// Depth for an EcuGroupDiff goes up by one on entry and down by one on exit, so after the
		/// call mCurDepth equals its entry value.
		/// </summary>
		public void VisitEcuGroup(EcuGroupDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessEcuGroup(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendEcuGroup(diff);
			}

			if (!wasSkipped)
			{
				PostProcessEcuGroup(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Child Accept calls recurse inside this loop, so the next key is recorded only after the
		/// previous child's whole subtree is done.
		/// </summary>
		protected virtual void DescendEcuGroup(EcuGroupDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// A BaseVariantRefDiff with only one of Left or Right set passes the side check; it is
		/// dropped only when both are null.
		/// </summary>
		public void VisitBaseVariantRef(BaseVariantRefDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessBaseVariantRef(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendBaseVariantRef(diff);
			}

			if (!wasSkipped)
			{
				PostProcessBaseVariantRef(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// If Properties is non-null but empty, the loop body never runs and mCurrentType keeps its
		/// earlier value.
		/// </summary>
		protected virtual void DescendBaseVariantRef(BaseVariantRefDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// The depth check follows the increment, so with mMaxDepth 0 and a start of 0 the root
		/// PosResponseLinkDiff gets its hooks but none of its properties are walked.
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

			bool wasSkipped = mSkipFirstElement;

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

			if (!wasSkipped)
			{
				PostProcessPosResponseLink(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Each property of a PosResponseLinkDiff is handed on whole; this method reads nothing
		/// from the child beyond the null test.
		/// </summary>
		protected virtual void DescendPosResponseLink(PosResponseLinkDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// IsFiltered runs only after the null checks, so it never receives a null
		/// CompanyDocInfoDiff or one without sides.
		/// </summary>
		public void VisitCompanyDocInfo(CompanyDocInfoDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessCompanyDocInfo(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendCompanyDocInfo(diff);
			}

			if (!wasSkipped)
			{
				PostProcessCompanyDocInfo(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Non-null CompanyDocInfoDiff properties are each visited once per entry, in enumeration
		/// order.
		/// </summary>
		protected virtual void DescendCompanyDocInfo(CompanyDocInfoDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// The skip flag is read once and cleared before the descent, so the children of this
		/// ChecksumDiff never see the flag that this call consumed.
		/// </summary>
		public void VisitChecksum(ChecksumDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessChecksum(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendChecksum(diff);
			}

			if (!wasSkipped)
			{
				PostProcessChecksum(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// The key and the child come from the same pair, so mCurrentType names the property of the
		/// ChecksumDiff child being dispatched.
		/// </summary>
		protected virtual void DescendChecksum(ChecksumDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// Example: entering with mCurDepth 2 and mMaxDepth 3 gives the AllValueDiff depth 3, which
		/// still descends, while its children at depth 4 only get hooks.
		/// </summary>
		public void VisitAllValue(AllValueDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessAllValue(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendAllValue(diff);
			}

			if (!wasSkipped)
			{
				PostProcessAllValue(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// There is no depth test here; DescendAllValue relies on VisitAllValue checking mMaxDepth
		/// first, so a direct call from a subclass walks the properties without that check.
		/// </summary>
		protected virtual void DescendAllValue(AllValueDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// The hooks bracket the descent: PreProcessDtcDop runs before any child of the DtcDopDiff
		/// is visited, and PostProcessDtcDop runs after all of them are.
		/// </summary>
		public void VisitDtcDop(DtcDopDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessDtcDop(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDtcDop(diff);
			}

			if (!wasSkipped)
			{
				PostProcessDtcDop(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// A DtcDopDiff child that is null is skipped silently and does not interrupt the loop over
		/// the remaining keys.
		/// </summary>
		protected virtual void DescendDtcDop(DtcDopDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// As with the other kinds, an early return for a VariableGroupDiff skips both hooks and
		/// leaves the depth untouched.
		/// </summary>
		public void VisitVariableGroup(VariableGroupDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessVariableGroup(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendVariableGroup(diff);
			}

			if (!wasSkipped)
			{
				PostProcessVariableGroup(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Every child of a VariableGroupDiff is one level deeper than the group itself, because
		/// its own Visit call performs the increment.
		/// </summary>
		protected virtual void DescendVariableGroup(VariableGroupDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// When mSkipFirstElement is false on entry, an EcuMemDiff gets the full sequence:
		/// increment, pre hook, optional descent, post hook, decrement.
		/// </summary>
		public void VisitEcuMem(EcuMemDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessEcuMem(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendEcuMem(diff);
			}

			if (!wasSkipped)
			{
				PostProcessEcuMem(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Descent into an EcuMemDiff goes depth first: each child's subtree is finished before the
		/// next key is taken.
		/// </summary>
		protected virtual void DescendEcuMem(EcuMemDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// The ValueDiff hooks see the same mCurDepth value, because the decrement happens only
		/// after PostProcessValue.
		/// </summary>
		public void VisitValue(ValueDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessValue(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendValue(diff);
			}

			if (!wasSkipped)
			{
				PostProcessValue(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// A ValueDiff with no Properties collection is a leaf here, even if it has both sides.
		/// </summary>
		protected virtual void DescendValue(ValueDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// With mSkipFirstElement set on entry, an ExpectedIdentDiff does not change the depth, so
		/// its children count from the depth the caller had.
		/// </summary>
		public void VisitExpectedIdent(ExpectedIdentDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessExpectedIdent(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendExpectedIdent(diff);
			}

			if (!wasSkipped)
			{
				PostProcessExpectedIdent(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// The last key assigned in this loop stays in mCurrentType after DescendExpectedIdent
		/// returns, unless a later call overwrites it.
		/// </summary>
		protected virtual void DescendExpectedIdent(ExpectedIdentDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// A filtered TableStructDiff is cut off together with all its properties, since the
		/// descent is never reached.
		/// </summary>
		public void VisitTableStruct(TableStructDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessTableStruct(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendTableStruct(diff);
			}

			if (!wasSkipped)
			{
				PostProcessTableStruct(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// The properties of a TableStructDiff are dispatched through Accept, so each child gets
		/// the Visit method for its own kind rather than this one.
		/// </summary>
		protected virtual void DescendTableStruct(TableStructDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// The depth comparison uses less-or-equal, so a DynIdDefModeInfoDiff at exactly mMaxDepth
		/// still has its properties walked.
		/// </summary>
		public void VisitDynIdDefModeInfo(DynIdDefModeInfoDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessDynIdDefModeInfo(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDynIdDefModeInfo(diff);
			}

			if (!wasSkipped)
			{
				PostProcessDynIdDefModeInfo(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// The loop does not check the depth itself; children deeper than the limit are cut off
		/// inside their own Visit calls.
		/// </summary>
		protected virtual void DescendDynIdDefModeInfo(DynIdDefModeInfoDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// The NegResponseDiff hooks are skipped only for the pass-through element; every other
		/// accepted NegResponseDiff gets both hooks.
		/// </summary>
		public void VisitNegResponse(NegResponseDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessNegResponse(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendNegResponse(diff);
			}

			if (!wasSkipped)
			{
				PostProcessNegResponse(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Keys of a NegResponseDiff are stored even for null children, so hooks later in the walk
		/// may see such a key in mCurrentType.
		/// </summary>
		protected virtual void DescendNegResponse(NegResponseDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// A HierarchyElementLinkDiff adds exactly one level to the depth count unless it is the
		/// pass-through first element.
		/// </summary>
		public void VisitHierarchyElementLink(HierarchyElementLinkDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessHierarchyElementLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendHierarchyElementLink(diff);
			}

			if (!wasSkipped)
			{
				PostProcessHierarchyElementLink(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Overriding DescendHierarchyElementLink can prune links, but the null-Properties return
		/// and the key recording then have to be kept by the override.
		/// </summary>
		protected virtual void DescendHierarchyElementLink(HierarchyElementLinkDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// Example with a start of 0, mMaxDepth 2 and no skip: a PhysicalDimensionLinkDiff reached
		/// as a grandchild sits at depth 3 and gets hooks but no descent.
		/// </summary>
		public void VisitPhysicalDimensionLink(PhysicalDimensionLinkDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessPhysicalDimensionLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendPhysicalDimensionLink(diff);
			}

			if (!wasSkipped)
			{
				PostProcessPhysicalDimensionLink(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Properties of a PhysicalDimensionLinkDiff are dispatched in the order the collection
		/// enumerates them.
		/// </summary>
		protected virtual void DescendPhysicalDimensionLink(PhysicalDimensionLinkDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// As for every kind, a MultipleEcuJobDiff with both sides null is ignored before filtering
		/// or depth changes.
		/// </summary>
		public void VisitMultipleEcuJob(MultipleEcuJobDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessMultipleEcuJob(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendMultipleEcuJob(diff);
			}

			if (!wasSkipped)
			{
				PostProcessMultipleEcuJob(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Each non-null child of a MultipleEcuJobDiff is visited with this visitor, so the
		/// mCurDepth value it sees on entry equals this job's depth.
		/// </summary>
		protected virtual void DescendMultipleEcuJob(MultipleEcuJobDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// When a LengthDescriptorDiff passes through as the first element, the call still descends
		/// as long as the unchanged depth is within mMaxDepth.
		/// </summary>
		public void VisitLengthDescriptor(LengthDescriptorDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessLengthDescriptor(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendLengthDescriptor(diff);
			}

			if (!wasSkipped)
			{
				PostProcessLengthDescriptor(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// The key and value of each pair are taken together, so the key recorded always belongs to
		/// the child about to be visited.
		/// </summary>
		protected virtual void DescendLengthDescriptor(LengthDescriptorDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// A DtcDiff at the depth limit is reported to both hooks, but its properties are reached
		/// only while mCurDepth is at most mMaxDepth.
		/// </summary>
		public void VisitDtc(DtcDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessDtc(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDtc(diff);
			}

			if (!wasSkipped)
			{
				PostProcessDtc(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Null children of a DtcDiff are skipped; the iteration order of the properties decides
		/// the order of the visits.
		/// </summary>
		protected virtual void DescendDtc(DtcDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// PostProcessElementId runs only when the saved copy shows this call was not the
		/// pass-through, matching the earlier pre hook.
		/// </summary>
		public void VisitElementId(ElementIdDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessElementId(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendElementId(diff);
			}

			if (!wasSkipped)
			{
				PostProcessElementId(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// A null Properties collection ends the descent of an ElementIdDiff before mCurrentType
		/// changes.
		/// </summary>
		protected virtual void DescendElementId(ElementIdDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// Rejected FwSignatureDiff values leave the skip flag set, so the pass-through moves on to
		/// the next accepted element.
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

			bool wasSkipped = mSkipFirstElement;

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

			if (!wasSkipped)
			{
				PostProcessFwSignature(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Children of a FwSignatureDiff are visited one at a time, each fully before the next.
		/// </summary>
		protected virtual void DescendFwSignature(FwSignatureDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// The EnvDataDiff entry follows the same pattern: guards, flag copy, depth and pre hook,
		/// bounded descent, post hook and decrement.
		/// </summary>
		public void VisitEnvData(EnvDataDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessEnvData(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendEnvData(diff);
			}

			if (!wasSkipped)
			{
				PostProcessEnvData(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// A descendant's keys may overwrite mCurrentType during a child's visit, but each new
		/// iteration sets it back to this EnvDataDiff's own key.
		/// </summary>
		protected virtual void DescendEnvData(EnvDataDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// An ExternFlashdataDiff that is not the pass-through raises mCurDepth by one for the
		/// duration of its subtree.
		/// </summary>
		public void VisitExternFlashdata(ExternFlashdataDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessExternFlashdata(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendExternFlashdata(diff);
			}

			if (!wasSkipped)
			{
				PostProcessExternFlashdata(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Properties of an ExternFlashdataDiff are visited in enumeration order, and null values
		/// are skipped.
		/// </summary>
		protected virtual void DescendExternFlashdata(ExternFlashdataDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// An EcuMemLinkDiff with both sides null is dropped before IsFiltered is asked and before
		/// any state changes.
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

			bool wasSkipped = mSkipFirstElement;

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

			if (!wasSkipped)
			{
				PostProcessEcuMemLink(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Each EcuMemLinkDiff child starts its own visit with mCurrentType set to the key it is
		/// stored under.
		/// </summary>
		protected virtual void DescendEcuMemLink(EcuMemLinkDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// For an InParamIfLinkDiff, the saved flag copy decides whether the post hook and the
		/// decrement run, so they mirror the increment and pre hook of this same call.
		/// </summary>
		public void VisitInParamIfLink(InParamIfLinkDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessInParamIfLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendInParamIfLink(diff);
			}

			if (!wasSkipped)
			{
				PostProcessInParamIfLink(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// This walks only the immediate properties of an InParamIfLinkDiff; deeper levels are
		/// reached through the children's own Accept calls.
		/// </summary>
		protected virtual void DescendInParamIfLink(InParamIfLinkDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
		/// <summary>
		/// A FlashClassLinkDiff that passes the guards gets the same skip, depth and hook treatment
		/// as every other kind.
		/// </summary>
		public void VisitFlashClassLink(FlashClassLinkDiff diff)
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

			bool wasSkipped = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessFlashClassLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendFlashClassLink(diff);
			}

			if (!wasSkipped)
			{
				PostProcessFlashClassLink(diff);
				mCurDepth--;
			}			
		}

		/// <summary>
		/// Children of a FlashClassLinkDiff are dispatched in enumeration order, with the key
		/// recorded in mCurrentType before each Accept and nothing done for null values.
		/// </summary>
		protected virtual void DescendFlashClassLink(FlashClassLinkDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}
			
			foreach (KeyValuePair<string, IDiffElement> pair in diff.Properties)
			{
				mCurrentType = pair.Key;
				IDiffElement child = pair.Value;
				if (child != null)
				{
					child.Accept(this);
				}
			}
		}
		
		
	}
}
