/*
 * Represents an ENV-DATA structure that can also stand wherever an IEnvDataProxy is expected,
 * answering the proxy queries as the inline kind rather than the reference kind. On top of the
 * basic structure, it holds at most one all-value or DTC-values choice. In edit mode,
 * SetAllValueDtcValuesChoice passes the old choice to an IdRefMapRemover and the new choice to
 * InvokeIdRefMapAdderAndLinkResolver. HandleTag sends both child tags to that setter, but only
 * after the base class declines them.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// This class support the ENV-DATA.
  /// </summary>
  [Serializable]
  public class VEnvData : VBasicStructure, IEnvDataProxy
  {
    public VEnvData(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) :
      base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
    }

    public VEnvData(VEnvData iRhs, VOdxElement iParent) :
      base(iRhs, iParent)
    {
      // The choice is cloned with the new object as its parent and stored directly, bypassing the
      // setter's edit-mode handling and OnChanged.
      if (iRhs.HasAllValueDtcValuesChoice())
      {
        IAllValueDtcValuesChoice lCopy = iRhs.GetAllValueDtcValuesChoice().CloneAllValueDtcValuesChoice(this);
        mpAllValueDtcValuesChoice = lCopy;
      }
    }

    public VEnvData Clone(VOdxElement iParent)
    {
      return new VEnvData(this, iParent);
    }

    public override VDopBase CloneDopBase(VOdxElement iParent)
    {
      return Clone(iParent);
    }

    /// <summary>
    /// Both clone entry points return the same concrete copy made by Clone.
    /// </summary>
    public IEnvDataProxy CloneEnvDataProxy(VOdxElement iParent)
    {
      return Clone(iParent);
    }

    public IAllValueDtcValuesChoice GetAllValueDtcValuesChoice()
    {
      return mpAllValueDtcValuesChoice;
    }

    /// <summary>
    /// Sets the IAllValueDtcValuesChoice which is a valid element for Env Data.
    /// </summary>
    /// <param name="iAllValueDtcValuesChoice">The IAllValueDtcValuesChoice to be set.</param>
    public void SetAllValueDtcValuesChoice(IAllValueDtcValuesChoice iAllValueDtcValuesChoice)
    {
      // The outgoing choice is only handled when one exists and edit mode is on; whichever of its
      // two forms is active gets the remover visitor before the choice is replaced.
      if (mpAllValueDtcValuesChoice != null && IsInEditMode)
      {
        if (mpAllValueDtcValuesChoice.IsAllValue())
        {
          mpAllValueDtcValuesChoice.GetAsAllValue().Accept(new IdRefMapRemover(GetRootElement()));
        }
        if (mpAllValueDtcValuesChoice.IsDtcValues())
        {
          mpAllValueDtcValuesChoice.GetAsDtcValues().Accept(new IdRefMapRemover(GetRootElement()));
        }
      }
      mpAllValueDtcValuesChoice = iAllValueDtcValuesChoice;
      OnChanged();
      // The new choice is registered after the field is set and OnChanged has fired; passing null
      // clears the choice and skips this step.
      if (iAllValueDtcValuesChoice != null && IsInEditMode)
      {
        if (iAllValueDtcValuesChoice.IsAllValue())
        {
          InvokeIdRefMapAdderAndLinkResolver(iAllValueDtcValuesChoice.GetAsAllValue());
        }
        if (iAllValueDtcValuesChoice.IsDtcValues())
        {
          InvokeIdRefMapAdderAndLinkResolver(iAllValueDtcValuesChoice.GetAsDtcValues());
        }
      }
    }

    /// <summary>
    /// Checks if the VEnvData has IAllValueDtcValuesChoice or not.
    /// </summary>
    /// <returns>true if item has IAllValueDtcValuesChoice; otherwise false.</returns>
    public bool HasAllValueDtcValuesChoice()
    {
      return mpAllValueDtcValuesChoice != null;
    }

    /// <see cref="VDopBase.Accept"/>
    public override void Accept(VDopBaseVisitor visitor)
    {
      visitor.VisitEnvData(this);
    }

    /// <see cref="VOdxElement.Accept"/>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitEnvData(this);
    }

    /// <see cref="IEnvDataProxy.IsEnvDataRef"/>
    public bool IsEnvDataRef()
    {
      // As the inline kind of proxy, the reference queries answer false and null, while IsEnvData
      // and GetAsEnvData return true and this object.
      return false;
    }

    /// <see cref="IEnvDataProxy.GetAsEnvDataRef"/>
    public VEnvDataLink GetAsEnvDataRef()
    {
      return null;
    }

    /// <see cref="IEnvDataProxy.IsEnvData"/>
    public bool IsEnvData()
    {
      return true;
    }

    /// <see cref="IEnvDataProxy.GetAsEnvData"/>
    public VEnvData GetAsEnvData()
    {
      return this;
    }

    /// <see cref="VOdxElement.HandleTag"/>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // The base class gets the first chance at every tag; only tags it declines reach the switch.
      if (base.HandleTag(iTagEnum, iElement))
      {
        return true;
      }

      switch (iTagEnum)
      {
      // Both tags share one path: the element must implement IAllValueDtcValuesChoice, otherwise
      // false is returned and nothing is set.
      case VOdxTagEnum.OT_AllValue:
      case VOdxTagEnum.OT_DtcValues:
        {
          IAllValueDtcValuesChoice lCheckedPtr = iElement as IAllValueDtcValuesChoice;
          if (lCheckedPtr == null) return false;

          SetAllValueDtcValuesChoice(lCheckedPtr);
          break;
        }
      default:
        return false;
      }

      return true;
    }
    
    #region memberVariables

    /// <summary>
    /// Handle Link
    /// </summary>
    protected IAllValueDtcValuesChoice mpAllValueDtcValuesChoice;

    #endregion
  }
} // namespace Vector.ODXToolset.ODX201Model
