/*
 * Holds a switch key given by a byte position, an optional bit position and an optional reference
 * to a data object property. The reference arrives as a child element through HandleTag and the
 * positions as unsigned values through HandleUInt, and neither handler defers to the base class.
 * Replacing the reference first detaches the old ODX link from its target's back-reference list.
 * Copies clone the reference with the new key as parent.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// 7.6.9.4
  /// </summary>
  [Serializable]
  public class VSwitchKey : VOdxElement
  {
    #region Constructors

    public VSwitchKey(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);

      SetRootElement(iOdxElement.GetRootElement());

      // The bit position counts as absent until SetBitPosition is called.
      mHasBitPosition = false;

    }

    public VSwitchKey(VSwitchKey iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mBytePosition = iRhs.GetBytePosition();
      mBitPosition = iRhs.GetBitPosition();
      mHasBitPosition = iRhs.HasBitPosition();

      // Without a reference the copy's field stays null.
      if (iRhs.HasDataObjectPropRef())
      {
        // The reference is cloned with this key as parent rather than shared.
        VDataObjectPropLink _DataObjectPropRef = iRhs.GetDataObjectPropRef().Clone(this);
        mDataObjectPropRef = _DataObjectPropRef;
      }
    }

    #endregion


    #region Clone

    /// <summary>
    /// Performs a deep clone on this object
    /// </summary>
    /// <param name="iParent">The parent of the cloned object</param>
    /// <returns>Deep copy</returns>
    public VSwitchKey Clone(VOdxElement iParent)
    {
      return new VSwitchKey(this, iParent);
    }

    #endregion

    #region ODX-Elements

    protected VDataObjectPropLink mDataObjectPropRef;

    protected bool mHasBitPosition;

    protected uint mBytePosition;

    protected uint mBitPosition;


    #endregion

    #region Getter and Setter

    public VDataObjectPropLink GetDataObjectPropRef()
    {
      return mDataObjectPropRef;
    }
    public void SetDataObjectPropRef(VDataObjectPropLink iDataObjectPropRef)
    {
      // Before the old reference is replaced, its ODX link is removed from the References list of
      // the object it points to, so that object no longer lists the dropped link. Short-name links
      // and links with no referencable set have nothing to remove.
      if ((mDataObjectPropRef != null) && mDataObjectPropRef.HasLink())
      {
        if (mDataObjectPropRef.GetLink().IsOdxlink())
        {
          VOdxlink pLink = mDataObjectPropRef.GetLink().GetAsOdxlink();
          if (mDataObjectPropRef.GetLink().GetAsOdxlink().HasReferencable())
          {
            IReferencable referenceable = mDataObjectPropRef.GetLink().GetAsOdxlink().GetReferencable();
            referenceable.References().Remove(pLink);
          }
        }
      }

      mDataObjectPropRef = iDataObjectPropRef;
      OnChanged();
    }

    public Boolean HasDataObjectPropRef()
    {
      return (mDataObjectPropRef != null);
    }

    public uint GetBytePosition()
    {
      return mBytePosition;
    }
    public void SetBytePosition(uint iBytePosition)
    {
      mBytePosition = iBytePosition;
      OnChanged();
    }
    public uint GetBitPosition()
    {
      return mBitPosition;
    }
    public void SetBitPosition(uint iBitPosition)
    {
      // Setting any value, 0 included, marks the bit position as present.
      mHasBitPosition = true;
      mBitPosition = iBitPosition;
      OnChanged();
    }

    public Boolean HasBitPosition()
    {
      return mHasBitPosition;
    }

    public void ResetBitPosition()
    {
      // Only the flag is cleared; GetBitPosition still returns the last value.
      mHasBitPosition = false;
      OnChanged();
    }

    #endregion


    #region Accept and HandleTag

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitSwitchKey(this);
    }

    public override System.Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      VDataObjectPropLink dataObjectPropLink;

      // Only OT_DataObjectPropRef is accepted, and only when the element is a VDataObjectPropLink;
      // anything else returns false.
      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_DataObjectPropRef:
          dataObjectPropLink = iElement as VDataObjectPropLink;
          if (dataObjectPropLink == null)
          {
            return false;
          }
          SetDataObjectPropRef(dataObjectPropLink);
          break;

        default:
          return false;

      }

      return true;
    }

    public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
    {
      // Each tag sets one position; SetBitPosition also raises the presence flag.
      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_BitPosition:
          SetBitPosition(iValue);
          break;

        case VOdxTagEnum.OT_BytePosition:
          SetBytePosition(iValue);
          break;

        default:
          return false;

      }

      return true;
    }


    #endregion




  }
}
