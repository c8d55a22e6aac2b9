using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// This class support the ENV-DATA-DESC.
  /// </summary>
  [Serializable]
  public class VEnvDataDesc : VComplexDop
  {
    public VEnvDataDesc(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) :
      base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
      
      // The proxy collection always exists, even when it is empty, so EnvDataProxyCollection never
      // returns null.
      mEnvDataProxyCollection = new VEnvDataProxyCollection(this);
    }

    public VEnvDataDesc(VEnvDataDesc iRhs, VOdxElement iParent) :
      base(iRhs, iParent)
    {
      // The proxies are copied through the collection's copy constructor with this element as
      // their parent.
      mEnvDataProxyCollection = new VEnvDataProxyCollection(iRhs.EnvDataProxyCollection(), this);

      if (iRhs.HasParamLink()) { VParamLink lCopy = iRhs.GetParamLink().Clone(this); mParamLink = lCopy; }
    }

    public VEnvDataDesc Clone(VOdxElement iParent)
    {
      return new VEnvDataDesc(this, iParent);
    }

    public override VDopBase CloneDopBase(VOdxElement iParent)
    {
      return Clone(iParent);
    }

    /// <summary>
    /// Gets the Meta param link, used to interpret the first bit byte of the dynamic structure.
    /// </summary>
    /// <returns> VParamLink which has Meta param link.</returns>
    public VParamLink GetParamLink()
    {
      return mParamLink;
    }

    /// <summary>
    /// Sets the Meta param link.
    /// </summary>
    /// <param name="iParamLink">The Meta param link which identifies the environmental condition.</param>
    public void SetParamLink(VParamLink iParamLink)
    {
      // Before replacing the link, the old ODX link is taken off its target's reference list, so
      // the target does not keep a back-reference to a link that is no longer used.
      if (mParamLink != null && mParamLink.HasLink() && mParamLink.GetLink().IsOdxlink())
      {
        VOdxlink lTmpOdxlink = mParamLink.GetLink().GetAsOdxlink();
        if (mParamLink.GetLink().GetAsOdxlink().HasReferencable())
        {
          IReferencable lTmpReferencable = mParamLink.GetLink().GetAsOdxlink().GetReferencable();
          lTmpReferencable.References().Remove(lTmpOdxlink);
        }
      }
      // The new link is not added to any reference list here.
      mParamLink = iParamLink;
      OnChanged();
    }

    /// <summary>
    /// Checks if the VEnvDataDesc has Meta param link or not.
    /// </summary>
    /// <returns>true if item has Meta param link; otherwise false.</returns>
    public bool HasParamLink()
    {
      return mParamLink != null;
    }

    /// <summary>
    /// Gets collection of ENV-DATA / ENV-DATA-REF for customer defined ECU memory.
    /// </summary>
    /// <returns>Collection of IEnvDataProxy.</returns>
    public VEnvDataProxyCollection EnvDataProxyCollection()
    {
      return mEnvDataProxyCollection;
    }

    /// <see cref="VDopBase.Accept"/>
    public override void Accept(VDopBaseVisitor visitor)
    {
      visitor.VisitEnvDataDesc(this);
    }

    /// <see cref="VOdxElement.Accept"/>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitEnvDataDesc(this);
    }

    /// <see cref="VOdxElement.HandleTag"/>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      if (base.HandleTag(iTagEnum, iElement))
      {
        return true;
      }
      switch (iTagEnum)
      {
      case VOdxTagEnum.OT_ParamSnref:
        {
          VParamLink lCheckedPtr = iElement as VParamLink;
          if (lCheckedPtr == null) return false;

          SetParamLink(lCheckedPtr);
          break;
        }
      default:
        return false;
      }

      return true;
    }

    #region memberVariables

    /// <summary>
    /// Meta param link
    /// </summary>
    protected VParamLink mParamLink;

    /// <summary>
    /// collection of VEnvDataProxies i.e ENV-DATA/ENV-DATA-REF elements
    /// </summary>
    protected VEnvDataProxyCollection mEnvDataProxyCollection;

    #endregion
  }   
} // namespace Vector.ODXToolset.ODX201Model
