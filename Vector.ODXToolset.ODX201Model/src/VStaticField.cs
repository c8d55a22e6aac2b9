/*
 * Holds a field with a fixed number of items and a fixed byte size per item, both read from
 * unsigned tag values while parsing and copied by value on clone. VField handles tags first;
 * OT_FixedNumberOfItems and OT_ItemByteSize are the only values this class takes itself.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// 7.3.3.36
  /// </summary>
  [Serializable]
  public class VStaticField : VField
  {
    #region Constructors

    public VStaticField(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);

      SetRootElement(iOdxElement.GetRootElement());
    }

    public VStaticField(VStaticField iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      // Both values are plain numbers, so the copy needs no cloning of child objects.
      mFixedNumberOfItems = iRhs.GetFixedNumberOfItems();
      mItemByteSize = iRhs.GetItemByteSize();
    }

    #endregion

    #region Clone

    /// <summary>
    /// Performs a deep clone on this object
    /// </summary>
    /// <param name="iParent">The parent of the cloned object</param>
    /// <returns>Deep copy</returns>
    public VStaticField Clone(VOdxElement iParent)
    {
      return new VStaticField(this, iParent);
    }
    /// <summary>
    /// Lets callers that hold a VDopBase clone this subtype.
    /// </summary>
    public override VDopBase CloneDopBase(VOdxElement iParent)
    {
      return Clone(iParent);
    }

    #endregion

    #region ODX-Elements

    /// <summary>
    /// Stored as given; nothing in this class checks it against mFixedNumberOfItems.
    /// </summary>
    protected uint mItemByteSize;

    protected uint mFixedNumberOfItems;


    #endregion

    #region Getter and Setter

    public uint GetItemByteSize()
    {
      return mItemByteSize;
    }
    public void SetItemByteSize(uint iItemByteSize)
    {
      mItemByteSize = iItemByteSize;
      OnChanged();
    }
    public uint GetFixedNumberOfItems()
    {
      return mFixedNumberOfItems;
    }
    public void SetFixedNumberOfItems(uint iFixedNumberOfItems)
    {
      mFixedNumberOfItems = iFixedNumberOfItems;
      OnChanged();
    }
    #endregion


    #region Accept and HandleTag

    public override void Accept(VDopBaseVisitor visitor)
    {
      visitor.VisitStaticField(this);
    }
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitStaticField(this);
    }
    public override System.Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // No child element of its own; the base result decides.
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

      // Each recognised tag sets exactly one of the two values; any other tag returns false so the
      // caller knows it was not used.
      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_FixedNumberOfItems:
          SetFixedNumberOfItems(iValue);
          break;
        case VOdxTagEnum.OT_ItemByteSize:
          SetItemByteSize(iValue);
          break;
        default:
          return false;

      }

      return true;
    }


    #endregion




  };
}
