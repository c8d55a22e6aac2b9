/*
 * Walks diff nodes as a visitor. Each collection diff and choice diff gets a public Visit method
 * that checks for null and filtered input, wraps its work in PreProcess and PostProcess hooks, and
 * calls a protected virtual Descend method to reach the children. Collection visits share visitor
 * state: mCurDepth counts nesting, mMaxDepth limits how deep Descend may go, and the one-shot
 * mSkipFirstElement flag lets the first collection visited pass through without its own hooks.
 * Most Descend methods pass each non-null value in Properties back to Accept(this), so control
 * moves between node and visitor down the tree. Choice visits test each alternative in a fixed
 * order, visit only the first that matches, and leave the depth counter alone.
 */
using System;
using System.Linq;

namespace Vector.DiffModel220
{
	public abstract partial class OdxDiffModelVisitor
	{
		/// <summary>
		/// Walks the Properties entries of the group diff and calls Accept(this) on each non-null
		/// value. A null Properties produces no visits, and null values are skipped without ending
		/// the loop.
		/// </summary>
		protected virtual void DescendEcuGroupCollection(EcuGroupCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			// Only the Value of each Properties entry is visited; this loop never reads the key.
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					// Accept receives this same visitor instance, so any nested Visit calls
					// reached this way share mCurDepth and mSkipFirstElement with the current
					// visit.
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Visits one collection diff in a fixed order: null guard, emptiness guard, filter,
		/// optional first-element skip, then the hooks with depth counting around a descent that is
		/// limited by depth.
		/// </summary>
		public void VisitAdditionalAudienceCollection(AdditionalAudienceCollectionDiff diff)
		{
			if (diff == null) { return; }
			// Returns only when both sides are null or empty. The cast to object makes this a
			// reference null test that no overloaded == can change. With Left holding two items
			// and Right null, the visit goes on; with Left empty and Right holding one item, it
			// goes on as well. Count() comes from System.Linq.
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			// IsFiltered runs after the emptiness test, so collections that are empty on both
			// sides never reach the filter. A filtered collection returns before any hook runs or
			// depth changes.
			if (this.IsFiltered(diff)) { return; }

			// The flag is copied before it is cleared so that the end of this method still knows
			// whether PreProcess was skipped. Without this local copy, the PostProcess call and
			// the decrement would no longer match the increment made here.
			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				// PreProcess runs after the increment, so the hook sees this collection's own
				// depth, one more than the caller's.
				PreProcessAdditionalAudienceCollection(diff);
			}
			// Depth trace: with mMaxDepth 1 and mCurDepth 0 on entry, this collection raises it to
			// 1 and descends. A nested collection visit of the same shape raises it to 2, still
			// runs its hooks, but skips its own Descend. A skipped first element keeps the
			// caller's depth for this test.
			if (mCurDepth <= mMaxDepth)
			{
				DescendAdditionalAudienceCollection(diff);
			}
			// PreProcess and PostProcess come as a pair: both run, or neither runs for the skipped
			// first element. This returns mCurDepth to its entry value when the method finishes
			// normally.
			if (!skip)
			{
				PostProcessAdditionalAudienceCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		/// <summary>
		/// Overriding this method changes which children are reached without touching the depth
		/// logic in the Visit method.
		/// </summary>
		protected virtual void DescendAdditionalAudienceCollection(AdditionalAudienceCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Uses the same guard, skip and depth sequence as the audience collection visit; only the
		/// hook and Descend names differ. A change to the pattern has to be made in every Visit
		/// method of this shape.
		/// </summary>
		public void VisitFunctionOutParamCollection(FunctionOutParamCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessFunctionOutParamCollection(diff);
			}
			// mMaxDepth cuts off only the descent; the hooks for this collection still run beyond
			// the limit.
			if (mCurDepth <= mMaxDepth)
			{
				DescendFunctionOutParamCollection(diff);
			}
			if (!skip)
			{
				PostProcessFunctionOutParamCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		/// <summary>
		/// Children are visited in the order the Properties enumerator yields them, and that order
		/// decides when each child's hooks fire.
		/// </summary>
		protected virtual void DescendFunctionOutParamCollection(FunctionOutParamCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Skip-flag example: if mSkipFirstElement is true and this is the first collection
		/// visited, neither PreProcessParamCollection nor PostProcessParamCollection runs and
		/// mCurDepth stays where it was. Its children are still descended, and they are handled
		/// normally because the flag is already false by then.
		/// </summary>
		public void VisitParamCollection(ParamCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessParamCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendParamCollection(diff);
			}
			if (!skip)
			{
				PostProcessParamCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendParamCollection(ParamCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Follows the collection pattern, but its children are primitive uint values rather than
		/// diff nodes, so the descent goes through VisitPrimitiveType instead of Accept. The
		/// DtcValues branch of the all-value choice below also reaches this method.
		/// </summary>
		public void VisitUIntCollection(UIntCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessUIntCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendUIntCollection(diff);
			}
			if (!skip)
			{
				PostProcessUIntCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		/// <summary>
		/// Reads the UInt sequence instead of Properties. Each item is passed on as it is, with no
		/// null test in this loop.
		/// </summary>
		protected virtual void DescendUIntCollection(UIntCollectionDiff diff)
		{
			if (diff.UInt == null) { return; }
			foreach(var item in diff.UInt)
			{
				// mCurrentType is set just before each call, so VisitPrimitiveType sees the uint
				// kind for every item. After the loop it stays set to uint.
				this.mCurrentType = "uint";
				this.VisitPrimitiveType(item);
			}
		}
		/// <summary>
		/// When Left is non-empty, the guard passes without looking at Right, so Right's Count() is
		/// evaluated only when Left is null or empty.
		/// </summary>
		public void VisitEcuConfigCollection(EcuConfigCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessEcuConfigCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendEcuConfigCollection(diff);
			}
			if (!skip)
			{
				PostProcessEcuConfigCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendEcuConfigCollection(EcuConfigCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// IsFiltered receives the whole collection diff, so a filter that matches here removes
		/// both this collection and all of its children from the walk.
		/// </summary>
		public void VisitUnitGroupCollection(UnitGroupCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessUnitGroupCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendUnitGroupCollection(diff);
			}
			if (!skip)
			{
				PostProcessUnitGroupCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendUnitGroupCollection(UnitGroupCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		public void VisitFunctionDiagCommConnectorCollection(FunctionDiagCommConnectorCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessFunctionDiagCommConnectorCollection(diff);
			}
			// If mCurDepth already exceeded mMaxDepth on entry, this test fails as well, so
			// nothing below a capped level is visited, even through nested collections.
			if (mCurDepth <= mMaxDepth)
			{
				DescendFunctionDiagCommConnectorCollection(diff);
			}
			if (!skip)
			{
				PostProcessFunctionDiagCommConnectorCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendFunctionDiagCommConnectorCollection(FunctionDiagCommConnectorCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Only the Visit entry points are public. The Descend methods are protected virtual, so a
		/// subclass can reshape how children are traversed while callers keep using this method.
		/// </summary>
		public void VisitNotInheritedVariableCollection(NotInheritedVariableCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessNotInheritedVariableCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendNotInheritedVariableCollection(diff);
			}
			if (!skip)
			{
				PostProcessNotInheritedVariableCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendNotInheritedVariableCollection(NotInheritedVariableCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		public void VisitOutputParamCollection(OutputParamCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessOutputParamCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendOutputParamCollection(diff);
			}
			if (!skip)
			{
				PostProcessOutputParamCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendOutputParamCollection(OutputParamCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// These methods only ever clear mSkipFirstElement and never set it. Once it is false,
		/// every later collection, including this one, gets its hooks.
		/// </summary>
		public void VisitFunctionNodeGroupCollection(FunctionNodeGroupCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessFunctionNodeGroupCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendFunctionNodeGroupCollection(diff);
			}
			if (!skip)
			{
				PostProcessFunctionNodeGroupCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendFunctionNodeGroupCollection(FunctionNodeGroupCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Expected ident collections are handled with depth counting here, while a single ident
		/// choice goes through VisitIdentIf further down, which does no depth counting.
		/// </summary>
		public void VisitExpectedIdentCollection(ExpectedIdentCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessExpectedIdentCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendExpectedIdentCollection(diff);
			}
			if (!skip)
			{
				PostProcessExpectedIdentCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendExpectedIdentCollection(ExpectedIdentCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		public void VisitMultipleEcuJobCollection(MultipleEcuJobCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessMultipleEcuJobCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendMultipleEcuJobCollection(diff);
			}
			if (!skip)
			{
				PostProcessMultipleEcuJobCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendMultipleEcuJobCollection(MultipleEcuJobCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		public void VisitFilterCollection(FilterCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessFilterCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendFilterCollection(diff);
			}
			if (!skip)
			{
				PostProcessFilterCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendFilterCollection(FilterCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		public void VisitComparamSubsetCollection(ComparamSubsetCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessComparamSubsetCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendComparamSubsetCollection(diff);
			}
			if (!skip)
			{
				PostProcessComparamSubsetCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendComparamSubsetCollection(ComparamSubsetCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		public void VisitInParamIfLinkCollection(InParamIfLinkCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessInParamIfLinkCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendInParamIfLinkCollection(diff);
			}
			if (!skip)
			{
				PostProcessInParamIfLinkCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendInParamIfLinkCollection(InParamIfLinkCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Example: with mCurDepth 3 and mMaxDepth 3 on entry, the increment makes it 4 and the
		/// descent test fails. PreProcessEcuMemCollection and PostProcessEcuMemCollection still
		/// run, but no child of this collection is visited.
		/// </summary>
		public void VisitEcuMemCollection(EcuMemCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessEcuMemCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendEcuMemCollection(diff);
			}
			if (!skip)
			{
				PostProcessEcuMemCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendEcuMemCollection(EcuMemCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		public void VisitMatchingBaseVariantParameterCollection(MatchingBaseVariantParameterCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessMatchingBaseVariantParameterCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendMatchingBaseVariantParameterCollection(diff);
			}
			if (!skip)
			{
				PostProcessMatchingBaseVariantParameterCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendMatchingBaseVariantParameterCollection(MatchingBaseVariantParameterCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		public void VisitEnvDataLinkCollection(EnvDataLinkCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessEnvDataLinkCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendEnvDataLinkCollection(diff);
			}
			if (!skip)
			{
				PostProcessEnvDataLinkCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendEnvDataLinkCollection(EnvDataLinkCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		public void VisitGroupMemberCollection(GroupMemberCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessGroupMemberCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendGroupMemberCollection(diff);
			}
			if (!skip)
			{
				PostProcessGroupMemberCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendGroupMemberCollection(GroupMemberCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// A collection that has entries on only one side, such as items present only in Right,
		/// passes the guard and is visited with hooks and descent as usual.
		/// </summary>
		public void VisitTableDiagCommConnectorCollection(TableDiagCommConnectorCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessTableDiagCommConnectorCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendTableDiagCommConnectorCollection(diff);
			}
			if (!skip)
			{
				PostProcessTableDiagCommConnectorCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendTableDiagCommConnectorCollection(TableDiagCommConnectorCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		public void VisitDocRevisionCollection(DocRevisionCollectionDiff diff)
		{
			if (diff == null) { return; }
			if ((object)diff.Left == null || diff.Left.Count() == 0)
			{
				if ((object)diff.Right == null || diff.Right.Count() == 0){return; }
			}
			if (this.IsFiltered(diff)) { return; }

			bool skip = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				// Skip this element and descend in child elements...
				mSkipFirstElement = false;
			}
			else
			{
				// Increase depth-counter before processing element and its children...
				++mCurDepth;
				PreProcessDocRevisionCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
			{
				DescendDocRevisionCollection(diff);
			}
			if (!skip)
			{
				PostProcessDocRevisionCollection(diff);
				// Decrease depth-counter after processing element and its children...
				--mCurDepth;
			}
		}
		protected virtual void DescendDocRevisionCollection(DocRevisionCollectionDiff diff)
		{
			if (diff.Properties == null) { return; }
			foreach(var element in diff.Properties)
			{
				if(element.Value != null)
				{
					element.Value.Accept(this);
				}
			}
		}
		/// <summary>
		/// Choice visits differ from collection visits: there is no emptiness test, no depth
		/// counting and no first-element skip. Once the null and filter checks pass, PreProcess,
		/// Descend and PostProcess always run in that order, and mSkipFirstElement is left
		/// unchanged.
		/// </summary>
		public void VisitIdentIf(IIdentIfDiff diff)
		{
			if (diff == null) { return; }
			if (this.IsFiltered(diff)) { return; }

			this.PreProcessIdentIf(diff);
			this.DescendIdentIf(diff);
			this.PostProcessIdentIf(diff);
		}
		/// <summary>
		/// Alternatives are tested in order and only the first true one is visited. If neither test
		/// is true, nothing is visited between the two hooks.
		/// </summary>
		protected virtual void DescendIdentIf(IIdentIfDiff diff)
		{
			if (diff.IsExpectedIdent())
			{
				this.VisitExpectedIdent(diff.GetAsExpectedIdent());
			}
			else if (diff.IsOwnIdent())
			{
				this.VisitOwnIdent(diff.GetAsOwnIdent());
			}
		}
		public void VisitRowWrapper(IRowWrapperDiff diff)
		{
			if (diff == null) { return; }
			if (this.IsFiltered(diff)) { return; }

			this.PreProcessRowWrapper(diff);
			this.DescendRowWrapper(diff);
			this.PostProcessRowWrapper(diff);
		}
		/// <summary>
		/// The reference form is tested before the inline row, so a diff that reports both is
		/// visited only as a table row link.
		/// </summary>
		protected virtual void DescendRowWrapper(IRowWrapperDiff diff)
		{
			if (diff.IsTableRowRef())
			{
				this.VisitTableRowLink(diff.GetAsTableRowRef());
			}
			else if (diff.IsTableRow())
			{
				this.VisitTableRow(diff.GetAsTableRow());
			}
		}
		public void VisitLink(ILinkDiff diff)
		{
			if (diff == null) { return; }
			if (this.IsFiltered(diff)) { return; }

			this.PreProcessLink(diff);
			this.DescendLink(diff);
			this.PostProcessLink(diff);
		}
		/// <summary>
		/// Tests three alternatives in order, Odxlink first, then Snref, then Snpathref, and at
		/// most one Visit call follows.
		/// </summary>
		protected virtual void DescendLink(ILinkDiff diff)
		{
			if (diff.IsOdxlink())
			{
				this.VisitOdxlink(diff.GetAsOdxlink());
			}
			else if (diff.IsSnref())
			{
				this.VisitSnref(diff.GetAsSnref());
			}
			else if (diff.IsSnpathref())
			{
				this.VisitSnpathref(diff.GetAsSnpathref());
			}
		}
		public void VisitInParamIf(IInParamIfDiff diff)
		{
			if (diff == null) { return; }
			if (this.IsFiltered(diff)) { return; }

			this.PreProcessInParamIf(diff);
			this.DescendInParamIf(diff);
			this.PostProcessInParamIf(diff);
		}
		protected virtual void DescendInParamIf(IInParamIfDiff diff)
		{
			if (diff.IsInputParam())
			{
				this.VisitInputParam(diff.GetAsInputParam());
			}
			else if (diff.IsParam())
			{
				// The param alternative has no dedicated Visit call; Accept passes this visitor to
				// the param value itself. The null-conditional call skips a null param without
				// error.
				diff.GetAsParam()?.Accept(this);
			}
		}
		public void VisitDiagVariableProxy(IDiagVariableProxyDiff diff)
		{
			if (diff == null) { return; }
			if (this.IsFiltered(diff)) { return; }

			this.PreProcessDiagVariableProxy(diff);
			this.DescendDiagVariableProxy(diff);
			this.PostProcessDiagVariableProxy(diff);
		}
		protected virtual void DescendDiagVariableProxy(IDiagVariableProxyDiff diff)
		{
			if (diff.IsDiagVariableRef())
			{
				this.VisitDiagVariableLink(diff.GetAsDiagVariableRef());
			}
			else if (diff.IsDiagVariable())
			{
				this.VisitDiagVariable(diff.GetAsDiagVariable());
			}
		}
		public void VisitDtcProxy(IDtcProxyDiff diff)
		{
			if (diff == null) { return; }
			if (this.IsFiltered(diff)) { return; }

			this.PreProcessDtcProxy(diff);
			this.DescendDtcProxy(diff);
			this.PostProcessDtcProxy(diff);
		}
		/// <summary>
		/// Because this choice does not raise mCurDepth, any depth counting in the nested link or
		/// dtc visit is measured from the enclosing collection's level.
		/// </summary>
		protected virtual void DescendDtcProxy(IDtcProxyDiff diff)
		{
			if (diff.IsDtcRef())
			{
				this.VisitDtcLink(diff.GetAsDtcRef());
			}
			else if (diff.IsDtc())
			{
				this.VisitDtc(diff.GetAsDtc());
			}
		}
		public void VisitDiagObjectConnectorDiagObjectConnectorLinkChoice(IDiagObjectConnectorDiagObjectConnectorLinkChoiceDiff diff)
		{
			if (diff == null) { return; }
			if (this.IsFiltered(diff)) { return; }

			this.PreProcessDiagObjectConnectorDiagObjectConnectorLinkChoice(diff);
			this.DescendDiagObjectConnectorDiagObjectConnectorLinkChoice(diff);
			this.PostProcessDiagObjectConnectorDiagObjectConnectorLinkChoice(diff);
		}
		/// <summary>
		/// Here the inline connector is tested before its reference, the reverse of the order used
		/// by the row wrapper.
		/// </summary>
		protected virtual void DescendDiagObjectConnectorDiagObjectConnectorLinkChoice(IDiagObjectConnectorDiagObjectConnectorLinkChoiceDiff diff)
		{
			if (diff.IsDiagObjectConnector())
			{
				this.VisitDiagObjectConnector(diff.GetAsDiagObjectConnector());
			}
			else if (diff.IsDiagObjectConnectorRef())
			{
				this.VisitDiagObjectConnectorLink(diff.GetAsDiagObjectConnectorRef());
			}
		}
		public void VisitOutParamIf(IOutParamIfDiff diff)
		{
			if (diff == null) { return; }
			if (this.IsFiltered(diff)) { return; }

			this.PreProcessOutParamIf(diff);
			this.DescendOutParamIf(diff);
			this.PostProcessOutParamIf(diff);
		}
		protected virtual void DescendOutParamIf(IOutParamIfDiff diff)
		{
			if (diff.IsOutputParam())
			{
				this.VisitOutputParam(diff.GetAsOutputParam());
			}
			else if (diff.IsValue())
			{
				this.VisitValue(diff.GetAsValue());
			}
		}
		public void VisitAllValueDtcValuesChoice(IAllValueDtcValuesChoiceDiff diff)
		{
			if (diff == null) { return; }
			if (this.IsFiltered(diff)) { return; }

			this.PreProcessAllValueDtcValuesChoice(diff);
			this.DescendAllValueDtcValuesChoice(diff);
			this.PostProcessAllValueDtcValuesChoice(diff);
		}
		protected virtual void DescendAllValueDtcValuesChoice(IAllValueDtcValuesChoiceDiff diff)
		{
			if (diff.IsAllValue())
			{
				this.VisitAllValue(diff.GetAsAllValue());
			}
			else if (diff.IsDtcValues())
			{
				// DtcValues leads into VisitUIntCollection, so this branch applies the emptiness
				// test, filter, skip flag and depth limit that the choice itself does not. A value
				// list that is empty on both sides produces no collection hooks.
				this.VisitUIntCollection(diff.GetAsDtcValues());
			}
		}
		public void VisitCommRelationsSnrefToTablerowChoice(ICommRelationsSnrefToTablerowChoiceDiff diff)
		{
			if (diff == null) { return; }
			if (this.IsFiltered(diff)) { return; }

			this.PreProcessCommRelationsSnrefToTablerowChoice(diff);
			this.DescendCommRelationsSnrefToTablerowChoice(diff);
			this.PostProcessCommRelationsSnrefToTablerowChoice(diff);
		}
		protected virtual void DescendCommRelationsSnrefToTablerowChoice(ICommRelationsSnrefToTablerowChoiceDiff diff)
		{
			if (diff.IsCommRelations())
			{
				// The CommRelations branch passes the whole relation collection to its Visit
				// method rather than visiting each relation here.
				this.VisitCommRelationCollection(diff.GetAsCommRelations());
			}
			else if (diff.IsSnrefToTablerow())
			{
				this.VisitSnrefToTablerow(diff.GetAsSnrefToTablerow());
			}
		}
		public void VisitCompuScalesProgCodeChoice(ICompuScalesProgCodeChoiceDiff diff)
		{
			if (diff == null) { return; }
			if (this.IsFiltered(diff)) { return; }

			this.PreProcessCompuScalesProgCodeChoice(diff);
			this.DescendCompuScalesProgCodeChoice(diff);
			this.PostProcessCompuScalesProgCodeChoice(diff);
		}
		protected virtual void DescendCompuScalesProgCodeChoice(ICompuScalesProgCodeChoiceDiff diff)
		{
			if (diff.IsCompuScales())
			{
				this.VisitCompuScaleCollection(diff.GetAsCompuScales());
			}
			else if (diff.IsProgCode())
			{
				this.VisitProgCode(diff.GetAsProgCode());
			}
		}
		/// <summary>
		/// PreProcess and PostProcess wrap whichever of the two coefficient forms matches, or
		/// nothing if neither does.
		/// </summary>
		public void VisitCompuConstCompuRationalCoeffsChoice(ICompuConstCompuRationalCoeffsChoiceDiff diff)
		{
			if (diff == null) { return; }
			if (this.IsFiltered(diff)) { return; }

			this.PreProcessCompuConstCompuRationalCoeffsChoice(diff);
			this.DescendCompuConstCompuRationalCoeffsChoice(diff);
			this.PostProcessCompuConstCompuRationalCoeffsChoice(diff);
		}
		protected virtual void DescendCompuConstCompuRationalCoeffsChoice(ICompuConstCompuRationalCoeffsChoiceDiff diff)
		{
			// The constant form is tested before the rational coefficients. A diff for which
			// neither test holds still gets both hooks but no child visit.
			if (diff.IsCompuConst())
			{
				this.VisitCompuConst(diff.GetAsCompuConst());
			}
			else if (diff.IsCompuRationalCoeffs())
			{
				this.VisitCompuRationalCoeffs(diff.GetAsCompuRationalCoeffs());
			}
		}
	}
}
