using System;
using System.Collections.Generic;
using System.Linq;



namespace Vector.DiffModel201
{
	public abstract partial class OdxDiffModelVisitor
	{
		/// <summary>
		/// process a unit collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitUnitCollection(UnitCollectionDiff diff)
		{
			// A null diff is ignored, so callers may pass absent children without checking.
			if (diff == null) return;
			// A collection whose Left and Right are both null or empty is dropped before any hook
			// and before the skip flag is read, so a pending skip carries over to the next
			// non-empty collection. Count() enumerates each side in full to get its length.
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			// A filtered collection is not entered at all: no hooks, no children, no depth change,
			// and the skip flag stays as it is.
			if (IsFiltered(diff)) return;

			// The flag is captured before it is cleared, so the closing block below can tell
			// whether this call skipped the hooks. Reading mSkipFirstElement there instead would
			// always see false, and would run PostProcess and the decrement without a matching
			// PreProcess and increment.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				// Clearing here limits the skip to one element. The first collection that passes
				// the null, empty and filter checks gets no hooks and no depth step, while its
				// children and every later element are handled normally.
				mSkipFirstElement = false;
			}
			else
			{
				// The level is raised before the hook runs, so PreProcess and every child see the
				// depth that includes this collection.
				mCurDepth++;
				// Called once per visited collection, before any child, and never for the element
				// that consumes the skip flag.
				PreProcessUnitCollection(diff);
			}

			// Only the descent is gated by depth; PreProcess and PostProcess still run for an
			// element past the limit. Example: with mMaxDepth 2 and mCurDepth 2 on entry, the
			// increment makes it 3, so the hooks fire but no child is visited. A skipped element
			// is checked at the unchanged depth.
			if (mCurDepth <= mMaxDepth)
				DescendUnitCollection(diff);

			// Post-processing and the decrement are paired with the increment and PreProcess
			// above; both run or neither does, so mCurDepth is back at its entry value when this
			// call returns.
			if (!hadSkippedFirstElement)
			{
				PostProcessUnitCollection(diff);
				// Restores the level raised by the increment above.
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendUnitCollection(UnitCollectionDiff diff)
		{
			// A collection without a Properties map has nothing to descend into, even when Left or
			// Right holds items.
			if (diff.Properties == null) return;
			// Children are visited in the enumeration order of Properties; the key is not used
			// here.
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				// Accept dispatches back into this visitor through the child's own Visit method,
				// so depth, filtering and the skip flag apply to each child in turn. Null entries
				// are passed over.
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a diag variable proxy collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitDiagVariableProxyCollection(DiagVariableProxyCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Same skip-once rule as VisitUnitCollection: hooks and the depth step are left out
			// only for the element that clears the flag.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessDiagVariableProxyCollection(diff);
			}

			// Hooks still run when this check fails; only the children are cut off.
			if (mCurDepth <= mMaxDepth)
				DescendDiagVariableProxyCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessDiagVariableProxyCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendDiagVariableProxyCollection(DiagVariableProxyCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a related diag comm ref collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitRelatedDiagCommRefCollection(RelatedDiagCommRefCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// The saved flag keeps PostProcess and the decrement matched with what ran on entry.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessRelatedDiagCommRefCollection(diff);
			}

			// Past mMaxDepth the hooks run but the children are not visited.
			if (mCurDepth <= mMaxDepth)
				DescendRelatedDiagCommRefCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessRelatedDiagCommRefCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendRelatedDiagCommRefCollection(RelatedDiagCommRefCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a matching component collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitMatchingComponentCollection(MatchingComponentCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Captured before the flag is cleared, so exactly one element is skipped and the close
			// stays balanced.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessMatchingComponentCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendMatchingComponentCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessMatchingComponentCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendMatchingComponentCollection(MatchingComponentCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a session desc collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitSessionDescCollection(SessionDescCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Same pairing as the other collection visits: no hooks and no depth step only for the
			// element that clears the flag.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessSessionDescCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendSessionDescCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessSessionDescCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendSessionDescCollection(SessionDescCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a DataObjectProp collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitDataObjectPropCollection(DataObjectPropCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Saved before clearing so the closing block matches the entry block.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessDataObjectPropCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendDataObjectPropCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessDataObjectPropCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendDataObjectPropCollection(DataObjectPropCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a matching parameter collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitMatchingParameterCollection(MatchingParameterCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// The skip applies only to the first element that gets past the empty and filter
			// checks.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessMatchingParameterCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendMatchingParameterCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessMatchingParameterCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendMatchingParameterCollection(MatchingParameterCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a ecu shared data link collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitEcuSharedDataLinkCollection(EcuSharedDataLinkCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Same skip-once and depth rules as the other collection visits.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessEcuSharedDataLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendEcuSharedDataLinkCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessEcuSharedDataLinkCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendEcuSharedDataLinkCollection(EcuSharedDataLinkCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a prog code collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitProgCodeCollection(ProgCodeCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Captured first so PostProcess runs exactly when PreProcess ran.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessProgCodeCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendProgCodeCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessProgCodeCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendProgCodeCollection(ProgCodeCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a neg response link collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitNegResponseLinkCollection(NegResponseLinkCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// The saved value decides both the entry hooks and the closing hooks, keeping
			// mCurDepth balanced.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessNegResponseLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendNegResponseLinkCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessNegResponseLinkCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendNegResponseLinkCollection(NegResponseLinkCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a ecu group collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitEcuGroupCollection(EcuGroupCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Same skip-once rule; a skipped element still descends if the current depth allows
			// it.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessEcuGroupCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendEcuGroupCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessEcuGroupCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendEcuGroupCollection(EcuGroupCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a ident value collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitIdentValueCollection(IdentValueCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Saved before clearing so the close matches the entry.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessIdentValueCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendIdentValueCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessIdentValueCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendIdentValueCollection(IdentValueCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a sdg collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitSdgCollection(SdgCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Same pairing of hooks and depth step as the other collection visits.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessSdgCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendSdgCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessSdgCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendSdgCollection(SdgCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a table collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitTableCollection(TableCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// The skip covers only the first collection that passes the checks above.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessTableCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendTableCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessTableCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendTableCollection(TableCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a physical vehicle link collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitPhysicalVehicleLinkCollection(PhysicalVehicleLinkCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Captured first so the decrement matches the increment.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessPhysicalVehicleLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendPhysicalVehicleLinkCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessPhysicalVehicleLinkCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendPhysicalVehicleLinkCollection(PhysicalVehicleLinkCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a ecu variant pattern collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitEcuVariantPatternCollection(EcuVariantPatternCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Same skip-once and depth rules as the other collection visits.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessEcuVariantPatternCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendEcuVariantPatternCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessEcuVariantPatternCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendEcuVariantPatternCollection(EcuVariantPatternCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a scale constr collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitScaleConstrCollection(ScaleConstrCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Saved before clearing so PostProcess runs only when PreProcess ran.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessScaleConstrCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendScaleConstrCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessScaleConstrCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendScaleConstrCollection(ScaleConstrCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a ecu proxy link collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitEcuProxyLinkCollection(EcuProxyLinkCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Same skip-once rule; later elements get hooks and depth steps as usual.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessEcuProxyLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendEcuProxyLinkCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessEcuProxyLinkCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendEcuProxyLinkCollection(EcuProxyLinkCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a checksum collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitChecksumCollection(ChecksumCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// The saved flag keeps the closing block in step with the entry block.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessChecksumCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendChecksumCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessChecksumCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendChecksumCollection(ChecksumCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a sw variable collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitSwVariableCollection(SwVariableCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Same skip-once and depth rules as the other collection visits.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessSwVariableCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendSwVariableCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessSwVariableCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendSwVariableCollection(SwVariableCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a filter collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitFilterCollection(FilterCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Captured before clearing so exactly one element is skipped.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessFilterCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendFilterCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessFilterCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendFilterCollection(FilterCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a ecu mem connector collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitEcuMemConnectorCollection(EcuMemConnectorCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Same pairing of hooks and depth step as above.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessEcuMemConnectorCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendEcuMemConnectorCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessEcuMemConnectorCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendEcuMemConnectorCollection(EcuMemConnectorCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a unit link collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitUnitLinkCollection(UnitLinkCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Saved first so mCurDepth returns to its entry value.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessUnitLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendUnitLinkCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessUnitLinkCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendUnitLinkCollection(UnitLinkCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a modification collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitModificationCollection(ModificationCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Same skip-once and depth rules as the other collection visits.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessModificationCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendModificationCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessModificationCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendModificationCollection(ModificationCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a hierarchy element link collection (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitHierarchyElementLinkCollection(HierarchyElementLinkCollectionDiff diff)
		{
			if (diff == null) return;
			if ((diff.Left == null || diff.Left.Count() == 0)
				&& (diff.Right == null || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;

			// Captured before clearing so the close stays balanced.
			bool hadSkippedFirstElement = mSkipFirstElement;

			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessHierarchyElementLinkCollection(diff);
			}

			if (mCurDepth <= mMaxDepth)
				DescendHierarchyElementLinkCollection(diff);

			if (!hadSkippedFirstElement)
			{
				PostProcessHierarchyElementLinkCollection(diff);
				mCurDepth--;
			}
		}

		/// <summary>
		/// visit each child element, its properties
		/// </summary>
		protected virtual void DescendHierarchyElementLinkCollection(HierarchyElementLinkCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			foreach (KeyValuePair<string, IDiffElement> element in diff.Properties)
			{
				if (element.Value != null) element.Value.Accept(this);
			}
		}
		/// <summary>
		/// process a IIdentIfDiff (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitIdentIf(IIdentIfDiff diff)
		{
			if (diff == null) return;
			// Unlike the collection visits, the single-element visits keep no depth count and
			// neither read nor clear the skip flag. PreProcess and PostProcess always run here
			// once the null and filter checks pass.
			if (IsFiltered(diff)) return;

			PreProcessIdentIf(diff);
			DescendIdentIf(diff);
			PostProcessIdentIf(diff);
		}

		/// <summary>
		/// visit the concrete element
		/// </summary>
		protected virtual void DescendIdentIf(IIdentIfDiff diff)
		{
			// Only the first matching kind is visited. A diff that is neither kind still gets both
			// hooks but no descent.
			if (diff.IsExpectedIdent())
			{
				VisitExpectedIdent(diff.GetAsExpectedIdent());
			}
			else if (diff.IsOwnIdent())
			{
				VisitOwnIdent(diff.GetAsOwnIdent());
			}
		}
		/// <summary>
		/// process a IDiagCommProxyDiff (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitDiagCommProxy(IDiagCommProxyDiff diff)
		{
			if (diff == null) return;
			if (IsFiltered(diff)) return;

			PreProcessDiagCommProxy(diff);
			DescendDiagCommProxy(diff);
			PostProcessDiagCommProxy(diff);
		}

		/// <summary>
		/// visit the concrete element
		/// </summary>
		protected virtual void DescendDiagCommProxy(IDiagCommProxyDiff diff)
		{
			// The tests run in this order and stop at the first match, so a diff reporting more
			// than one kind is visited only as the earliest.
			if (diff.IsDiagService())
			{
				VisitDiagService(diff.GetAsDiagService());
			}
			else if (diff.IsSingleEcuJob())
			{
				VisitSingleEcuJob(diff.GetAsSingleEcuJob());
			}
			else if (diff.IsDiagCommRef())
			{
				// A comm ref is routed to VisitDiagCommLink, not to a ref-named visit.
				VisitDiagCommLink(diff.GetAsDiagCommRef());
			}
		}
		/// <summary>
		/// process a ILinkDiff (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitLink(ILinkDiff diff)
		{
			if (diff == null) return;
			if (IsFiltered(diff)) return;

			PreProcessLink(diff);
			DescendLink(diff);
			PostProcessLink(diff);
		}

		/// <summary>
		/// visit the concrete element
		/// </summary>
		protected virtual void DescendLink(ILinkDiff diff)
		{
			// The Odxlink form is tested before the Snref form; a diff matching neither is not
			// descended into.
			if (diff.IsOdxlink())
			{
				VisitOdxlink(diff.GetAsOdxlink());
			}
			else if (diff.IsSnref())
			{
				VisitSnref(diff.GetAsSnref());
			}
		}
		/// <summary>
		/// process a IInParamIfDiff (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitInParamIf(IInParamIfDiff diff)
		{
			if (diff == null) return;
			if (IsFiltered(diff)) return;

			PreProcessInParamIf(diff);
			DescendInParamIf(diff);
			PostProcessInParamIf(diff);
		}

		/// <summary>
		/// visit the concrete element
		/// </summary>
		protected virtual void DescendInParamIf(IInParamIfDiff diff)
		{
			// An input param goes to its visit method; a plain param dispatches itself.
			if (diff.IsInputParam())
			{
				VisitInputParam(diff.GetAsInputParam());
			}
			else if (diff.IsParam())
			{
				diff.GetAsParam()?.Accept(this);
			}
		}
		/// <summary>
		/// process a IDiagVariableProxyDiff (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitDiagVariableProxy(IDiagVariableProxyDiff diff)
		{
			if (diff == null) return;
			if (IsFiltered(diff)) return;

			PreProcessDiagVariableProxy(diff);
			DescendDiagVariableProxy(diff);
			PostProcessDiagVariableProxy(diff);
		}

		/// <summary>
		/// visit the concrete element
		/// </summary>
		protected virtual void DescendDiagVariableProxy(IDiagVariableProxyDiff diff)
		{
			// The ref form is tested before the variable itself; only one of them is visited.
			if (diff.IsDiagVariableRef())
			{
				VisitDiagVariableLink(diff.GetAsDiagVariableRef());
			}
			else if (diff.IsDiagVariable())
			{
				VisitDiagVariable(diff.GetAsDiagVariable());
			}
		}
		/// <summary>
		/// process a IDtcProxyDiff (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitDtcProxy(IDtcProxyDiff diff)
		{
			if (diff == null) return;
			if (IsFiltered(diff)) return;

			PreProcessDtcProxy(diff);
			DescendDtcProxy(diff);
			PostProcessDtcProxy(diff);
		}

		/// <summary>
		/// visit the concrete element
		/// </summary>
		protected virtual void DescendDtcProxy(IDtcProxyDiff diff)
		{
			// The ref form is tested before the DTC itself; only one of them is visited.
			if (diff.IsDtcRef())
			{
				VisitDtcLink(diff.GetAsDtcRef());
			}
			else if (diff.IsDtc())
			{
				VisitDtc(diff.GetAsDtc());
			}
		}
		/// <summary>
		/// process a IRowWrapperDiff (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitRowWrapper(IRowWrapperDiff diff)
		{
			if (diff == null) return;
			if (IsFiltered(diff)) return;

			PreProcessRowWrapper(diff);
			DescendRowWrapper(diff);
			PostProcessRowWrapper(diff);
		}

		/// <summary>
		/// visit the concrete element
		/// </summary>
		protected virtual void DescendRowWrapper(IRowWrapperDiff diff)
		{
			// The row ref is tested before the row itself; only one of them is visited.
			if (diff.IsTableRowRef())
			{
				VisitTableRowLink(diff.GetAsTableRowRef());
			}
			else if (diff.IsTableRow())
			{
				VisitTableRow(diff.GetAsTableRow());
			}
		}
		/// <summary>
		/// process a IOutParamIfDiff (automatically descends if a callback function is not overwritten)
		/// </summary>
		public void VisitOutParamIf(IOutParamIfDiff diff)
		{
			if (diff == null) return;
			if (IsFiltered(diff)) return;

			PreProcessOutParamIf(diff);
			DescendOutParamIf(diff);
			PostProcessOutParamIf(diff);
		}
	}
}
