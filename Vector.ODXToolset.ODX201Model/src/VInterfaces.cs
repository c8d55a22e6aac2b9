/*
 * Declares the contracts that model elements share. Most of them describe an element that holds
 * one of two alternatives: Is* methods tell which one is held, GetAs* methods return it typed, and
 * a Clone* method copies it under a new parent. IReferencable covers elements with an ID that keep
 * a collection of the links pointing at them. The three IModelCache forms return cached results
 * for zero, one or two context objects, and IsUpToDate reports whether those results still apply.
 */
namespace Vector.ODXToolset.ODX201Model
{
  public interface IInParamIfSnrefOutParamIfSnrefChoice
  {
    bool IsInParamIfSnref();

    bool IsOutParamIfSnref();

    VInParamIfLink GetAsInParamIfSnref();

    VOutParamIfLink GetAsOutParamIfSnref();

    /// <summary>
    /// The argument is the parent of the copy; VParamLink, for example, passes the new clone itself
    /// to CloneLink so that the copied link hangs under it.
    /// </summary>
    IInParamIfSnrefOutParamIfSnrefChoice CloneInParamIfSnrefOutParamIfSnrefChoice(VOdxElement iParent);
  }

  public interface IBasicStructureRefEnvDataDescRefChoice
  {
    bool IsBasicStructureRef();

    bool IsEnvDataDescRef();

    VBasicStructureLink GetAsBasicStructureRef();

    VEnvDataDescLink GetAsEnvDataDescRef();

    IBasicStructureRefEnvDataDescRefChoice CloneBasicStructureRefEnvDataDescRefChoice(VOdxElement iParent);
  }

  public interface IAllValueDtcValuesChoice
  {
    bool IsAllValue();

    bool IsDtcValues();

    VAllValue GetAsAllValue();

    VIntCollection GetAsDtcValues();

    IAllValueDtcValuesChoice CloneAllValueDtcValuesChoice(VOdxElement iParent);
  }

  public interface ICompuConstCompuRationalCoeffsChoice
  {
    bool IsCompuConst();

    bool IsCompuRationalCoeffs();

    VCompuConst GetAsCompuConst();

    VCompuRationalCoeffs GetAsCompuRationalCoeffs();

    ICompuConstCompuRationalCoeffsChoice CloneCompuConstCompuRationalCoeffsChoice(VOdxElement iParent);
  }

  public interface ICompuScalesProgCodeChoice
  {
    bool IsCompuScales();

    bool IsProgCode();

    VCompuScaleCollection GetAsCompuScales();

    VProgCode GetAsProgCode();

    ICompuScalesProgCodeChoice CloneCompuScalesProgCodeChoice(VOdxElement iParent);
  }

  public interface IMultipleEcuJobRefDiagCommRefChoice
  {
    bool IsMultipleEcuJobRef();

    bool IsDiagCommRef();

    VMultipleEcuJobLink GetAsMultipleEcuJobRef();

    VDiagCommLink GetAsDiagCommRef();

    IMultipleEcuJobRefDiagCommRefChoice CloneMultipleEcuJobRefDiagCommRefChoice(VOdxElement iParent);
  }

  public interface ITableRefTableRowRefChoice
  {
    bool IsTableRef();

    bool IsTableRowRef();

    VTableLink GetAsTableRef();

    VTableRowLink GetAsTableRowRef();

    ITableRefTableRowRefChoice CloneTableRefTableRowRefChoice(VOdxElement iParent);
  }

  public interface IInParamIf
  {
    bool IsInputParam();

    bool IsParam();

    VInputParam GetAsInputParam();

    VParam GetAsParam();

    IInParamIf CloneInParamIf(VOdxElement iParent);
  }

  public interface IOutParamIf
  {
    bool IsOutputParam();

    bool IsValue();

    VOutputParam GetAsOutputParam();

    VValue GetAsValue();

    IOutParamIf CloneOutParamIf(VOdxElement iParent);
  }

  public interface IIdentIf
  {
    bool IsExpectedIdent();

    bool IsOwnIdent();

    VExpectedIdent GetAsExpectedIdent();

    VOwnIdent GetAsOwnIdent();

    IIdentIf CloneIdentIf(VOdxElement iParent);
  }

  /// <summary>
  /// Unlike the two-way choices, this proxy has three alternatives: an inline diagnostic service,
  /// an inline single ECU job, or a reference to a diagnostic communication.
  /// </summary>
  public interface IDiagCommProxy
  {
    bool IsDiagService();

    bool IsSingleEcuJob();

    bool IsDiagCommRef();

    VDiagService GetAsDiagService();

    VSingleEcuJob GetAsSingleEcuJob();

    VDiagCommLink GetAsDiagCommRef();

    IDiagCommProxy CloneDiagCommProxy(VOdxElement iParent);
  }

  public interface IDiagVariableProxy
  {
    bool IsDiagVariableRef();

    bool IsDiagVariable();

    VDiagVariableLink GetAsDiagVariableRef();

    VDiagVariable GetAsDiagVariable();

    IDiagVariableProxy CloneDiagVariableProxy(VOdxElement iParent);
  }

  public interface IEnvDataProxy
  {
    bool IsEnvDataRef();

    bool IsEnvData();

    VEnvDataLink GetAsEnvDataRef();

    VEnvData GetAsEnvData();

    IEnvDataProxy CloneEnvDataProxy(VOdxElement iParent);
  }

  public interface IDtcProxy
  {
    bool IsDtcRef();

    bool IsDtc();

    VDtcLink GetAsDtcRef();

    VDtc GetAsDtc();

    IDtcProxy CloneDtcProxy(VOdxElement iParent);
  }

  /// <summary>
  /// Either a reference to a table row or a table row held inline.
  /// </summary>
  public interface IRowWrapper
  {
    bool IsTableRowRef();

    bool IsTableRow();

    VTableRowLink GetAsTableRowRef();

    VTableRow GetAsTableRow();

    IRowWrapper CloneRowWrapper(VOdxElement iParent);
  }

  /// <summary>
  /// The References collection is the target side of link bookkeeping; VParamLink.InnerSetLink
  /// removes its old ODXLINK from this collection before replacing the link.
  /// </summary>
  public interface IReferencable
  {
    string GetId();

    void SetId(string iId);

    VOdxlinkCollection References();

    VOdxElement GetOdxElement();

    #region Internal methods
    /// <summary>
    /// Marked internal, so these add or remove a link in the bookkeeping and are not meant for
    /// ordinary model users.
    /// </summary>
    void Register(VOdxlink iOdxlink);
    void DeRegister(VOdxlink iOdxlink);
    #endregion Internal methods
  }

  public interface ISdgSdChoice
    {
        bool IsSdg();

        bool IsSd();

        VSdg GetAsSdg();

        VSd GetAsSd();

        ISdgSdChoice CloneSdgSdChoice(VOdxElement iParent);
    }

  /// <summary>
  /// Common interface of collection classes like VSdg or VDtcDop.
  /// </summary>
  /// <remarks>Interface was introduced to extend the collection by additional methods.</remarks>
  public interface IOdxElementCollection
  {
    /// <summary>
    /// Gives access to the members through the common element collection type.
    /// </summary>
    VOdxElementCollection GetAsOdxElementCollection();
  }

  /// <summary>
  /// Represents a link to a VParam which can be accessed via SNREF or ODXLINK.
  /// </summary>
  public interface ILink
  {
    /// <summary>
    /// VParamLink resolves its parameter only when IsSnref is true; an ODXLINK alternative yields
    /// no parameter there.
    /// </summary>
    bool IsOdxlink();

    bool IsSnref();

    VOdxlink GetAsOdxlink();

    VSnref GetAsSnref();

    ILink CloneLink(VOdxElement iParent);
  }

  /// <summary>
  /// TryGetResult returns false when it has no usable result; IsUpToDate tells whether results
  /// cached so far still apply to the model.
  /// </summary>
  public interface IModelCache<TTargetType>
  {
    bool TryGetResult(out TTargetType target);

    bool IsUpToDate { get; }
  }

  /// <summary>
  /// Contexts are restricted to reference types, which lets an implementation test them for null;
  /// ModelCacheSnRef refuses a lookup when both contexts are null.
  /// </summary>
  public interface IModelCache<TTargetType, TContextType> where TContextType : class
  {
    bool TryGetResult(TContextType context, out TTargetType target);

    bool IsUpToDate { get; }
  }

  public interface IModelCache<TTargetType, TContextType1, TContextType2>
    where TContextType1 : class
    where TContextType2 : class
  {
    bool TryGetResult(TContextType1 context1, TContextType2 context2, out TTargetType target);

    bool IsUpToDate { get; }
  }
}
