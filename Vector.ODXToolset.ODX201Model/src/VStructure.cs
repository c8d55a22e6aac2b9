using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// 7.3.4.14
  /// </summary>
  [Serializable]
  public class VStructure : VBasicStructure
  {
    #region Constructors

    /// <summary>
    /// New structures start invisible until the parser or a caller sets otherwise.
    /// </summary>
    public VStructure(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);

      SetRootElement(iOdxElement.GetRootElement());


      mIsVisible = false;

    }

    public VStructure(VStructure iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {

      mIsVisible = iRhs.IsVisible();

    }

    #endregion

    #region Clone

    /// <summary>
    /// Performs a deep clone on this object
    /// </summary>
    /// <param name="iParent">The parent of the cloned object</param>
    /// <returns>Deep copy</returns>
    public VStructure Clone(VOdxElement iParent)
    {
      return new VStructure(this, iParent);
    }
    public override VDopBase CloneDopBase(VOdxElement iParent)
    {
      return Clone(iParent);
    }

    #endregion

    #region Getter and Setter



    /// <summary>
    /// Returns an bool indicating if the Read-Implementation SHALL distinguish between visible and invisible Structures. A visible Structure will be
    /// shown in an HMI, meaning it is part of the Structure hierarchy presented to the user. An invisible Structure is only part of the Structure
    /// hierarchy used by the Read-Implementation and will not be shown in an HMI. Setting it to "true" indicates that this structure is NOT an invisible Structure.
    /// </summary>
    public bool IsVisible()
    {
      return mIsVisible;
    }
    /// <summary>
    /// Setting it to "true" indicates that this structure is NOT an invisible Structure.
    /// </summary>
    public void IsVisible(bool iIsVisible)
    {
      mIsVisible = iIsVisible;
      OnChanged();
    }


    protected bool mIsVisible;
    #endregion



    #region Accept and HandleTag

    public override void Accept(VDopBaseVisitor visitor)
    {
      visitor.VisitStructure(this);
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitStructure(this);
    }
    public override System.Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      if (base.HandleTag(iTagEnum, iElement))
      {
        return true;
      }


      return false;
    }

    #endregion




  };
}
