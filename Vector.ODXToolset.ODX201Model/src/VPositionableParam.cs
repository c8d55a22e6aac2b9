/*
 * Holds two classes: an abstract parameter that adds optional byte and bit positions, and a
 * coded-constant parameter built on it that holds a coded value string and a diag coded type.
 * Positions arrive as unsigned integers through HandleUInt, the coded value through HandleString,
 * and the coded type as a child element through HandleTag. Each handler lets the base chain try
 * the tag first, then checks its own tags and returns false for anything else.
 */
using System;

namespace Vector.ODXToolset.ODX201Model {
//VPositionableParam is the base class for parameters, that can have a byte- or a bit-position.

  [Serializable]
  public abstract class VPositionableParam : VParam
  {
    public VPositionableParam(VOdxElement iOdxElement)
      : base(iOdxElement)
    {
      SetRootElement(iOdxElement.GetRootElement());
      mHasBitPosition = false;
      mHasBytePosition = false;
    }

    /// <summary>
    /// Values and presence flags are copied separately. A position that was reset keeps its last
    /// value in the copy but stays marked absent.
    /// </summary>
    public VPositionableParam(VPositionableParam iRhs,VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mBytePosition = iRhs.GetBytePosition();
      mHasBytePosition = iRhs.HasBytePosition();
      mBitPosition = iRhs.GetBitPosition();
      mHasBitPosition = iRhs.HasBitPosition();
    }

    public uint GetBytePosition()
    {
      return mBytePosition;
    }

    public void SetBytePosition(uint iBytePosition)
    {
      mHasBytePosition = true;
      mBytePosition = iBytePosition; 
      OnChanged();
    }

    public bool HasBytePosition()
    {
      return mHasBytePosition;
    }

    /// <summary>
    /// Only the flag is cleared, so GetBytePosition still returns the last value and callers need
    /// to check HasBytePosition first.
    /// </summary>
    public void ResetBytePosition()
    {
      mHasBytePosition = false;
      OnChanged();
    }
    public uint GetBitPosition()
    {
      return mBitPosition;
    }

    public void SetBitPosition(uint iBitPosition)
    {
      mHasBitPosition = true;
      mBitPosition = iBitPosition; 
      OnChanged();
    }

    public bool HasBitPosition()
    {
      return mHasBitPosition;
    }

    public void ResetBitPosition()
    {
      mHasBitPosition = false;
      OnChanged();
    }

    /// <summary>
    /// Adds no tags of its own and passes every tag to the base.
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      VOdxTagEnum tagEnum = iTagEnum;

      if(base.HandleTag(tagEnum, iElement)) { return true; }
      return false;
    }
    /// <summary>
    /// BIT-POSITION and BYTE-POSITION arrive as uint, so negative values cannot occur here. Each
    /// setter also marks its position as present.
    /// </summary>
    public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
    {
      if (base.HandleUInt(iTagEnum, iValue)) { return true; }

      VOdxTagEnum tag = iTagEnum;
      switch (tag)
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

    protected bool mHasBitPosition;
    protected bool mHasBytePosition;
    protected UInt32 mBytePosition;
    protected UInt32 mBitPosition;
  };

//CodedConst Specifies the coded information of a fixed Parameter (command or response)

  [Serializable]
  public class VCodedConst : VPositionableParam
  {
    /// <summary>
    /// Coded value and coded type both start null.
    /// </summary>
    public VCodedConst(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
    }

    /// <summary>
    /// The coded type, if present, is cloned via CloneDiagCodedType with this object as parent. If
    /// it is absent, it stays null in the copy.
    /// </summary>
    public VCodedConst(VCodedConst iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mCodedValue = iRhs.GetCodedValue();
      if (iRhs.HasDiagCodedType())
      {
        VDiagCodedType temp = iRhs.GetDiagCodedType().CloneDiagCodedType(this);
        mDiagCodedType = temp;
      }
    }

    public VCodedConst Clone(VOdxElement iParent)
    {
      return new VCodedConst(this, iParent );
    }

    public VDiagCodedType GetDiagCodedType()
    {
      return mDiagCodedType;

    }

    /// <summary>
    /// In edit mode, ids under the old coded type are unregistered before the swap. Those under the
    /// new one are registered, with links resolved, after it.
    /// </summary>
    public void SetDiagCodedType(VDiagCodedType iDiagCodedType)
    {
      if (mDiagCodedType != null && IsInEditMode) 
      {
        mDiagCodedType.Accept(new IdRefMapRemover(GetRootElement()));
      }
      mDiagCodedType = iDiagCodedType;
      OnChanged();
      if (iDiagCodedType != null && IsInEditMode) 
      {
        InvokeIdRefMapAdderAndLinkResolver(iDiagCodedType);
      }
    }

    public bool HasDiagCodedType()
    {
      return mDiagCodedType != null;

    }

    public String GetCodedValue()
    {
      return mCodedValue;
    }

    public void SetCodedValue(String iCodedValue)
    {
      mCodedValue = iCodedValue; 
      OnChanged();
    }

    /// <summary>
    /// Both visitor kinds dispatch to VisitCodedConst: this one for parameter visitors, the next
    /// for the general element visitor.
    /// </summary>
    public override void Accept(VParamVisitor visitor)
    {
      visitor.VisitCodedConst(this);
    }

    public override void Accept(VOdxElementVisitor visitor) 
    {
      visitor.VisitCodedConst(this);
    }

    /// <summary>
    /// Lets code that holds only a VParam get a VCodedConst copy.
    /// </summary>
    public override VParam CloneParam(VOdxElement iParent) 
    {
      return Clone(iParent);
    }

    /// <summary>
    /// All four length-type tags carry a VDiagCodedType, and whichever one arrives last is kept.
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iTagEnum,
        VOdxElement iElement)
    {
      if(base.HandleTag(iTagEnum, iElement)) { return true; }

      VOdxTagEnum tagEnum = iTagEnum;
      switch (tagEnum)
      {
      case VOdxTagEnum.OT_LeadingLengthInfoType:
      case VOdxTagEnum.OT_MinMaxLengthType:
      case VOdxTagEnum.OT_ParamLengthInfoType:
      case VOdxTagEnum.OT_StandardLengthType:
      {
        VDiagCodedType diagCodedType = iElement as VDiagCodedType;
        if (diagCodedType == null)
        {
          return false;
        }
        SetDiagCodedType(diagCodedType);
      }
      break;
      default:
        return false;
      }
      
      return true;
    }

    /// <summary>
    /// CODED-VALUE is stored as raw text; it is not parsed here.
    /// </summary>
    public override bool HandleString(VOdxTagEnum iTagEnum, String iValue)
    {
      if (base.HandleString(iTagEnum, iValue)) { return true; }

      VOdxTagEnum tag = iTagEnum;
      switch (tag)
      {
      case VOdxTagEnum.OT_CodedValue:
        SetCodedValue(iValue);
        break;
      default:
        return false;
      }
      
      return true;
    }

    protected VDiagCodedType mDiagCodedType;  
    protected String mCodedValue;
  }
}
