/*
 * Holds a physical segment described by one unsigned size, read from the OT_Size tag during
 * parsing and copied by value on clone. Tags that the base VPhysSegment does not take fall through
 * to this class's HandleUInt.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// 7.6.9.3
  /// </summary>
  [Serializable]
  public class VSizedefPhysSegment : VPhysSegment
  {
    #region Constructors

    public VSizedefPhysSegment(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);

      SetRootElement(iOdxElement.GetRootElement());

    }

    public VSizedefPhysSegment(VSizedefPhysSegment iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      // Inherited state is copied by the base constructor; only the size is copied here.
      mSize = iRhs.GetSize();
    }

    #endregion


    #region Clone

    /// <summary>
    /// Performs a deep clone on this object
    /// </summary>
    /// <param name="iParent">The parent of the cloned object</param>
    /// <returns>Deep copy</returns>
    public VSizedefPhysSegment Clone(VOdxElement iParent)
    {
      return new VSizedefPhysSegment(this, iParent);
    }
    /// <summary>
    /// Returns the subtype copy to callers that hold only a VPhysSegment.
    /// </summary>
    public override VPhysSegment ClonePhysSegment(VOdxElement iParent)
    {
      return Clone(iParent);
    }
    #endregion

    #region ODX-Elements

    protected uint mSize;


    #endregion

    #region Getter and Setter

    public uint GetSize()
    {
      return mSize;
    }
    public void SetSize(uint iSize)
    {
      mSize = iSize;
      // OnChanged runs on every set, even when the value is the same.
      OnChanged();
    }

    #endregion


    #region Accept and HandleTag

    public override void Accept(VPhysSegmentVisitor visitor)
    {
      visitor.VisitSizedefPhysSegment(this);
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitSizedefPhysSegment(this);
    }
    public override System.Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // This class adds no child elements, so the result is whatever the base reports.
      if (base.HandleTag(iTagEnum, iElement))
      {
        return true;
      }

      return false;
    }

    public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
    {
      if (base.HandleUInt(iTagEnum, iValue))
      {
        return true;
      }

      // Any other tag returns false, so the caller knows the value was left unhandled.
      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_Size:
          SetSize(iValue);
          break;

        default:
          return false;

      }

      return true;
    }


    #endregion




  };
}
