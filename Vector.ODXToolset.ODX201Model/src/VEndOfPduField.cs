using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// This class support the END-OF-PDU-FIELD.
  /// </summary>
  [Serializable]
  public class VEndOfPduField : VField
  {
    public VEndOfPduField(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) :
      base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());

      // The Has flags decide whether a value counts as set. The uint values stay 0 until they are
      // assigned.
      mHasMinNumberOfItems = false;
      mHasMaxNumberOfItems = false;
    }

    public VEndOfPduField(VEndOfPduField iRhs, VOdxElement iParent) :
      base(iRhs, iParent)
    {
      // The value and its Has flag are copied separately, so a value that was reset keeps its
      // stale number but stays flagged as unset.
      mMaxNumberOfItems = iRhs.GetMaxNumberOfItems();
      mHasMaxNumberOfItems = iRhs.HasMaxNumberOfItems();
      mMinNumberOfItems = iRhs.GetMinNumberOfItems();
      mHasMinNumberOfItems = iRhs.HasMinNumberOfItems();
    }

    public VEndOfPduField Clone(VOdxElement iParent)
    {
      return new VEndOfPduField(this, iParent);
    }

    public override VDopBase CloneDopBase(VOdxElement iParent)
    {
      return Clone(iParent);
    }

    /// <summary>
    /// Get the MaxNumberOfItems
    /// </summary>
    public uint GetMaxNumberOfItems()
    {
      return mMaxNumberOfItems;
    }

    /// <summary>
    /// Set the MaxNumberOfItems
    /// </summary>
    /// <param name="iMaxNumberOfItems">The MaxNumberOfItems to be set.</param>
    public void SetMaxNumberOfItems(uint iMaxNumberOfItems)
    {
      // The flag is set before the value is stored, and OnChanged fires after both.
      mHasMaxNumberOfItems = true;
      mMaxNumberOfItems = iMaxNumberOfItems;
      OnChanged();
    }

    /// <summary>
    /// Checks if the MaxNumberOfItems is set.
    /// </summary>
    /// <returns>true if item has MaxNumberOfItems; otherwise false.</returns>
    public bool HasMaxNumberOfItems()
    {
      return mHasMaxNumberOfItems;
    }

    /// <summary>
    /// Reset the MaxNumberOfItems.
    /// </summary>
    public void ResetMaxNumberOfItems()
    {
      // Resetting clears only the flag. GetMaxNumberOfItems then still returns the old number, so
      // check HasMaxNumberOfItems first.
      mHasMaxNumberOfItems = false;
      OnChanged();
    }

    /// <summary>
    /// Get the MinNumberOfItems
    /// </summary>
    public uint GetMinNumberOfItems()
    {
      return mMinNumberOfItems;
    }

    /// <summary>
    /// Set the MinNumberOfItems
    /// </summary>
    /// <param name="iMinNumberOfItems">The MinNumberOfItems to be set.</param>
    public void SetMinNumberOfItems(uint iMinNumberOfItems)
    {
      mHasMinNumberOfItems = true;
      mMinNumberOfItems = iMinNumberOfItems;
      OnChanged();
    }

    /// <summary>
    /// Checks if the MinNumberOfItems is set.
    /// </summary>
    /// <returns>true if item has MinNumberOfItems; otherwise false.</returns>
    public bool HasMinNumberOfItems()
    {
      return mHasMinNumberOfItems;
    }

    /// <summary>
    /// Reset the MinNumberOfItems.
    /// </summary>
    public void ResetMinNumberOfItems()
    {
      // Resetting clears only the flag. GetMinNumberOfItems then still returns the old number, so
      // check HasMinNumberOfItems first.
      mHasMinNumberOfItems = false;
      OnChanged();
    }

    /// <see cref="VDopBase.Accept"/>
    public override void Accept(VDopBaseVisitor visitor)
    {
      visitor.VisitEndOfPduField(this);
    }

    /// <see cref="VOdxElement.Accept"/>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitEndOfPduField(this);
    }

    /// <see cref="VOdxElement.HandleTag"/>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // This override only passes through to VField and adds no tags of its own.
      if (base.HandleTag(iTagEnum, iElement))
      {
        return true;
      }
      return false;
    }

    /// <see cref="VOdxElement.HandleUInt"/>
    public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
    {
      // Base tags take precedence. Item counts are handled here only when VField does not handle
      // the tag.
      if (base.HandleUInt(iTagEnum, iValue))
      {
        return true;
      }

      switch (iTagEnum)
      {
      case VOdxTagEnum.OT_MaxNumberOfItems:
        {
          SetMaxNumberOfItems(iValue);
          break;
        }
      case VOdxTagEnum.OT_MinNumberOfItems:
        {
          SetMinNumberOfItems(iValue);
          break;
        }
      default:
        return false;
      }
      return true;
    }
    
    #region membersVariables

    protected bool mHasMinNumberOfItems;
    protected bool mHasMaxNumberOfItems;
    protected uint mMaxNumberOfItems;
    protected uint mMinNumberOfItems;

    #endregion
   }
} // namespace Vector.ODXToolset.ODX201Model
