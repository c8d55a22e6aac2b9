/*
 * Walks ODX diff nodes that hold one of several alternative element kinds, and holds the visitor's
 * filter and depth options. Each public Visit method for a choice returns early on null or on a
 * filtered result, then calls PreProcess, Descend and PostProcess in that order. The Descend step
 * tests the kinds in a fixed order and hands the first match to its own Visit method. IsFiltered
 * turns the Show flags into a skip decision by diff result. Processing instruction visits share
 * mCurDepth with MaxDepth to cap how deep descent goes, and the audience collection visits pass
 * each reference straight to VisitAdditionalAudienceLink.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Defines the behaviour of an Odx element diff visitor
	/// </summary>
	public abstract partial class OdxDiffModelVisitor
	{
		/// <summary>
		/// The same guard pattern repeats in every choice visit below: both guards return before
		/// any handler runs, so a filtered choice gets no PreProcess or PostProcess call and none
		/// of its content is visited.
		/// </summary>
		public void VisitSdgSdChoice(ISdgSdChoiceDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			if (IsFiltered(diff))
			{
				return;
			}
			PreProcessSdgSdChoice(diff);
			DescendSdgSdChoice(diff);
			PostProcessSdgSdChoice(diff);
		}

		/// <summary>
		/// Checks the kinds in order and visits only the first that matches; if none matches,
		/// nothing is visited. Because it is virtual, a subclass can replace the dispatch while the
		/// pre- and post-process calls around it stay in place.
		/// </summary>
		protected virtual void DescendSdgSdChoice(ISdgSdChoiceDiff diff)
		{
			if ( diff.IsSdg() ) {
				VisitSdg(diff.GetAsSdg());
			}
			else if ( diff.IsSd() ) {
				VisitSd(diff.GetAsSd());
			}
		}

		public void VisitSimpleValueComplexValueChoice(ISimpleValueComplexValueChoiceDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			if (IsFiltered(diff))
			{
				return;
			}
			PreProcessSimpleValueComplexValueChoice(diff);
			DescendSimpleValueComplexValueChoice(diff);
			PostProcessSimpleValueComplexValueChoice(diff);
		}

		protected virtual void DescendSimpleValueComplexValueChoice(ISimpleValueComplexValueChoiceDiff diff)
		{
			if ( diff.IsSimpleValue() ) {
				VisitSimpleValue(diff.GetAsSimpleValue());
			}
			else if ( diff.IsComplexValue() ) {
				VisitComplexValue(diff.GetAsComplexValue());
			}
		}

		public void VisitCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice(ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoiceDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			if (IsFiltered(diff))
			{
				return;
			}
			PreProcessCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice(diff);
			DescendCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice(diff);
			PostProcessCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice(diff);
		}

		/// <summary>
		/// Each target kind has two forms, a short-name reference and a short-name path reference,
		/// and both forms of a kind go to the same Visit method, so handlers cannot tell the two
		/// forms apart. The eight tests run in order and stop at the first match.
		/// </summary>
		protected virtual void DescendCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice(ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoiceDiff diff)
		{
			if ( diff.IsCodedConstSnref() ) {
				VisitCodedConstLink(diff.GetAsCodedConstSnref());
			}
			else if ( diff.IsCodedConstSnpathref() ) {
				VisitCodedConstLink(diff.GetAsCodedConstSnpathref());
			}
			else if ( diff.IsValueSnref() ) {
				VisitValueLink(diff.GetAsValueSnref());
			}
			else if ( diff.IsValueSnpathref() ) {
				VisitValueLink(diff.GetAsValueSnpathref());
			}
			else if ( diff.IsPhysConstSnref() ) {
				VisitPhysConstLink(diff.GetAsPhysConstSnref());
			}
			else if ( diff.IsPhysConstSnpathref() ) {
				VisitPhysConstLink(diff.GetAsPhysConstSnpathref());
			}
			else if ( diff.IsTableKeySnref() ) {
				VisitTableKeyLink(diff.GetAsTableKeySnref());
			}
			else if ( diff.IsTableKeySnpathref() ) {
				VisitTableKeyLink(diff.GetAsTableKeySnpathref());
			}
		}

		public void VisitSdgCaptionLinkSdgCaptionChoice(ISdgCaptionLinkSdgCaptionChoiceDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			if (IsFiltered(diff))
			{
				return;
			}
			PreProcessSdgCaptionLinkSdgCaptionChoice(diff);
			DescendSdgCaptionLinkSdgCaptionChoice(diff);
			PostProcessSdgCaptionLinkSdgCaptionChoice(diff);
		}

		protected virtual void DescendSdgCaptionLinkSdgCaptionChoice(ISdgCaptionLinkSdgCaptionChoiceDiff diff)
		{
			if ( diff.IsSdgCaptionRef() ) {
				VisitSdgCaptionLink(diff.GetAsSdgCaptionRef());
			}
			else if ( diff.IsSdgCaption() ) {
				VisitSdgCaption(diff.GetAsSdgCaption());
			}
		}

		public void VisitMultipleEcuJobLinkDiagCommLinkChoice(IMultipleEcuJobLinkDiagCommLinkChoiceDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			if (IsFiltered(diff))
			{
				return;
			}
			PreProcessMultipleEcuJobLinkDiagCommLinkChoice(diff);
			DescendMultipleEcuJobLinkDiagCommLinkChoice(diff);
			PostProcessMultipleEcuJobLinkDiagCommLinkChoice(diff);
		}

		protected virtual void DescendMultipleEcuJobLinkDiagCommLinkChoice(IMultipleEcuJobLinkDiagCommLinkChoiceDiff diff)
		{
			if ( diff.IsMultipleEcuJobRef() ) {
				VisitMultipleEcuJobLink(diff.GetAsMultipleEcuJobRef());
			}
			else if ( diff.IsDiagCommRef() ) {
				VisitDiagCommLink(diff.GetAsDiagCommRef());
			}
		}

		public void VisitDiagCommProxy(IDiagCommProxyDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			if (IsFiltered(diff))
			{
				return;
			}
			PreProcessDiagCommProxy(diff);
			DescendDiagCommProxy(diff);
			PostProcessDiagCommProxy(diff);
		}

		/// <summary>
		/// A proxy is a service, a single ECU job or a reference; a reference goes to
		/// VisitDiagCommLink, not to VisitDiagService or VisitSingleEcuJob.
		/// </summary>
		protected virtual void DescendDiagCommProxy(IDiagCommProxyDiff diff)
		{
			if ( diff.IsDiagService() ) {
				VisitDiagService(diff.GetAsDiagService());
			}
			else if ( diff.IsSingleEcuJob() ) {
				VisitSingleEcuJob(diff.GetAsSingleEcuJob());
			}
            else if (diff.IsDiagCommRef())
            {
                VisitDiagCommLink(diff.GetAsDiagCommRef());
            }
		}

		public void VisitBasicStructureLinkEnvDataDescLinkChoice(IBasicStructureLinkEnvDataDescLinkChoiceDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			if (IsFiltered(diff))
			{
				return;
			}
			PreProcessBasicStructureLinkEnvDataDescLinkChoice(diff);
			DescendBasicStructureLinkEnvDataDescLinkChoice(diff);
			PostProcessBasicStructureLinkEnvDataDescLinkChoice(diff);
		}

		/// <summary>
		/// As with the link choices above, the Ref and Snref forms of one kind share a single Visit
		/// method.
		/// </summary>
		protected virtual void DescendBasicStructureLinkEnvDataDescLinkChoice(IBasicStructureLinkEnvDataDescLinkChoiceDiff diff)
		{
			if ( diff.IsBasicStructureRef() ) {
				VisitBasicStructureLink(diff.GetAsBasicStructureRef());
			}
			else if ( diff.IsBasicStructureSnref() ) {
				VisitBasicStructureLink(diff.GetAsBasicStructureSnref());
			}
			else if ( diff.IsEnvDataDescRef() ) {
				VisitEnvDataDescLink(diff.GetAsEnvDataDescRef());
			}
			else if ( diff.IsEnvDataDescSnref() ) {
				VisitEnvDataDescLink(diff.GetAsEnvDataDescSnref());
			}
		}

		public void VisitInParamIfLinkOutParamIfLinkChoice(IInParamIfLinkOutParamIfLinkChoiceDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			if (IsFiltered(diff))
			{
				return;
			}
			PreProcessInParamIfLinkOutParamIfLinkChoice(diff);
			DescendInParamIfLinkOutParamIfLinkChoice(diff);
			PostProcessInParamIfLinkOutParamIfLinkChoice(diff);
		}

		protected virtual void DescendInParamIfLinkOutParamIfLinkChoice(IInParamIfLinkOutParamIfLinkChoiceDiff diff)
		{
			if ( diff.IsInParamIfSnref() ) {
				VisitInParamIfLink(diff.GetAsInParamIfSnref());
			}
			else if ( diff.IsInParamIfSnpathref() ) {
				VisitInParamIfLink(diff.GetAsInParamIfSnpathref());
			}
			else if ( diff.IsOutParamIfSnref() ) {
				VisitOutParamIfLink(diff.GetAsOutParamIfSnref());
			}
			else if ( diff.IsOutParamIfSnpathref() ) {
				VisitOutParamIfLink(diff.GetAsOutParamIfSnpathref());
			}
		}

		public void VisitOdxlinkToTableSnrefToTableTableRowLinkChoice(IOdxlinkToTableSnrefToTableTableRowLinkChoiceDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			if (IsFiltered(diff))
			{
				return;
			}
			PreProcessOdxlinkToTableSnrefToTableTableRowLinkChoice(diff);
			DescendOdxlinkToTableSnrefToTableTableRowLinkChoice(diff);
			PostProcessOdxlinkToTableSnrefToTableTableRowLinkChoice(diff);
		}

		/// <summary>
		/// Unlike the link choices above, each of the three kinds has its own Visit method.
		/// </summary>
		protected virtual void DescendOdxlinkToTableSnrefToTableTableRowLinkChoice(IOdxlinkToTableSnrefToTableTableRowLinkChoiceDiff diff)
		{
			if ( diff.IsOdxlinkToTable() ) {
				VisitOdxlinkToTable(diff.GetAsOdxlinkToTable());
			}
			else if ( diff.IsSnrefToTable() ) {
				VisitSnrefToTable(diff.GetAsSnrefToTable());
			}
			else if ( diff.IsTableRowRef() ) {
				VisitTableRowLink(diff.GetAsTableRowRef());
			}
		}

		public void VisitDataObjectPropLinkStructureLinkChoice(IDataObjectPropLinkStructureLinkChoiceDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			if (IsFiltered(diff))
			{
				return;
			}
			PreProcessDataObjectPropLinkStructureLinkChoice(diff);
			DescendDataObjectPropLinkStructureLinkChoice(diff);
			PostProcessDataObjectPropLinkStructureLinkChoice(diff);
		}

		protected virtual void DescendDataObjectPropLinkStructureLinkChoice(IDataObjectPropLinkStructureLinkChoiceDiff diff)
		{
			if ( diff.IsDataObjectPropRef() ) {
				VisitDataObjectPropLink(diff.GetAsDataObjectPropRef());
			}
			else if ( diff.IsDataObjectPropSnref() ) {
				VisitDataObjectPropLink(diff.GetAsDataObjectPropSnref());
			}
			else if ( diff.IsStructureRef() ) {
				VisitStructureLink(diff.GetAsStructureRef());
			}
			else if ( diff.IsStructureSnref() ) {
				VisitStructureLink(diff.GetAsStructureSnref());
			}
		}

		public void VisitComparamComplexComparamChoice(IComparamComplexComparamChoiceDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			if (IsFiltered(diff))
			{
				return;
			}
			PreProcessComparamComplexComparamChoice(diff);
			DescendComparamComplexComparamChoice(diff);
			PostProcessComparamComplexComparamChoice(diff);
		}

		protected virtual void DescendComparamComplexComparamChoice(IComparamComplexComparamChoiceDiff diff)
		{
			if ( diff.IsComparam() ) {
				VisitComparam(diff.GetAsComparam());
			}
			else if ( diff.IsComplexComparam() ) {
				VisitComplexComparam(diff.GetAsComplexComparam());
			}
		}

		public void VisitEnabledAudienceRefsDisabledAudienceRefsChoice(IEnabledAudienceRefsDisabledAudienceRefsChoiceDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			if (IsFiltered(diff))
			{
				return;
			}
			PreProcessEnabledAudienceRefsDisabledAudienceRefsChoice(diff);
			DescendEnabledAudienceRefsDisabledAudienceRefsChoice(diff);
			PostProcessEnabledAudienceRefsDisabledAudienceRefsChoice(diff);
		}

		/// <summary>
		/// Both alternatives lead to collection visits that call VisitAdditionalAudienceLink for
		/// each entry, so below the collection level enabled and disabled references are handled
		/// alike.
		/// </summary>
		protected virtual void DescendEnabledAudienceRefsDisabledAudienceRefsChoice(IEnabledAudienceRefsDisabledAudienceRefsChoiceDiff diff)
		{
			if ( diff.IsEnabledAudienceRefs() ) {
				VisitEnabledAudienceLinkCollection(diff.GetAsEnabledAudienceRefs());
			}
			else if ( diff.IsDisabledAudienceRefs() ) {
				VisitDisabledAudienceLinkCollection(diff.GetAsDisabledAudienceRefs());
			}
		}

		#region Options and filtering
		public string CurrentType
		{
			get { return mCurrentType; }
			set { mCurrentType = value; }
		}

		/// <summary>
		/// In this file the four Show flags are read by IsFiltered; a false flag makes every diff
		/// with the matching result skip its whole subtree.
		/// </summary>
		public bool ShowIdentical
		{
			get { return mShowIdentical; }
			set { mShowIdentical = value; }
		}

		public bool ShowAdded
		{
			get { return mShowAdded; }
			set { mShowAdded = value; }
		}

		public bool ShowDeleted
		{
			get { return mShowDeleted; }
			set { mShowDeleted = value; }
		}

		public bool ShowChanged
		{
			get { return mShowChanged; }
			set { mShowChanged = value; }
		}

		/// <summary>
		/// Read by the processing instruction visits to suppress the pre- and post-process handlers
		/// while descent still happens.
		/// </summary>
		public bool SkipFirstElement
		{
			get { return mSkipFirstElement; }
			set { mSkipFirstElement = value; }
		}

		/// <summary>
		/// Largest value of mCurDepth at which a processing instruction or its collection still
		/// descends into its properties; the constructor sets it to 1, so by default only the
		/// outermost level descends.
		/// </summary>
		public int MaxDepth
		{
			get { return mMaxDepth; }
			set { mMaxDepth = value; }
		}

		/// <summary>
		/// Starts at depth 0 with MaxDepth 1; the processing instruction visits compare mCurDepth
		/// against both MaxDepth and 1, so it must be 0 when a walk begins.
		/// </summary>
		public OdxDiffModelVisitor(DiffOptions options)
		{
			mMaxDepth = 1;
			mCurDepth = 0;
		}

		/// <summary>
		/// Chains to the options constructor with DiffOptions.Default, so both constructors leave
		/// the same depth settings.
		/// </summary>
		public OdxDiffModelVisitor()
			: this(DiffOptions.Default)
		{
		}

		/// <summary>
		/// Returns true to skip. A null diff is always skipped, and each of the four results is
		/// skipped when its Show flag is false; any other result, such as DiffResult.Unknown, is
		/// never filtered. Example: with ShowChanged false and the other flags true, a Changed diff
		/// returns true and an Added one returns false.
		/// </summary>
		public bool IsFiltered(IDiffElement diff)
		{
			if (diff == null)
				return true;

			if (diff.Result == DiffResult.Identical && mShowIdentical == false)
				return true;

			if (diff.Result == DiffResult.Added && mShowAdded == false)
				return true;

			if (diff.Result == DiffResult.Deleted && mShowDeleted == false)
				return true;

			if (diff.Result == DiffResult.Changed && mShowChanged == false)
				return true;

			return false;
		}

		public void VisitProcessingInstruction(ProcessingInstructionDiff diff)
		{
			if (diff == null)
			{
				return;
			}

			// An instruction absent on both sides has nothing to compare, so it is dropped before
			// filtering and before the depth changes.
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}

			if (IsFiltered(diff))
				return;

			// The depth rises before the handlers and falls at the end, so mCurDepth counts the
			// processing instruction visits currently open. Example with MaxDepth 1: the outer
			// instruction runs at depth 1 and descends; a processing instruction reached through
			// its properties runs at depth 2, gets its handlers, but does not descend.
			mCurDepth++;
			// SkipFirstElement suppresses the pre- and post-process handlers only at the first
			// depth, while descent still happens.
			if (!mSkipFirstElement || mCurDepth > 1)
				PreProcessProcessingInstruction(diff);

			if (mCurDepth <= mMaxDepth)
				DescendProcessingInstruction(diff);

			if (!mSkipFirstElement || mCurDepth > 1)
				PostProcessProcessingInstruction(diff);

			mCurDepth--;
		}

		/// <summary>
		/// Uses double dispatch: each non-null property diff calls back, through Accept, into the
		/// visitor method for its own type. Null property values are skipped, and a null Properties
		/// map means there are no children.
		/// </summary>
		protected void DescendProcessingInstruction(ProcessingInstructionDiff diff)
		{
			if (diff.Properties == null)
			{
				return;
			}

			foreach ( var pair in diff.Properties ) {
				if (pair.Value != null)
					pair.Value.Accept(this);
			}
		}


		public void VisitProcessingInstructionCollection(ProcessingInstructionCollectionDiff diff)
		{
			if (diff == null )
			{
				return;
			}

			// An empty collection counts as absent, so a collection that is null or empty on both
			// sides is dropped before filtering or any handler.
			if ((diff.Left == null || diff.Left.Count() == 0) && (diff.Right == null || diff.Right.Count() == 0))
			{
				return;
			}

			if (IsFiltered(diff))
				return;

			mCurDepth++;
			// Here the SkipFirstElement test has no depth condition, so when it is set the
			// handlers are skipped at every depth.
			if (!mSkipFirstElement)
				PreProcessProcessingInstructionCollection(diff);

			if (mCurDepth <= mMaxDepth)
				DescendProcessingInstructionCollection(diff);

			if (!mSkipFirstElement)
				PostProcessProcessingInstructionCollection(diff);

			mCurDepth--;
		}

		/// <summary>
		/// Same child walk as DescendProcessingInstruction: each non-null property diff is
		/// dispatched through Accept.
		/// </summary>
		protected void DescendProcessingInstructionCollection(ProcessingInstructionCollectionDiff diff)
		{
			if ( diff.Properties == null ) {
				return;
			}

			foreach ( var pair in diff.Properties ) {
				if ( pair.Value != null)
					pair.Value.Accept(this);
			}
		}

		#endregion

		/// <summary>
		/// Visits each additional audience reference with no filtering, no pre- or post-process
		/// handlers and no depth change; a null diff or a null reference list ends the visit at
		/// once.
		/// </summary>
		public void VisitDisabledAudienceLinkCollection(DisabledAudienceRefCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.AdditionalAudienceRef == null)
				return;

			foreach (var item in diff.AdditionalAudienceRef) {
				VisitAdditionalAudienceLink(item);
			}
		}

		/// <summary>
		/// Same walk as the disabled collection; both collections lead to
		/// VisitAdditionalAudienceLink.
		/// </summary>
		public void VisitEnabledAudienceLinkCollection(EnabledAudienceRefCollectionDiff diff)
		{
			if (diff == null)
				return;
			if (diff.AdditionalAudienceRef == null)
				return;

			foreach (var item in diff.AdditionalAudienceRef) {
				VisitAdditionalAudienceLink(item);
			}
		}
	}
}
