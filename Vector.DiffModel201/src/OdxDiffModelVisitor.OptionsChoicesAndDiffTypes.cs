/*
 * Filters, limits depth and routes choices for an abstract visitor over diff results, and declares
 * the option flags, result kinds and choice interfaces that diff elements implement. Each public
 * Visit method drops null or filtered elements, then runs a pre-hook, a Descend step and a
 * post-hook, in that order. Choice Descend methods test the alternatives in turn and pass the one
 * present to its own Visit method. The processing-instruction visits also share a current-depth
 * counter that limits how far they recurse. IsFiltered ties the four Show switches to each
 * element's Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vector.DiffModel201
{
  public abstract partial class OdxDiffModelVisitor
  {
    public string CurrentType
    {
      get { return mCurrentType; }
      set { mCurrentType = value; }
    }

    /// <summary>
    /// The four Show switches are read only by IsFiltered. A false switch drops every element whose
    /// Result matches it, and the element's whole subtree goes with it, because neither hooks nor
    /// descent run.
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
    /// When true, the single processing-instruction visit skips its hooks only at depth 1, but the
    /// collection visit skips its hooks at every depth.
    /// </summary>
    public bool SkipFirstElement
    {
      get { return mSkipFirstElement; }
      set { mSkipFirstElement = value; }
    }
    /// <summary>
    /// The limit is compared after the depth counter has been incremented. With a value of 1, the
    /// top element descends, and its processing-instruction children run their hooks but stop
    /// there.
    /// </summary>
    public int MaxDepth
    {
      get { return mMaxDepth; }
      set { mMaxDepth = value; }
    }
    public OdxDiffModelVisitor(DiffOptions options)
    {
      // The depth limit starts at one level of descent and the counter at zero, so the first
      // processing-instruction visit runs at depth 1.
      this.mMaxDepth = 1;
      this.mCurDepth = 0;
    }
    /// <summary>
    /// The parameterless form chains to the options constructor with DiffOptions.Default.
    /// </summary>
    public OdxDiffModelVisitor() : this(DiffOptions.Default) { }
    /// <summary>
    /// The output-param alternative is tested first. If neither predicate is true, no child is
    /// visited.
    /// </summary>
    protected virtual void DescendOutParamIf(IOutParamIfDiff diff)
    {
      if (diff.IsOutputParam())
      {
        VisitOutputParam(diff.GetAsOutputParam());
      }
      else if (diff.IsValue())
      {
        VisitValue(diff.GetAsValue());
      }
    }
    /// <summary>
    /// Every choice visit follows this pattern: null check, filter, pre-hook, descend, post-hook.
    /// None of them touch the depth counter, so they never count toward MaxDepth.
    /// </summary>
    public void VisitCompuConstCompuRationalCoeffsChoice(ICompuConstCompuRationalCoeffsChoiceDiff diff)
    {
      if (diff == null) return;
      if (this.IsFiltered(diff))
      {
        return;
      }
      PreProcessCompuConstCompuRationalCoeffsChoice(diff);
      DescendCompuConstCompuRationalCoeffsChoice(diff);
      PostProcessCompuConstCompuRationalCoeffsChoice(diff);
    }
    /// <summary>
    /// The alternatives are tested in order, so if both predicates were true only the first would
    /// be visited.
    /// </summary>
    protected virtual void DescendCompuConstCompuRationalCoeffsChoice(ICompuConstCompuRationalCoeffsChoiceDiff diff)
    {
      if (diff.IsCompuConst())
      {
        VisitCompuConst(diff.GetAsCompuConst());
      }
      else if (diff.IsCompuRationalCoeffs())
      {
        VisitCompuRationalCoeffs(diff.GetAsCompuRationalCoeffs());
      }
    }
    public void VisitInParamIfSnrefOutParamIfSnrefChoice(IInParamIfSnrefOutParamIfSnrefChoiceDiff diff)
    {
      if (diff == null) return;
      if (this.IsFiltered(diff))
      {
        return;
      }
      PreProcessInParamIfSnrefOutParamIfSnrefChoice(diff);
      DescendInParamIfSnrefOutParamIfSnrefChoice(diff);
      PostProcessInParamIfSnrefOutParamIfSnrefChoice(diff);
    }
    /// <summary>
    /// Both short-name reference alternatives are forwarded to the link visit methods, not to
    /// visits of the parameters themselves.
    /// </summary>
    protected virtual void DescendInParamIfSnrefOutParamIfSnrefChoice(IInParamIfSnrefOutParamIfSnrefChoiceDiff diff)
    {
      if (diff.IsInParamIfSnref())
      {
        VisitInParamIfLink(diff.GetAsInParamIfSnref());
      }
      else if (diff.IsOutParamIfSnref())
      {
        VisitOutParamIfLink(diff.GetAsOutParamIfSnref());
      }
    }
    public void VisitEnvDataProxy(IEnvDataProxyDiff diff)
    {
      if (diff == null) return;
      if (this.IsFiltered(diff)) 
      {
        return;
      }
      PreProcessEnvDataProxy(diff);
      DescendEnvDataProxy(diff);
      PostProcessEnvDataProxy(diff);
    }
    /// <summary>
    /// The reference is tested before the inline data, so an element that reports both only reaches
    /// the link visit.
    /// </summary>
    protected virtual void DescendEnvDataProxy(IEnvDataProxyDiff diff)
    {
      if (diff.IsEnvDataRef())
      {
        VisitEnvDataLink(diff.GetAsEnvDataRef());
      }
      else if (diff.IsEnvData())
      {
        VisitEnvData(diff.GetAsEnvData());
      }
    }
    public void VisitTableRefTableRowRefChoice(ITableRefTableRowRefChoiceDiff diff)
    {
      if (diff == null) return;
      if (this.IsFiltered(diff)) 
      {
        return;
      }
      PreProcessTableRefTableRowRefChoice(diff);
      DescendTableRefTableRowRefChoice(diff);
      PostProcessTableRefTableRowRefChoice(diff);
    }
    protected virtual void DescendTableRefTableRowRefChoice(ITableRefTableRowRefChoiceDiff diff)
    {
      if (diff.IsTableRef())
      {
        VisitTableLink(diff.GetAsTableRef());
      }
      else if (diff.IsTableRowRef())
      {
        VisitTableRowLink(diff.GetAsTableRowRef());
      }
    }
    public void VisitSdgSdChoice(ISdgSdChoiceDiff diff)
    {
      if (diff == null) return;
      if (this.IsFiltered(diff)) 
      {
        return;
      }
      PreProcessSdgSdChoice(diff);
      DescendSdgSdChoice(diff);
      PostProcessSdgSdChoice(diff);
    }
    protected virtual void DescendSdgSdChoice(ISdgSdChoiceDiff diff)
    {
      if (diff.IsSdg())
      {
        VisitSdg(diff.GetAsSdg());
      }
      else if (diff.IsSd())
      {
        VisitSd(diff.GetAsSd());
      }
    }
    public void VisitBasicStructureRefEnvDataDescRefChoice(IBasicStructureRefEnvDataDescRefChoiceDiff diff)
    {
      if (diff == null) return;
      if (this.IsFiltered(diff)) 
      {
        return;
      }
      PreProcessBasicStructureRefEnvDataDescRefChoice(diff);
      DescendBasicStructureRefEnvDataDescRefChoice(diff);
      PostProcessBasicStructureRefEnvDataDescRefChoice(diff);
    }
    protected virtual void DescendBasicStructureRefEnvDataDescRefChoice(IBasicStructureRefEnvDataDescRefChoiceDiff diff)
    {
      if (diff.IsBasicStructureRef())
      {
        VisitBasicStructureLink(diff.GetAsBasicStructureRef());
      }
      else if (diff.IsEnvDataDescRef())
      {
        VisitEnvDataDescLink(diff.GetAsEnvDataDescRef());
      }
    }
    public void VisitMultipleEcuJobRefDiagCommRefChoice(IMultipleEcuJobRefDiagCommRefChoiceDiff diff)
    {
      if (diff == null) return;
      if (this.IsFiltered(diff)) 
      {
        return;
      }
      PreProcessMultipleEcuJobRefDiagCommRefChoice(diff);
      DescendMultipleEcuJobRefDiagCommRefChoice(diff);
      PostProcessMultipleEcuJobRefDiagCommRefChoice(diff);
    }
    protected virtual void DescendMultipleEcuJobRefDiagCommRefChoice(IMultipleEcuJobRefDiagCommRefChoiceDiff diff)
    {
      if (diff.IsMultipleEcuJobRef())
      {
        VisitMultipleEcuJobLink(diff.GetAsMultipleEcuJobRef());
      }
      else if (diff.IsDiagCommRef())
      {
        VisitDiagCommLink(diff.GetAsDiagCommRef());
      }
    }
    public void VisitAllValueDtcValuesChoice(IAllValueDtcValuesChoiceDiff diff)
    {
      if (diff == null) return;
      if (this.IsFiltered(diff)) 
      {
        return;
      }
      PreProcessAllValueDtcValuesChoice(diff);
      DescendAllValueDtcValuesChoice(diff);
      PostProcessAllValueDtcValuesChoice(diff);
    }
    protected virtual void DescendAllValueDtcValuesChoice(IAllValueDtcValuesChoiceDiff diff)
    {
      if (diff.IsAllValue())
      {
        VisitAllValue(diff.GetAsAllValue());
      }
      else if (diff.IsDtcValues())
      {
        // The DTC values alternative is visited as a generic int collection, not by a dedicated
        // method.
        VisitIntCollection(diff.GetAsDtcValues());
      }
    }
    public void VisitCompuScalesProgCodeChoice(ICompuScalesProgCodeChoiceDiff diff)
    {
      if (diff == null) return;
      if (this.IsFiltered(diff)) 
      {
        return;
      }
      PreProcessCompuScalesProgCodeChoice(diff);
      DescendCompuScalesProgCodeChoice(diff);
      PostProcessCompuScalesProgCodeChoice(diff);
    }
    /// <summary>
    /// The compu scales alternative goes to the collection visit, so its hooks and descent run once
    /// for the whole collection.
    /// </summary>
    protected virtual void DescendCompuScalesProgCodeChoice(ICompuScalesProgCodeChoiceDiff diff)
    {
      if (diff.IsCompuScales())
      {
        VisitCompuScaleCollection(diff.GetAsCompuScales());
      }
      else if (diff.IsProgCode())
      {
        VisitProgCode(diff.GetAsProgCode());
      }
    }
    /// <summary>
    /// Example: with ShowChanged false, a Result of Changed returns true. Results of Unknown,
    /// Moved, Null and Error are never filtered. A null element counts as filtered, so callers can
    /// return at once.
    /// </summary>
    public bool IsFiltered(IDiffElement diff)
    {
      if (diff == null) return true;
      if (diff.Result == DiffResult.Identical && !this.mShowIdentical)
      {
        return true;
      }
      else if (diff.Result == DiffResult.Added && !this.mShowAdded)
      {
        return true;
      }
      else if (diff.Result == DiffResult.Deleted && !this.mShowDeleted)
      {
        return true;
      }
      else if (diff.Result == DiffResult.Changed && !this.mShowChanged)
      {
        return true;
      }
      return false;
    }
    public void VisitProcessingInstruction(ProcessingInstructionDiff diff)
    {
      if (diff == null) return;
      // An instruction with neither side present has nothing to compare and is skipped before
      // filtering.
      if (diff.Left == null && diff.Right == null) return;
      if (this.IsFiltered(diff))
      {
        return;
      }
      // The counter is raised before the hooks and the depth test and lowered at the end, so
      // sibling visits see the same depth.
      this.mCurDepth++;
      // The flag suppresses the pre- and post-hook only at the first depth. Descent still
      // happens.
      if (!mSkipFirstElement || this.mCurDepth > 1)
      {
        PreProcessProcessingInstruction(diff);
      }
      // Trace with MaxDepth 1 and SkipFirstElement true: the top instruction reaches depth 1,
      // skips its hooks and descends. A child instruction at depth 2 runs its hooks but does not
      // descend.
      if (this.mCurDepth <= this.mMaxDepth)
      {
        DescendProcessingInstruction(diff);
      }
      if (!mSkipFirstElement || this.mCurDepth > 1)
      {
        PostProcessProcessingInstruction(diff);
      }
      this.mCurDepth--;
    }
    protected void DescendProcessingInstruction(ProcessingInstructionDiff diff)
    {
      // A null Properties map ends the descent with no children visited.
      if (diff.Properties == null) return;
      foreach (KeyValuePair<String, IDiffElement> kvp in diff.Properties) 
      { 
        if (kvp.Value != null) 
        {
          // Null property values are skipped. This visitor is passed to each remaining child's
          // Accept.
          kvp.Value.Accept(this); 
        }
      }
    }
    public void VisitProcessingInstructionCollection(ProcessingInstructionCollectionDiff diff)
    {
      if (diff == null) return;
      // The method returns early only when both sides are null or empty. Count() is the LINQ
      // extension, so each side is enumerated to find its size. A collection with only one empty
      // side still goes on to filtering.
      if (diff.Left == null || diff.Left.Count() == 0)
      {
        if (diff.Right == null || diff.Right.Count() == 0)
        {
          return;
        }
      }
      if (this.IsFiltered(diff))
      {
        return;
      }
      this.mCurDepth++;
      // Unlike the single-instruction visit, the flag is not combined with a depth test here.
      if (!mSkipFirstElement)
      {
        PreProcessProcessingInstructionCollection(diff);
      }
      // The depth limit still applies, so a collection past MaxDepth runs its hooks but not its
      // children.
      if (this.mCurDepth <= this.mMaxDepth)
      {
        DescendProcessingInstructionCollection(diff);
      }
      if (!mSkipFirstElement)
      {
        PostProcessProcessingInstructionCollection(diff);
      }
      this.mCurDepth--;
    }
    protected void DescendProcessingInstructionCollection(ProcessingInstructionCollectionDiff diff)
    {
      if (diff.Properties == null) return;
      foreach (KeyValuePair<String, IDiffElement> kvp in diff.Properties) 
      { 
        if (kvp.Value != null) 
        {
          kvp.Value.Accept(this); 
        }
      }
    }
  }
  /// <summary>
  /// The values are distinct powers of two and so can be combined with bitwise OR. For example,
  /// IgnoreComments | IgnoreDesc is 32 + 512 = 544. Default is a bit of its own, not zero.
  /// </summary>
  [Flags]
  public enum DiffOptions
  {
    Default = 1,
    IgnoreOrder = 2,
    UseOid = 4,
    IncludeIdentical = 8,
    TraceMoves = 16,
    IgnoreComments = 32,
    IgnoreProcessInstructions = 64,
    IgnoreSDGs = 128,
    IgnoreLongName = 256,
    IgnoreDesc = 512,
    IgnoreAudience = 1024,
    IgnoreAdminData = 2048,
    IgnoreId = 4096,
    IgnoreOid = 8192,
    IgnoreIdRef = 16384,
    IgnoreDocRef = 32768,
    IgnoreDocType = 65536,
  }
  /// <summary>
  /// Only Changed, Identical, Added and Deleted are matched by IsFiltered. Elements with any other
  /// result always pass the filter.
  /// </summary>
  public enum DiffResult
  {
    Unknown,
    Changed,
    Identical,
    Added,
    Deleted,
    Moved,
    Null,
    Error,
  }
  /// <summary>
  /// Result is what IsFiltered reads. The two Accept overloads let one element be walked by this
  /// visitor or by the other visitor type.
  /// </summary>
  public interface IDiffElement
  {
    DiffResult Result { get; set; }
    void CleanUp();
    void Accept(OdxDiffModelVisitor visitor);
    void Accept(Vector.ODXToolset.ODX201Model.VOdxElementVisitor visitor);
  }
  /// <summary>
  /// In each choice interface, an Is predicate reports which alternative is present and the
  /// matching GetAs returns it as its own diff type.
  /// </summary>
  public interface IOutParamIfDiff : IDiffElement
  {
    bool IsOutputParam();
    OutputParamDiff GetAsOutputParam();
    bool IsValue();
    ValueDiff GetAsValue();
  }
  public interface ICompuConstCompuRationalCoeffsChoiceDiff : IDiffElement
  {
    bool IsCompuConst();
    CompuConstDiff GetAsCompuConst();
    bool IsCompuRationalCoeffs();
    CompuRationalCoeffsDiff GetAsCompuRationalCoeffs();
  }
  public interface IInParamIfSnrefOutParamIfSnrefChoiceDiff : IDiffElement
  {
    bool IsInParamIfSnref();
    InParamIfLinkDiff GetAsInParamIfSnref();
    bool IsOutParamIfSnref();
    OutParamIfLinkDiff GetAsOutParamIfSnref();
  }
  public interface IEnvDataProxyDiff : IDiffElement
  {
    bool IsEnvDataRef();
    EnvDataLinkDiff GetAsEnvDataRef();
    bool IsEnvData();
    EnvDataDiff GetAsEnvData();
  }
  public interface ITableRefTableRowRefChoiceDiff : IDiffElement
  {
    bool IsTableRef();
    TableLinkDiff GetAsTableRef();
    bool IsTableRowRef();
    TableRowLinkDiff GetAsTableRowRef();
  }
  /// <summary>
  /// The table-row-reference members have the same names and types as those in
  /// ITableRefTableRowRefChoiceDiff, so a class implementing both interfaces serves both with one
  /// pair of methods.
  /// </summary>
  public interface IRowWrapperDiff : IDiffElement
  {
    bool IsTableRowRef();
    TableRowLinkDiff GetAsTableRowRef();
    bool IsTableRow();
    TableRowDiff GetAsTableRow();
  }
  public interface ISdgSdChoiceDiff : IDiffElement
  {
    bool IsSdg();
    SdgDiff GetAsSdg();
    bool IsSd();
    SdDiff GetAsSd();
  }
  public interface IIdentIfDiff : IDiffElement
  {
    bool IsExpectedIdent();
    ExpectedIdentDiff GetAsExpectedIdent();
    bool IsOwnIdent();
    OwnIdentDiff GetAsOwnIdent();
  }
  public interface IInParamIfDiff : IDiffElement
  {
    bool IsInputParam();
    InputParamDiff GetAsInputParam();
    bool IsParam();
    ParamDiff GetAsParam();
  }
  public interface ILinkDiff : IDiffElement
  {
    bool IsOdxlink();
    OdxlinkDiff GetAsOdxlink();
    bool IsSnref();
    SnrefDiff GetAsSnref();
  }
  public interface IBasicStructureRefEnvDataDescRefChoiceDiff : IDiffElement
  {
    bool IsBasicStructureRef();
    BasicStructureLinkDiff GetAsBasicStructureRef();
    bool IsEnvDataDescRef();
    EnvDataDescLinkDiff GetAsEnvDataDescRef();
  }
  public interface IMultipleEcuJobRefDiagCommRefChoiceDiff : IDiffElement
  {
    bool IsMultipleEcuJobRef();
    MultipleEcuJobLinkDiff GetAsMultipleEcuJobRef();
    bool IsDiagCommRef();
    DiagCommLinkDiff GetAsDiagCommRef();
  }
  /// <summary>
  /// This interface has three alternatives rather than two. The diag-comm reference pair has the
  /// same signatures as in IMultipleEcuJobRefDiagCommRefChoiceDiff.
  /// </summary>
  public interface IDiagCommProxyDiff : IDiffElement
  {
    bool IsDiagService();
    DiagServiceDiff GetAsDiagService();
    bool IsSingleEcuJob();
    SingleEcuJobDiff GetAsSingleEcuJob();
    bool IsDiagCommRef();
    DiagCommLinkDiff GetAsDiagCommRef();
  }
  public interface IDiagVariableProxyDiff : IDiffElement
  {
    bool IsDiagVariableRef();
    DiagVariableLinkDiff GetAsDiagVariableRef();
    bool IsDiagVariable();
    DiagVariableDiff GetAsDiagVariable();
  }
  /// <summary>
  /// The DTC values alternative is returned as an IntCollectionDiff rather than a dedicated diff
  /// type.
  /// </summary>
  public interface IAllValueDtcValuesChoiceDiff : IDiffElement
  {
    bool IsAllValue();
    AllValueDiff GetAsAllValue();
    bool IsDtcValues();
    IntCollectionDiff GetAsDtcValues();
  }
  public interface IDtcProxyDiff : IDiffElement
  {
    bool IsDtcRef();
    DtcLinkDiff GetAsDtcRef();
    bool IsDtc();
    DtcDiff GetAsDtc();
  }
  public interface ICompuScalesProgCodeChoiceDiff : IDiffElement
  {
    bool IsCompuScales();
    CompuScaleCollectionDiff GetAsCompuScales();
    bool IsProgCode();
    ProgCodeDiff GetAsProgCode();
  }
}
