/*
 * Walks a tree of diff elements with a depth limit, using one Visit and one Descend method per
 * diff type. Each Visit method drops null diffs, diffs with both sides null, and filtered diffs.
 * For the rest it calls a PreProcess and a PostProcess hook around the element, while mCurDepth
 * counts the nesting level. It descends only while that level is at or below mMaxDepth. Each
 * Descend method walks the element's Properties, records each key in mCurrentType and hands each
 * non-null child to its Accept with this visitor. Every method reads and writes the shared fields
 * mSkipFirstElement, mCurDepth, mMaxDepth and mCurrentType, so the depth count stays balanced only
 * because each increment is undone in the same call.
 */
using System.Collections.Generic;


namespace Vector.DiffModel220
{

	public abstract partial class OdxDiffModelVisitor
	{
		/// <summary>
		/// Hands each non-null property of a DopBaseLinkDiff to its Accept with this visitor. The
		/// method is protected virtual, so a subclass can replace or suppress descent for this
		/// type.
		/// </summary>
		protected virtual void DescendDopBaseLink(DopBaseLinkDiff diff)
		{
			// A diff without a Properties collection is a leaf: nothing is visited and
			// mCurrentType keeps whatever value it had.
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				// Written before the null check, so a null entry still updates mCurrentType. Code
				// reached during the child's Accept sees the key of the property being visited.
				// The field is not restored, so after the loop it holds the last key enumerated.
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		
		/// <summary>
		/// Visits one DataObjectPropDiff. The steps are the guards, the optional skip of the first
		/// element, the depth bookkeeping and hooks, and a bounded descent into its properties.
		/// </summary>
		public void VisitDataObjectProp(DataObjectPropDiff diff)
		{
			// A null diff is ignored without touching any shared field.
			if (diff == null)
				return;
			
			// With neither side present there is nothing to compare, so the element and its whole
			// subtree are dropped and no hook runs. An element with only one side present passes
			// this guard.
			if (diff.Left == null && diff.Right == null)
				return;
			
			// A filtered element returns before mSkipFirstElement is read. If the skip flag is
			// still set, it carries over to the next element that passes these checks.
			if (this.IsFiltered(diff))
				return;
			
			// Copied because the field is cleared just below. The copy later decides whether
			// PostProcess and the decrement run, which keeps them paired with the increment and
			// PreProcess of this same call; reading the field there instead would run PostProcess
			// for a skipped element and unbalance mCurDepth.
			var skipElement = mSkipFirstElement;

			// Only the first element to reach this point while the flag is set is skipped. It gets
			// no hooks and does not count as a level. Example: with mCurDepth 0 and the flag set,
			// the root stays at 0 and its children move to 1.
			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessDataObjectProp(diff);
			}

			// Example with mMaxDepth 2: the root goes to 1 and descends, and a child goes to 2 and
			// still descends. A grandchild goes to 3 and gets PreProcess and PostProcess, but its
			// own properties are not walked.
			if (mCurDepth <= mMaxDepth)
			{
				DescendDataObjectProp(diff);
			}

			// Undone in reverse order, PostProcess first, so that hook sees the same mCurDepth
			// that PreProcess saw.
			if (!skipElement)
			{
				PostProcessDataObjectProp(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// Null values are skipped, but every key still passes through mCurrentType in the
		/// enumeration order of Properties.
		/// </summary>
		protected virtual void DescendDataObjectProp(DataObjectPropDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// The guard order matches the other Visit methods: null, then both sides null, then
		/// filtered. Each of these exits leaves mCurDepth and mSkipFirstElement unchanged.
		/// </summary>
		public void VisitComplexPhysicalDefaultValue(ComplexPhysicalDefaultValueDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessComplexPhysicalDefaultValue(diff);
			}

			// The depth test runs after PreProcess, so a hook that changes mCurDepth or mMaxDepth
			// decides whether this element's properties are walked.
			if (mCurDepth <= mMaxDepth)
			{
				DescendComplexPhysicalDefaultValue(diff);
			}

			if (!skipElement)
			{
				PostProcessComplexPhysicalDefaultValue(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// An empty Properties collection behaves like a null one: the loop body never runs and
		/// mCurrentType stays as it was.
		/// </summary>
		protected virtual void DescendComplexPhysicalDefaultValue(ComplexPhysicalDefaultValueDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// A WriteParamValueDiff present on only one side is processed like any other element: it
		/// gets hooks and descent.
		/// </summary>
		public void VisitWriteParamValue(WriteParamValueDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessWriteParamValue(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendWriteParamValue(diff);
			}

			if (!skipElement)
			{
				// No try/finally surrounds these calls. An exception from PreProcess, a child or
				// PostProcess propagates with mCurDepth still raised by one.
				PostProcessWriteParamValue(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendWriteParamValue(WriteParamValueDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// Each call that is not the skipped element returns mCurDepth to the value it found,
		/// adding one before PreProcess and removing one after PostProcess.
		/// </summary>
		public void VisitFlashdataLink(FlashdataLinkDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessFlashdataLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendFlashdataLink(diff);
			}

			if (!skipElement)
			{
				PostProcessFlashdataLink(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// Children are visited depth-first: the whole subtree under one key finishes before the
		/// next key is written to mCurrentType.
		/// </summary>
		protected virtual void DescendFlashdataLink(FlashdataLinkDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// Example with mMaxDepth 0 and mCurDepth 0: the element moves to depth 1, both hooks run,
		/// and since 1 &gt; 0 there is no descent. Only the top element is reported.
		/// </summary>
		public void VisitDiagService(DiagServiceDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessDiagService(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDiagService(diff);
			}

			if (!skipElement)
			{
				// When skipElement is true, PostProcess is not called, matching the PreProcess
				// call that was also left out.
				PostProcessDiagService(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendDiagService(DiagServiceDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// The skipped element is still subject to the depth test, at the depth it found. With
		/// mMaxDepth 0 and mCurDepth 0, a skipped root still descends, because 0 &lt;= 0.
		/// </summary>
		public void VisitSwVariable(SwVariableDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessSwVariable(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendSwVariable(diff);
			}

			if (!skipElement)
			{
				PostProcessSwVariable(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// Each child is visited through its own Accept, so one SwVariableDiff can hold properties
		/// of several diff types.
		/// </summary>
		protected virtual void DescendSwVariable(SwVariableDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// A filtered ByteStreamDiff hides its entire subtree: no descendant reaches a hook,
		/// whatever the children would have passed.
		/// </summary>
		public void VisitByteStream(ByteStreamDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessByteStream(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				// The descent is skipped, not the element itself, so hooks see elements one level
				// deeper than mMaxDepth but never two.
				DescendByteStream(diff);
			}

			if (!skipElement)
			{
				PostProcessByteStream(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendByteStream(ByteStreamDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// The same three guards and depth bookkeeping as VisitDataObjectProp, applied to
		/// TableLinkDiff with its own pair of hooks.
		/// </summary>
		public void VisitTableLink(TableLinkDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessTableLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendTableLink(diff);
			}

			if (!skipElement)
			{
				PostProcessTableLink(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// mCurrentType is shared by all levels. After a nested Descend returns, it holds the key
		/// from inside the child until this loop writes the next key.
		/// </summary>
		protected virtual void DescendTableLink(TableLinkDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// The mSkipFirstElement flag is cleared by whichever Visit method first passes the guards.
		/// Starting a walk at a DiagVariableDiff with the flag set therefore suppresses only this
		/// element's hooks.
		/// </summary>
		public void VisitDiagVariable(DiagVariableDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessDiagVariable(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDiagVariable(diff);
			}

			if (!skipElement)
			{
				PostProcessDiagVariable(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// A duplicate child object under two keys is visited twice, once per key, because nothing
		/// here records which children were already seen.
		/// </summary>
		protected virtual void DescendDiagVariable(DiagVariableDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// A ValidityForDiff with both Left and Right null returns before any hook, so a
		/// PostProcess override never sees it.
		/// </summary>
		public void VisitValidityFor(ValidityForDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessValidityFor(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendValidityFor(diff);
			}

			if (!skipElement)
			{
				PostProcessValidityFor(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// Enumeration follows whatever order Properties yields; the hooks of sibling children fire
		/// in that order.
		/// </summary>
		protected virtual void DescendValidityFor(ValidityForDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// The guards read only diff.Left, diff.Right and IsFiltered, so an element whose sides are
		/// present but equal is still visited.
		/// </summary>
		public void VisitEcuSharedData(EcuSharedDataDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessEcuSharedData(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				// Only the children are bounded by mMaxDepth. This element's PreProcess has
				// already run by the time the test fails.
				DescendEcuSharedData(diff);
			}

			if (!skipElement)
			{
				PostProcessEcuSharedData(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendEcuSharedData(EcuSharedDataDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// Depth reaches mMaxDepth + 1 at most for elements that receive hooks, because deeper
		/// children are never reached.
		/// </summary>
		public void VisitDtcDopLink(DtcDopLinkDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessDtcDopLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDtcDopLink(diff);
			}

			if (!skipElement)
			{
				PostProcessDtcDopLink(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// Keys with null values are not handed to Accept, but they still overwrite mCurrentType on
		/// the way through.
		/// </summary>
		protected virtual void DescendDtcDopLink(DtcDopLinkDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// The walk for DataformatDiff follows the shared shape: guards, then skip or increment and
		/// PreProcess, then bounded descent, then PostProcess and decrement.
		/// </summary>
		public void VisitDataformat(DataformatDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessDataformat(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				// Descent happens between the two hooks, so every PreProcess for a child follows
				// this element's PreProcess, and its PostProcess precedes this element's
				// PostProcess.
				DescendDataformat(diff);
			}

			if (!skipElement)
			{
				PostProcessDataformat(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendDataformat(DataformatDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// A TextDiff counts as a level like any other element, so wrapping text in extra nesting
		/// uses up the depth budget.
		/// </summary>
		public void VisitText(TextDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessText(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendText(diff);
			}

			if (!skipElement)
			{
				PostProcessText(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// With Properties present but all values null, no child is visited; mCurrentType ends as
		/// the last key.
		/// </summary>
		protected virtual void DescendText(TextDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// Filtering happens before the skip flag is consumed. If the first candidate is filtered,
		/// the flag moves on to a later DiagCommLinkDiff or any other type.
		/// </summary>
		public void VisitDiagCommLink(DiagCommLinkDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessDiagCommLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDiagCommLink(diff);
			}

			if (!skipElement)
			{
				PostProcessDiagCommLink(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// The loop has no depth test of its own; the limit is enforced only by the Visit method
		/// that called it.
		/// </summary>
		protected virtual void DescendDiagCommLink(DiagCommLinkDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// Example with mSkipFirstElement set and mMaxDepth 1: this element stays at 0 and
		/// descends, its children go to 1 and descend, and grandchildren go to 2 with hooks but no
		/// descent.
		/// </summary>
		public void VisitDescription(DescriptionDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessDescription(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDescription(diff);
			}

			if (!skipElement)
			{
				PostProcessDescription(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendDescription(DescriptionDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// Like the other Visit methods, this one returns nothing; results come only through the
		/// hooks and the shared fields.
		/// </summary>
		public void VisitDiagVariableLink(DiagVariableLinkDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessDiagVariableLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDiagVariableLink(diff);
			}

			if (!skipElement)
			{
				PostProcessDiagVariableLink(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// Overriding this method changes what is below a DiagVariableLinkDiff without affecting
		/// the depth bookkeeping in VisitDiagVariableLink.
		/// </summary>
		protected virtual void DescendDiagVariableLink(DiagVariableLinkDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// For a FlashClassLinkDiff at depth mMaxDepth + 1, PreProcess and PostProcess still run,
		/// so a hook that needs the children must check mCurDepth itself.
		/// </summary>
		public void VisitFlashClassLink(FlashClassLinkDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessFlashClassLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendFlashClassLink(diff);
			}

			if (!skipElement)
			{
				PostProcessFlashClassLink(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendFlashClassLink(FlashClassLinkDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// An InfoComponentLinkDiff rejected by IsFiltered leaves no trace: no depth change, no
		/// hook, no change to mCurrentType.
		/// </summary>
		public void VisitInfoComponentLink(InfoComponentLinkDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessInfoComponentLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendInfoComponentLink(diff);
			}

			if (!skipElement)
			{
				PostProcessInfoComponentLink(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendInfoComponentLink(InfoComponentLinkDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// mCurrentType is not set by this method. During PreProcessComparam it still holds the key
		/// under which the parent's loop reached this element.
		/// </summary>
		public void VisitComparam(ComparamDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessComparam(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendComparam(diff);
			}

			if (!skipElement)
			{
				PostProcessComparam(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// The key is assigned before the child is reached, so a hook in the child sees the key of
		/// the property that holds it.
		/// </summary>
		protected virtual void DescendComparam(ComparamDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// Both sides are checked only against null; an IdentValueDiff whose sides are empty
		/// objects passes.
		/// </summary>
		public void VisitIdentValue(IdentValueDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessIdentValue(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendIdentValue(diff);
			}

			if (!skipElement)
			{
				PostProcessIdentValue(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// Order of work: set the key, skip the entry if it is null, otherwise visit the child
		/// fully before moving on.
		/// </summary>
		protected virtual void DescendIdentValue(IdentValueDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// With mMaxDepth below the starting depth, even the first element does not descend, but it
		/// still gets both hooks.
		/// </summary>
		public void VisitNotInheritedVariable(NotInheritedVariableDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessNotInheritedVariable(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendNotInheritedVariable(diff);
			}

			if (!skipElement)
			{
				PostProcessNotInheritedVariable(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendNotInheritedVariable(NotInheritedVariableDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// PreProcess and PostProcess run once each per accepted DataIdItemDiff, unless it is the
		/// skipped element, which gets neither.
		/// </summary>
		public void VisitDataIdItem(DataIdItemDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessDataIdItem(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendDataIdItem(diff);
			}

			if (!skipElement)
			{
				PostProcessDataIdItem(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// A child that returns early at its guards costs nothing here beyond the mCurrentType
		/// write.
		/// </summary>
		protected virtual void DescendDataIdItem(DataIdItemDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// Depth is counted per element, not per type, so a ReadParamValueDiff under three other
		/// elements sits at depth four when the walk started at 0 unskipped.
		/// </summary>
		public void VisitReadParamValue(ReadParamValueDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessReadParamValue(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendReadParamValue(diff);
			}

			if (!skipElement)
			{
				PostProcessReadParamValue(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendReadParamValue(ReadParamValueDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// An EcuVariantLinkDiff is handled like every other type; any special treatment belongs in
		/// its hooks or an override of DescendEcuVariantLink.
		/// </summary>
		public void VisitEcuVariantLink(EcuVariantLinkDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessEcuVariantLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendEcuVariantLink(diff);
			}

			if (!skipElement)
			{
				PostProcessEcuVariantLink(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendEcuVariantLink(EcuVariantLinkDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// The local skipElement, not the field, governs the closing step, since the field was
		/// already cleared before any child ran.
		/// </summary>
		public void VisitModification(ModificationDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessModification(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendModification(diff);
			}

			if (!skipElement)
			{
				PostProcessModification(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendModification(ModificationDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// An EcuVariantDiff deep in the tree is reported with its hooks even when its children are
		/// cut off by mMaxDepth.
		/// </summary>
		public void VisitEcuVariant(EcuVariantDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessEcuVariant(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendEcuVariant(diff);
			}

			if (!skipElement)
			{
				PostProcessEcuVariant(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// Overriding to return early prunes every child of an EcuVariantDiff while keeping its own
		/// hooks.
		/// </summary>
		protected virtual void DescendEcuVariant(EcuVariantDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// Both sides are present for a changed StateTransitionRefDiff. Only a diff with neither
		/// side returns at the second guard.
		/// </summary>
		public void VisitStateTransitionRef(StateTransitionRefDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessStateTransitionRef(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendStateTransitionRef(diff);
			}

			if (!skipElement)
			{
				PostProcessStateTransitionRef(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendStateTransitionRef(StateTransitionRefDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// Recursion depth follows the data: every nested level adds a Visit and a Descend frame,
		/// up to about mMaxDepth levels plus the cut-off level.
		/// </summary>
		public void VisitFunctionNode(FunctionNodeDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessFunctionNode(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendFunctionNode(diff);
			}

			if (!skipElement)
			{
				PostProcessFunctionNode(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendFunctionNode(FunctionNodeDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// Example with a ValueLinkDiff at mCurDepth 4 and mMaxDepth 4: it goes to 5, gets
		/// PreProcess, fails the test 5 &lt;= 4, gets PostProcess and returns at 4.
		/// </summary>
		public void VisitValueLink(ValueLinkDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessValueLink(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendValueLink(diff);
			}

			if (!skipElement)
			{
				PostProcessValueLink(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendValueLink(ValueLinkDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// The skip flag is consumed only once per walk. After it clears, every accepted element,
		/// including each VehicleConnectorPinDiff, counts as a level.
		/// </summary>
		public void VisitVehicleConnectorPin(VehicleConnectorPinDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessVehicleConnectorPin(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendVehicleConnectorPin(diff);
			}

			if (!skipElement)
			{
				PostProcessVehicleConnectorPin(diff);
				mCurDepth--;
			}
		}
				
		protected virtual void DescendVehicleConnectorPin(VehicleConnectorPinDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
		/// <summary>
		/// The last Visit method here behaves like the rest: guards, optional skip, hooks around a
		/// descent bounded by mMaxDepth.
		/// </summary>
		public void VisitBaseVariantPattern(BaseVariantPatternDiff diff)
		{
			if (diff == null)
				return;
			
			if (diff.Left == null && diff.Right == null)
				return;
			
			if (this.IsFiltered(diff))
				return;
			
			var skipElement = mSkipFirstElement;

			if (mSkipFirstElement)
				mSkipFirstElement = false;
			else
			{
				mCurDepth++;
				PreProcessBaseVariantPattern(diff);
			}

			if (mCurDepth <= mMaxDepth)
			{
				DescendBaseVariantPattern(diff);
			}

			if (!skipElement)
			{
				PostProcessBaseVariantPattern(diff);
				mCurDepth--;
			}
		}
				
		/// <summary>
		/// The loop leaves mCurrentType set to the last key of this BaseVariantPatternDiff's
		/// Properties once it ends.
		/// </summary>
		protected virtual void DescendBaseVariantPattern(BaseVariantPatternDiff diff)
		{
			if (diff.Properties == null)
				return;

			foreach (KeyValuePair<string, IDiffElement> kv in diff.Properties)
			{
				mCurrentType = kv.Key;
				if (kv.Value != null)
					kv.Value.Accept(this);
			}
		}
	}

}
