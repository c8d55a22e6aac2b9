using System;

using System.Xml.Serialization;
using System.Xml.Schema;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// Name and value pair of a project identification; the kind is kept in mType and starts as
  /// endProjIdentType, which stands for no kind set.
  /// </summary>
  [Serializable]
  public class VProjectIdent
    : VOdxElement
  {
    public VProjectIdent(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
    {
      //- full set for variable tag
      SetOdxTag(iOdxTagEnum);

      //- default value for variable mRoot initialized
      SetRootElement(iOdxElement.GetRootElement());

      //- full set for variable type
      mType = VProjIdentType.endProjIdentType;
    }

    /// <summary>
    /// Copies name, value and kind; the strings are immutable, so sharing them is enough.
    /// </summary>
    public VProjectIdent(VProjectIdent iRhs, VOdxElement iParent) : base(iRhs, iParent)
    {
      //- full copy for variable mName
      mName = iRhs.GetName();

      //- full copy for variable mValue
      mValue = iRhs.GetValue();

      //- full copy for variable type
      mType = iRhs.GetType();
    }

    public VProjectIdent Clone(VOdxElement iParent)
    {
      return new VProjectIdent(this, iParent);
    }


    //- Members
    protected string mName;
    protected string mValue;
    protected VProjIdentType mType;


    public string GetName()
    {
      return mName;
    }

    public void SetName(string iName)
    {
      mName = iName;
      OnChanged();
    }

    public string GetValue()
    {
      return mValue;
    }

    public void SetValue(string iValue)
    {
      mValue = iValue;
      OnChanged();
    }

    /// <summary>
    /// Hides object.GetType in this class; a call through an object reference still returns the
    /// runtime type.
    /// </summary>
    public VProjIdentType GetType()
    {
      return mType;
    }

    public void SetType(VProjIdentType iType)
    {
      mType = iType;
      OnChanged();
    }

    public void ResetType()
    {
      mType = VProjIdentType.endProjIdentType;
      OnChanged();
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitProjectIdent(this);
    }

    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      return false;
    }

    /// <summary>
    /// Both strings are read from child tags; any other tag returns false so the reader can hand it
    /// on.
    /// </summary>
    public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
    {
      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_Name:
          {
            SetName(iValue);
            break;
          }
        case VOdxTagEnum.OT_Value:
          {
            SetValue(iValue);
            break;
          }
        default:
          {
            return false;
          }
      }

      return true;
    }
    public enum VProjIdentType
    {
      PI_Doc,
      PI_PartNo,
      PI_Tool,
      endProjIdentType // This value is only for general use.
    }
  }//- end of class VProjectIdent

} //- end of namespace Vector.ODXToolset.ODX201Model
