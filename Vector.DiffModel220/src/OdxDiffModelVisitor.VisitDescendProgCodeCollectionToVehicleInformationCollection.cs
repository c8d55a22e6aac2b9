/*
 * Walks the collection-valued nodes of a diff tree. Every collection type gets the same pair of
 * methods. A public Visit method decides whether the node is handled at all. It then raises the
 * shared depth counter and calls the node's PreProcess hook, descends into children if the depth
 * limit allows, and finally calls PostProcess and lowers the counter again. The protected virtual
 * Descend methods hand each non-null child in Properties back to this visitor through Accept, so
 * the shared fields mCurDepth, mMaxDepth and the one-shot mSkipFirstElement flag carry state
 * across the whole recursive walk. The string and double collections instead feed their items
 * straight to VisitPrimitiveType after setting mCurrentType.
 */
using System.Linq;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public abstract partial class OdxDiffModelVisitor
	{

		/// <summary>
		/// Every Visit method in this file repeats these steps in this exact order, so changing the
		/// order here means changing it in each of them.
		/// </summary>
		public void VisitProgCodeCollection(ProgCodeCollectionDiff diff)
		{
            // A null diff returns before any shared field is read or written, so it neither
            // changes mCurDepth nor consumes mSkipFirstElement.
            if (diff == null) return;
			// Count() comes from System.Linq and may enumerate a sequence to count it. The node is
			// dropped only when neither side has items: Left null with Right holding 2 items still
			// continues, while Left with 0 items and Right null returns. A dropped node gets no
			// hooks, and none of its children are visited.
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			// Filtering is checked before the skip flag is read. A filtered node therefore leaves
			// mSkipFirstElement set, and the next node that passes these checks is the one treated
			// as first.
			if (IsFiltered(diff)) return;
			// The first element visited after mSkipFirstElement is set gets no PreProcess or
			// PostProcess call and no depth change. Its children are still descended, one level
			// shallower than a normal visit would place them. skipFirstElement records this choice so
			// the exit steps stay paired with the entry steps even after the flag is cleared
			// below.
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessProgCodeCollection(diff);
			}
			// Worked through with mMaxDepth 1 and mCurDepth 0 on entry: this node raises depth to
			// 1 and, since 1 <= 1, descends. A child raises it to 2 and still gets both hooks, but
			// 2 > 1 stops its own descent. Hooks thus run one level past mMaxDepth; only descent
			// is limited.
			if (mCurDepth <= mMaxDepth)
				DescendProgCodeCollection(diff);
			// This check uses the recorded skipFirstElement, not the current flag, because a child visit
			// may have reset or changed mSkipFirstElement during the descent. PostProcess runs
			// before the decrement, so it sees the same depth PreProcess saw. If the hooks or the
			// descent throw, the decrement is not reached and mCurDepth stays raised.
			if (!skipFirstElement)
			{
				PostProcessProgCodeCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Precondition: diff is non-null, because Properties is read without a check; the Visit
		/// method ensures this. Children are visited in the order Properties enumerates them.
		/// </summary>
		protected virtual void DescendProgCodeCollection(ProgCodeCollectionDiff diff)
		{
            // No Properties means no children. The node's PostProcess still runs after this
            // return, because the Visit method calls it regardless.
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				// A null Value is skipped. With 3 non-null values and 1 null, exactly 3 Accept
				// calls are made, each receiving this same visitor and its shared state.
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Same gate, hooks and depth steps as the program-code collection. If an exception escapes
		/// the descent, mSkipFirstElement is already cleared, so it stays false afterwards.
		/// </summary>
		public void VisitTableRowConnectorCollection(TableRowConnectorCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessTableRowConnectorCollection(diff);
			}
			// For a skipped first element the depth is not raised before this test. With mCurDepth
			// and mMaxDepth both 0, this node's children are descended, but their children are
			// not.
			if (mCurDepth <= mMaxDepth)
				DescendTableRowConnectorCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessTableRowConnectorCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendTableRowConnectorCollection(TableRowConnectorCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// If a PreProcess override reads mCurDepth, it sees the value after the increment: 1 for a
		/// node entered at depth 0.
		/// </summary>
		public void VisitBaseFunctionNodeCollection(BaseFunctionNodeCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessBaseFunctionNodeCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
				DescendBaseFunctionNodeCollection(diff);
			// Each node gets either both hooks or neither. The skipped first element gets neither,
			// yet its children are still visited normally, since the flag was cleared before
			// descending.
			if (!skipFirstElement)
			{
				PostProcessBaseFunctionNodeCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendBaseFunctionNodeCollection(BaseFunctionNodeCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// All three early returns leave mCurDepth and mSkipFirstElement untouched, so a rejected
		/// node is invisible to depth counting and to the hooks.
		/// </summary>
		public void VisitDiagLayerLinkCollection(DiagLayerLinkCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessDiagLayerLinkCollection(diff);
			}
			// The <= comparison matters at the boundary. With mMaxDepth 0, a normal visit entered
			// at depth 0 raises depth to 1 and does not descend. A skipped first element at depth
			// 0 does descend.
			if (mCurDepth <= mMaxDepth)
				DescendDiagLayerLinkCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessDiagLayerLinkCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendDiagLayerLinkCollection(DiagLayerLinkCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// On a normal return, mCurDepth is back to its entry value. Two sibling nodes visited from
		/// depth 1 both run their hooks at depth 2.
		/// </summary>
		public void VisitReadParamValueCollection(ReadParamValueCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				// The increment precedes PreProcess, so the depth limit below is tested against
				// this node's own level, not its parent's.
				++mCurDepth;
				PreProcessReadParamValueCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
				DescendReadParamValueCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessReadParamValueCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendReadParamValueCollection(ReadParamValueCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Same sequence for scale-constraint collections. The emptiness test looks only at Left
		/// and Right, while the descent below walks Properties, so the two may come from different
		/// data on the node.
		/// </summary>
		public void VisitScaleConstrCollection(ScaleConstrCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessScaleConstrCollection(diff);
			}
			// A negative mMaxDepth blocks descent everywhere, even for a skipped first element at
			// depth 0, since 0 <= -1 is false.
			if (mCurDepth <= mMaxDepth)
				DescendScaleConstrCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessScaleConstrCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendScaleConstrCollection(ScaleConstrCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Positive-response link collections follow the same steps. Setting mSkipFirstElement
		/// before a top-level call causes exactly one node to be skipped: the first that passes the
		/// early returns.
		/// </summary>
		public void VisitPosResponseLinkCollection(PosResponseLinkCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessPosResponseLinkCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
				DescendPosResponseLinkCollection(diff);
			// Uses the value recorded on entry. A node that was skipped as first element gets no
			// PostProcess here and no decrement, matching the missing increment.
			if (!skipFirstElement)
			{
				PostProcessPosResponseLinkCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendPosResponseLinkCollection(PosResponseLinkCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Negative-response link collections follow the same steps; nothing here depends on the
		/// element type beyond the hook and descent names.
		/// </summary>
		public void VisitNegResponseLinkCollection(NegResponseLinkCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			// As with every Visit method, IsFiltered sees the node before any depth change. If a
			// filter reads mCurDepth, it sees the parent's level.
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessNegResponseLinkCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
				DescendNegResponseLinkCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessNegResponseLinkCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendNegResponseLinkCollection(NegResponseLinkCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Function-node link collections follow the same steps. The descent runs between the
		/// hooks, so every child's hooks nest inside this node's PreProcess and PostProcess.
		/// </summary>
		public void VisitFunctionNodeLinkCollection(FunctionNodeLinkCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessFunctionNodeLinkCollection(diff);
			}
			// The depth limit only suppresses Descend. This node's hooks have already run and
			// PostProcess will still run below.
			if (mCurDepth <= mMaxDepth)
				DescendFunctionNodeLinkCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessFunctionNodeLinkCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendFunctionNodeLinkCollection(FunctionNodeLinkCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Memory-connector collections follow the same steps. A collection whose sides are both
		/// empty produces no output from the hooks at all.
		/// </summary>
		public void VisitEcuMemConnectorCollection(EcuMemConnectorCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessEcuMemConnectorCollection(diff);
			}
			// An override of DescendEcuMemConnectorCollection is still reached only through this
			// gate, so it need not check depth itself.
			if (mCurDepth <= mMaxDepth)
				DescendEcuMemConnectorCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessEcuMemConnectorCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendEcuMemConnectorCollection(EcuMemConnectorCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Security collections follow the same steps. A Left side with 1 item and an empty Right
		/// side is still visited.
		/// </summary>
		public void VisitSecurityCollection(SecurityCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			// Because filtering precedes the skip logic, a filter that rejects the first candidate
			// shifts the skip onto a later node.
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessSecurityCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
				DescendSecurityCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessSecurityCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendSecurityCollection(SecurityCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Response collections follow the same steps, with the null diff rejected before Left is
		/// read.
		/// </summary>
		public void VisitResponseCollection(ResponseCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessResponseCollection(diff);
			}
			// Entered normally at depth 2 with mMaxDepth 2, this node is at 3 here and its
			// children are not visited.
			if (mCurDepth <= mMaxDepth)
				DescendResponseCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessResponseCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendResponseCollection(ResponseCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Protocol-stack collections follow the same steps.
		/// </summary>
		public void VisitProtStackCollection(ProtStackCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessProtStackCollection(diff);
			}
			// The depth value tested here already reflects any increment above, but not changes
			// made by children, which have not run yet.
			if (mCurDepth <= mMaxDepth)
				DescendProtStackCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessProtStackCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendProtStackCollection(ProtStackCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Collections of non-inherited DOPs follow the same steps.
		/// </summary>
		public void VisitNotInheritedDopCollection(NotInheritedDopCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessNotInheritedDopCollection(diff);
			}
			// Children reach their own Visit methods only through this call; skipping it leaves
			// them unprocessed, without affecting this node's hooks.
			if (mCurDepth <= mMaxDepth)
				DescendNotInheritedDopCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessNotInheritedDopCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendNotInheritedDopCollection(NotInheritedDopCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Write-parameter-value collections follow the same steps.
		/// </summary>
		public void VisitWriteParamValueCollection(WriteParamValueCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessWriteParamValueCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
				DescendWriteParamValueCollection(diff);
			// On this path the decrement mirrors the increment at entry, which keeps sibling nodes
			// at the same depth.
			if (!skipFirstElement)
			{
				PostProcessWriteParamValueCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendWriteParamValueCollection(WriteParamValueCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Vehicle-connector collections follow the same steps.
		/// </summary>
		public void VisitVehicleConnectorCollection(VehicleConnectorCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessVehicleConnectorCollection(diff);
			}
			// If an override of DescendVehicleConnectorCollection omits the child loop, the
			// subtree is hidden from all hooks, while this node's own hooks still run.
			if (mCurDepth <= mMaxDepth)
				DescendVehicleConnectorCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessVehicleConnectorCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendVehicleConnectorCollection(VehicleConnectorCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// String collections share the same gate and depth handling. Only their descent differs:
		/// it walks the String items instead of Properties.
		/// </summary>
		public void VisitStringCollection(StringCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessStringCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
				DescendStringCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessStringCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Precondition: diff is non-null, which the Visit method guarantees. Items go directly to
		/// VisitPrimitiveType rather than through Accept.
		/// </summary>
		protected virtual void DescendStringCollection(StringCollectionDiff diff)
        {
            // A null String sequence means no items are visited. The node's PostProcess still runs
            // in the caller.
            if (null == diff.String) return;

            foreach (PrimitiveTypeDiff<string> prop in diff.String)
			{
				// mCurrentType is reassigned before every item, so each VisitPrimitiveType call
				// sees "string" whatever an earlier call left in the field.
				mCurrentType = "string";
				VisitPrimitiveType(prop);
			}
		}

		/// <summary>
		/// Double collections share the same gate and depth handling, with a descent over the
		/// Double items.
		/// </summary>
		public void VisitDoubleCollection(DoubleCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessDoubleCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
				DescendDoubleCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessDoubleCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Precondition: diff is non-null, guaranteed by VisitDoubleCollection. This descent makes
		/// no Accept calls.
		/// </summary>
		protected virtual void DescendDoubleCollection(DoubleCollectionDiff diff)
        {
            // A null Double sequence means nothing is visited; the caller still runs PostProcess.
            if (null == diff.Double) return;
			foreach (var prop in diff.Double)
			{
				// Set before each item for the same reason as in the string descent: every
				// VisitPrimitiveType call sees "double".
				mCurrentType = "double";
				// The as cast yields null for an item that is not a PrimitiveTypeDiff<double>.
				// Unlike the null checks in the Properties-based descents, that null is passed on.
				VisitPrimitiveType(prop as PrimitiveTypeDiff<double>);
			}
		}

		/// <summary>
		/// Physical-dimension collections follow the same steps.
		/// </summary>
		public void VisitPhysicalDimensionCollection(PhysicalDimensionCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessPhysicalDimensionCollection(diff);
			}
			if (mCurDepth <= mMaxDepth)
				DescendPhysicalDimensionCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessPhysicalDimensionCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Walks Properties exactly like the other non-primitive collections; only the diff type
		/// differs.
		/// </summary>
		protected virtual void DescendPhysicalDimensionCollection(PhysicalDimensionCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Choice collections of complex comparams follow the same steps.
		/// </summary>
		public void VisitComparamComplexComparamChoiceCollection(ComparamComplexComparamChoiceCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessComparamComplexComparamChoiceCollection(diff);
			}
			// Gate worked through: a skipped first element at depth 3 with mMaxDepth 3 descends,
			// and its children are visited at depth 4 but not descended.
			if (mCurDepth <= mMaxDepth)
				DescendComparamComplexComparamChoiceCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessComparamComplexComparamChoiceCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendComparamComplexComparamChoiceCollection(ComparamComplexComparamChoiceCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Complex-value collections follow the same steps.
		/// </summary>
		public void VisitComplexValueCollection(ComplexValueCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessComplexValueCollection(diff);
			}
			// Children can re-enter Visit methods for collection types, including this one, and
			// the shared depth counter limits that recursion.
			if (mCurDepth <= mMaxDepth)
				DescendComplexValueCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessComplexValueCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendComplexValueCollection(ComplexValueCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// State-transition reference collections follow the same steps.
		/// </summary>
		public void VisitStateTransitionRefCollection(StateTransitionRefCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessStateTransitionRefCollection(diff);
			}
			// With mMaxDepth 0, no normally visited node descends; only a skipped first element at
			// depth 0 can.
			if (mCurDepth <= mMaxDepth)
				DescendStateTransitionRefCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessStateTransitionRefCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendStateTransitionRefCollection(StateTransitionRefCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Sub-component parameter connector collections follow the same steps.
		/// </summary>
		public void VisitSubComponentParamConnectorCollection(SubComponentParamConnectorCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessSubComponentParamConnectorCollection(diff);
			}
			// Descent happens after PreProcess and before PostProcess, so hook output for children
			// falls between this node's two hooks.
			if (mCurDepth <= mMaxDepth)
				DescendSubComponentParamConnectorCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessSubComponentParamConnectorCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendSubComponentParamConnectorCollection(SubComponentParamConnectorCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Unit collections follow the same steps.
		/// </summary>
		public void VisitUnitCollection(UnitCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessUnitCollection(diff);
			}
			// This node's depth stays raised for the entire descent, so every child sees it as its
			// entry depth.
			if (mCurDepth <= mMaxDepth)
				DescendUnitCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessUnitCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendUnitCollection(UnitCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// ECU-variant link collections follow the same steps.
		/// </summary>
		public void VisitEcuVariantLinkCollection(EcuVariantLinkCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessEcuVariantLinkCollection(diff);
			}
			// The test is repeated per node and not cached, so each subtree is cut off
			// independently at the same level.
			if (mCurDepth <= mMaxDepth)
				DescendEcuVariantLinkCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessEcuVariantLinkCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendEcuVariantLinkCollection(EcuVariantLinkCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Collections of valid base variants follow the same steps.
		/// </summary>
		public void VisitValidBaseVariantCollection(ValidBaseVariantCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessValidBaseVariantCollection(diff);
			}
			// Only descent is limited here; the node itself has already been counted and
			// pre-processed.
			if (mCurDepth <= mMaxDepth)
				DescendValidBaseVariantCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessValidBaseVariantCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendValidBaseVariantCollection(ValidBaseVariantCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Flash collections follow the same steps.
		/// </summary>
		public void VisitFlashCollection(FlashCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessFlashCollection(diff);
			}
			// A node entered at depth 0 with mMaxDepth 1 descends; its children, raised to 2, run
			// their hooks but do not descend.
			if (mCurDepth <= mMaxDepth)
				DescendFlashCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessFlashCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendFlashCollection(FlashCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Diagnostic-layer collections follow the same steps.
		/// </summary>
		public void VisitDiagLayerCollection(DiagLayerCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessDiagLayerCollection(diff);
			}
			// The same depth rule as every other collection type applies, so results are
			// consistent across different element kinds.
			if (mCurDepth <= mMaxDepth)
				DescendDiagLayerCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessDiagLayerCollection(diff);
				--mCurDepth;
			}
		}

		protected virtual void DescendDiagLayerCollection(DiagLayerCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}

		/// <summary>
		/// Vehicle-information collections follow the same steps as every other non-primitive
		/// collection here.
		/// </summary>
		public void VisitVehicleInformationCollection(VehicleInformationCollectionDiff diff)
		{
            if (diff == null) return;
			if ((null == diff.Left || diff.Left.Count() == 0) && (null == diff.Right || diff.Right.Count() == 0)) return;
			if (IsFiltered(diff)) return;
			bool skipFirstElement = mSkipFirstElement;
			if (mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				++mCurDepth;
				PreProcessVehicleInformationCollection(diff);
			}
			// Descent is again gated by the depth value after this node's own increment, or the
			// unchanged value when it was the skipped first element.
			if (mCurDepth <= mMaxDepth)
				DescendVehicleInformationCollection(diff);
			if (!skipFirstElement)
			{
				PostProcessVehicleInformationCollection(diff);
				--mCurDepth;
			}
		}

		/// <summary>
		/// Walks Properties in enumeration order and calls Accept on each non-null value, like the
		/// other Properties-based descents.
		/// </summary>
		protected virtual void DescendVehicleInformationCollection(VehicleInformationCollectionDiff diff)
		{
            if (null == diff.Properties) return;
			foreach (var prop in diff.Properties)
			{
				if (null != prop.Value)
					prop.Value.Accept(this);
			}
		}
	}
}
