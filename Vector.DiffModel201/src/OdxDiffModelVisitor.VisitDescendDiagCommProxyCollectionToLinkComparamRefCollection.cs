/*
 * Walks the collection nodes of a diff tree, with one Visit/Descend pair per collection type plus
 * a lone Descend for DiagCommProxy collections. Each Visit method drops a collection whose Left
 * and Right sides are both null or empty, then asks IsFiltered. It then wraps the descent in
 * PreProcess and PostProcess hooks and keeps mCurDepth in step with nesting. The shared
 * mSkipFirstElement flag makes the first node visited while it is set act as a root: that node
 * gets no hooks and no depth change, and the flag is cleared so later nodes count normally.
 * Descend methods pass each non-null child back to this visitor through Accept, so recursion
 * re-enters the same bookkeeping.
 */
using System;

namespace Vector.DiffModel201
{
	public abstract partial class OdxDiffModelVisitor
	{
	
		/// <summary>
		/// No Visit method for this type appears beside it; it only enumerates children and changes
		/// no depth state and calls no hooks. Being protected virtual, a subclass can override it
		/// to alter or suppress the walk beneath DiagCommProxy collections.
		/// </summary>
		protected virtual void DescendDiagCommProxyCollection(DiagCommProxyCollectionDiff diff)
		{
			// A null Properties sequence means there are no children, and returning here keeps the
			// foreach from throwing a NullReferenceException.
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				// Entries whose Value is null are skipped. Each non-null child is handed back to
				// this visitor through Accept, so nested collections pass through the same
				// emptiness, filter and depth steps.
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Entry point for a DatablockCollectionDiff. The steps below form the sequence that every
		/// Visit method in this file repeats with its own hooks and Descend call.
		/// </summary>
		public void VisitDatablockCollection(DatablockCollectionDiff diff)
		{
			// A null diff is ignored without throwing.
			if (diff == null)
				return;
			// The nested ifs return only when both sides are null or empty. For example, Left null
			// with Right holding 3 items carries on, while Left empty with Right null returns
			// here.
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			// Filtering comes after the emptiness test, so IsFiltered only sees collections with
			// content on at least one side. A filtered diff gets no hooks and no depth change.
			if (IsFiltered(diff))
				return;

			// The flag is read before it is cleared below. This lets the closing step know whether
			// this call was the root, even though nested calls already see the flag as false.
			bool wasRootElement = this.mSkipFirstElement;

			// Clearing the flag before descending means only this node is treated as the root.
			// Every child then goes through the normal increment-and-hook path.
			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				// Depth is raised before PreProcess runs, so the hook sees this collection's own
				// level. For example, entering at mCurDepth 1 means the hook sees 2.
				this.mCurDepth++;
				
				this.PreProcessDatablockCollection(diff);
			}

			// The limit gates only the descent, not the hooks. With mMaxDepth 2, a collection
			// entered at depth 2 is raised to 3 and still gets PreProcess and PostProcess, but its
			// children are not visited.
			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendDatablockCollection(diff);
			}

			// The wasRootElement test pairs PostProcess and the decrement with the increment
			// above, so depth returns to its entry value. The root never raised depth, so it must
			// not lower it.
			if (! wasRootElement)
			{
			
				this.PostProcessDatablockCollection(diff);
				// The decrement comes after PostProcess so that hook sees the same depth
				// PreProcess saw.
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Default child walk for Datablock collections. Overriding it changes what is visited
		/// beneath the collection, while the depth and hook handling in the Visit method stays in
		/// place.
		/// </summary>
		protected virtual void DescendDatablockCollection(DatablockCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Follows the Datablock sequence. For a non-root call with mCurDepth 0 and mMaxDepth 0:
		/// depth becomes 1, PreProcessParentRefCollection runs, 1 &gt; 0 skips the children, then
		/// PostProcessParentRefCollection runs and depth drops back to 0.
		/// </summary>
		public void VisitParentRefCollection(ParentRefCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessParentRefCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendParentRefCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessParentRefCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Visits each ParentRef entry with a non-null Value; a null Properties yields nothing.
		/// </summary>
		protected virtual void DescendParentRefCollection(ParentRefCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Consider a root call with mSkipFirstElement true, mCurDepth 0 and mMaxDepth 0. No hooks
		/// run and depth stays 0, yet 0 &lt;= 0 still lets DescendNegOutputParamCollection walk the
		/// children.
		/// </summary>
		public void VisitNegOutputParamCollection(NegOutputParamCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessNegOutputParamCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendNegOutputParamCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessNegOutputParamCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Children come back in through Accept(this), one level deeper than this collection unless
		/// this was the root.
		/// </summary>
		protected virtual void DescendNegOutputParamCollection(NegOutputParamCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Visit for DTC proxy collections, following the shared sequence.
		/// </summary>
		public void VisitDtcProxyCollection(DtcProxyCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			// A rejected diff returns before mSkipFirstElement is read or cleared. If the flag was
			// set, the root role passes to the next node that gets past the filter.
			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessDtcProxyCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendDtcProxyCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessDtcProxyCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Skips entries with a null Value, so a Properties sequence holding only nulls visits
		/// nothing.
		/// </summary>
		protected virtual void DescendDtcProxyCollection(DtcProxyCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Same Visit sequence, but the matching Descend walks primitive values rather than child
		/// objects.
		/// </summary>
		public void VisitDoubleCollection(DoubleCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessDoubleCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendDoubleCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessDoubleCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Reads diff.Double instead of Properties and passes each item straight to
		/// VisitPrimitiveType&lt;double&gt; rather than calling Accept.
		/// </summary>
		protected virtual void DescendDoubleCollection(DoubleCollectionDiff diff)
		{
            // A null Double sequence leaves nothing to compare.
            if (diff.Double == null)
                return;

            foreach (var diffElement in diff.Double)
            {
                // mCurrentType is assigned before every element, so each VisitPrimitiveType call
                // sees "double" even if an earlier call changed the field.
                this.mCurrentType = "double";
                VisitPrimitiveType<double>(diffElement);
            }
		}	
		/// <summary>
		/// Trace with mMaxDepth 3 and a non-root entry at depth 2: depth becomes 3, 3 &lt;= 3
		/// visits the segments, and a collection nested under them reaches 4, so it is hooked but
		/// not descended.
		/// </summary>
		public void VisitSegmentCollection(SegmentCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessSegmentCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendSegmentCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessSegmentCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Walks segment entries through Accept, skipping null values.
		/// </summary>
		protected virtual void DescendSegmentCollection(SegmentCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Pins present on only one side, such as an empty Left with a non-empty Right, still count
		/// as content and are visited.
		/// </summary>
		public void VisitVehicleConnectorPinCollection(VehicleConnectorPinCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				// Incremented only for non-root calls; the matching decrement sits after
				// PostProcessVehicleConnectorPinCollection.
				this.mCurDepth++;
				
				this.PreProcessVehicleConnectorPinCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendVehicleConnectorPinCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessVehicleConnectorPinCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Default walk over pin entries; subclasses may override it to prune this branch.
		/// </summary>
		protected virtual void DescendVehicleConnectorPinCollection(VehicleConnectorPinCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// No try/finally surrounds the hooks or the descent. An exception from any of them leaves
		/// mCurDepth raised for whoever catches it.
		/// </summary>
		public void VisitCaseCollection(CaseCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessCaseCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendCaseCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessCaseCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Visits each non-null case entry in the order Properties yields them.
		/// </summary>
		protected virtual void DescendCaseCollection(CaseCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Visit for related-document collections. With both sides empty it returns before
		/// IsFiltered, so no hook ever sees such a diff.
		/// </summary>
		public void VisitRelatedDocCollection(RelatedDocCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessRelatedDocCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendRelatedDocCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessRelatedDocCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Forwards each non-null related-document entry to Accept.
		/// </summary>
		protected virtual void DescendRelatedDocCollection(RelatedDocCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Sequence: emptiness check, filter, then root or depth-and-PreProcess, a depth-gated
		/// descent, and PostProcess with a decrement for non-root calls.
		/// </summary>
		public void VisitProjectInfoCollection(ProjectInfoCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessProjectInfoCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendProjectInfoCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessProjectInfoCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Children of project-info collections are visited only if the Visit method found
		/// mCurDepth within mMaxDepth.
		/// </summary>
		protected virtual void DescendProjectInfoCollection(ProjectInfoCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Info-component collections are handled by the shared sequence; only the hook and Descend
		/// names differ.
		/// </summary>
		public void VisitInfoComponentCollection(InfoComponentCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessInfoComponentCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendInfoComponentCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessInfoComponentCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Null entries are passed over silently rather than reported.
		/// </summary>
		protected virtual void DescendInfoComponentCollection(InfoComponentCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// A root comm-relation collection is descended whenever mCurDepth is already within
		/// mMaxDepth, even though its own depth was never incremented.
		/// </summary>
		public void VisitCommRelationCollection(CommRelationCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessCommRelationCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendCommRelationCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessCommRelationCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Each child's Accept call re-enters this visitor and may itself raise and restore
		/// mCurDepth.
		/// </summary>
		protected virtual void DescendCommRelationCollection(CommRelationCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Trace for a non-root call at depth 4 with mMaxDepth 4: depth 5 and PreProcess, no
		/// descent since 5 &gt; 4, then PostProcess and back to 4.
		/// </summary>
		public void VisitDynIdDefModeInfoCollection(DynIdDefModeInfoCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessDynIdDefModeInfoCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendDynIdDefModeInfoCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessDynIdDefModeInfoCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Walks dynamic-ID definition entries, skipping null values.
		/// </summary>
		protected virtual void DescendDynIdDefModeInfoCollection(DynIdDefModeInfoCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Unit-group collections go through the shared skip, filter, depth and hook steps.
		/// </summary>
		public void VisitUnitGroupCollection(UnitGroupCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessUnitGroupCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendUnitGroupCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessUnitGroupCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Protected virtual, so the unit-group child walk can be replaced without repeating the
		/// depth logic.
		/// </summary>
		protected virtual void DescendUnitGroupCollection(UnitGroupCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Response collections: the depth check happens after PreProcessResponseCollection, so the
		/// hook runs even when the children will be cut off.
		/// </summary>
		public void VisitResponseCollection(ResponseCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessResponseCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendResponseCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessResponseCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Forwards each non-null response entry to Accept.
		/// </summary>
		protected virtual void DescendResponseCollection(ResponseCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// A diff with Left holding 2 items and Right null passes the emptiness check and reaches
		/// IsFiltered.
		/// </summary>
		public void VisitVehicleInformationCollection(VehicleInformationCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessVehicleInformationCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendVehicleInformationCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessVehicleInformationCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Walks vehicle-information entries in enumeration order.
		/// </summary>
		protected virtual void DescendVehicleInformationCollection(VehicleInformationCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Positive-response link collections follow the same sequence; PostProcess runs only when
		/// PreProcess did.
		/// </summary>
		public void VisitPosResponseLinkCollection(PosResponseLinkCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessPosResponseLinkCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendPosResponseLinkCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessPosResponseLinkCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Entries with null Value are skipped.
		/// </summary>
		protected virtual void DescendPosResponseLinkCollection(PosResponseLinkCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// When this is the root, neither flashdata hook is called, but the descent still happens
		/// if depth allows.
		/// </summary>
		public void VisitFlashdataCollection(FlashdataCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessFlashdataCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendFlashdataCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessFlashdataCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Each non-null flashdata entry is visited through Accept.
		/// </summary>
		protected virtual void DescendFlashdataCollection(FlashdataCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Diag-layer link collections use the shared sequence, and mCurDepth is back at its entry
		/// value when the method returns normally.
		/// </summary>
		public void VisitDiagLayerLinkCollection(DiagLayerLinkCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessDiagLayerLinkCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendDiagLayerLinkCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessDiagLayerLinkCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Walks diag-layer link entries, skipping null values.
		/// </summary>
		protected virtual void DescendDiagLayerLinkCollection(DiagLayerLinkCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Comparam-spec collections follow the shared sequence; a filtered diff leaves
		/// mSkipFirstElement untouched.
		/// </summary>
		public void VisitComparamSpecCollection(ComparamSpecCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessComparamSpecCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendComparamSpecCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessComparamSpecCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Forwards each non-null comparam-spec entry to Accept.
		/// </summary>
		protected virtual void DescendComparamSpecCollection(ComparamSpecCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Functional-class link collections get PreProcess at the incremented depth and
		/// PostProcess before the decrement.
		/// </summary>
		public void VisitFunctClassLinkCollection(FunctClassLinkCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessFunctClassLinkCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendFunctClassLinkCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessFunctClassLinkCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Visits each non-null entry of the functional-class link collection.
		/// </summary>
		protected virtual void DescendFunctClassLinkCollection(FunctClassLinkCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Logical-link link collections follow the same sequence and return early on null, empty
		/// or filtered input.
		/// </summary>
		public void VisitLogicalLinkLinkCollection(LogicalLinkLinkCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessLogicalLinkLinkCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendLogicalLinkLinkCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessLogicalLinkLinkCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Each non-null entry is handed to Accept in enumeration order.
		/// </summary>
		protected virtual void DescendLogicalLinkLinkCollection(LogicalLinkLinkCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Trace for a non-root call with mCurDepth 1 and mMaxDepth 5: depth 2,
		/// PreProcessParamCollection, parameters visited, PostProcessParamCollection, depth 1.
		/// </summary>
		public void VisitParamCollection(ParamCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessParamCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendParamCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessParamCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Parameter entries with a null Value are not visited.
		/// </summary>
		protected virtual void DescendParamCollection(ParamCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Doc-revision collections use the shared sequence; with mMaxDepth below mCurDepth, only
		/// the hooks run.
		/// </summary>
		public void VisitDocRevisionCollection(DocRevisionCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessDocRevisionCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendDocRevisionCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessDocRevisionCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Forwards each non-null revision entry to Accept.
		/// </summary>
		protected virtual void DescendDocRevisionCollection(DocRevisionCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Physical-segment collections: the root case skips both hooks but may still descend.
		/// </summary>
		public void VisitPhysSegmentCollection(PhysSegmentCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessPhysSegmentCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendPhysSegmentCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessPhysSegmentCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Walks physical-segment entries, skipping null values.
		/// </summary>
		protected virtual void DescendPhysSegmentCollection(PhysSegmentCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Company document info collections follow the shared sequence.
		/// </summary>
		public void VisitCompanyDocInfoCollection(CompanyDocInfoCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessCompanyDocInfoCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendCompanyDocInfoCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessCompanyDocInfoCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Each non-null entry is visited through Accept.
		/// </summary>
		protected virtual void DescendCompanyDocInfoCollection(CompanyDocInfoCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Environment data proxy collections follow the shared sequence; depth is restored after
		/// PostProcessEnvDataProxyCollection.
		/// </summary>
		public void VisitEnvDataProxyCollection(EnvDataProxyCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessEnvDataProxyCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendEnvDataProxyCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessEnvDataProxyCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Forwards non-null environment data proxy entries to Accept.
		/// </summary>
		protected virtual void DescendEnvDataProxyCollection(EnvDataProxyCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Physical-dimension collections follow the shared sequence with their own hooks.
		/// </summary>
		public void VisitPhysicalDimensionCollection(PhysicalDimensionCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessPhysicalDimensionCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendPhysicalDimensionCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessPhysicalDimensionCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Walks physical-dimension entries, skipping null values.
		/// </summary>
		protected virtual void DescendPhysicalDimensionCollection(PhysicalDimensionCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
		/// <summary>
		/// Link comparam-ref collections follow the shared sequence; an empty pair of sides returns
		/// before any state changes.
		/// </summary>
		public void VisitLinkComparamRefCollection(LinkComparamRefCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.Left == null || diff.Left.Count() == 0)
				if (diff.Right == null || diff.Right.Count() == 0)
					return;

			if (IsFiltered(diff))
				return;

			bool wasRootElement = this.mSkipFirstElement;

			if (this.mSkipFirstElement)
				this.mSkipFirstElement = false;
			else
			{
				this.mCurDepth++;
				
				this.PreProcessLinkComparamRefCollection(diff);
			}

			if (this.mCurDepth <= this.mMaxDepth)
			{
				
				this.DescendLinkComparamRefCollection(diff);
			}

			if (! wasRootElement)
			{
			
				this.PostProcessLinkComparamRefCollection(diff);
				this.mCurDepth--;
			}		
		}
	
		/// <summary>
		/// Forwards each non-null link comparam-ref entry to Accept, one level below this
		/// collection.
		/// </summary>
		protected virtual void DescendLinkComparamRefCollection(LinkComparamRefCollectionDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach (var diffElement in diff.Properties)
			{
				if (diffElement.Value != null)
					diffElement.Value.Accept(this);
			}
		}	
	}
}
