/*
 * Models one communication-relation element of the ODX data model. It holds an optional
 * description, a link to a diagnostic communication (by reference or by short-name reference), an
 * optional relation-type string, an optional value type, and an optional input- or
 * output-parameter short-name reference. The parser-facing HandleTag and HandleString route child
 * elements and text by tag into the setters, and each setter raises OnChanged. Copying goes
 * through Clone: its copy constructor clones each present child with the new object as parent, so
 * source and copy share no child objects.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model {

  [Serializable]
  public class VCommRelation : VOdxElement
  {

    /// <summary>
    /// Starts with no value type. The end-of-enum sentinel stands for "unset" together with
    /// mHasValueType, and the root is taken from the given element so the new node belongs to the
    /// same tree.
    /// </summary>
    public VCommRelation(VOdxElement iOdxElement,
      VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
      mHasValueType = false;
      mValueType = VCommRelationValueType.endCommRelationValueType;

    }

    /// <summary>
    /// Scalars are copied directly, and each present child is cloned with this object as its
    /// parent. Absent children stay null, so the Has methods of the copy give the same answers as
    /// the source.
    /// </summary>
    public VCommRelation( VCommRelation iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mRelationType = iRhs.GetRelationType();
      mHasValueType = iRhs.HasValueType();
      mValueType = iRhs.GetValueType();
      if (iRhs.HasDesc())
      {
        VDescription temp = iRhs.GetDesc().Clone(this);
        mDesc = temp;
      }
      if (iRhs.HasDiagCommLink())
      {
        VDiagCommLink temp = iRhs.GetDiagCommLink().Clone(this);
        mDiagCommLink = temp;
      }
      if (iRhs.HasInParamIfSnrefOutParamIfSnrefChoice())
      {
        IInParamIfSnrefOutParamIfSnrefChoice temp = iRhs.GetInParamIfSnrefOutParamIfSnrefChoice().CloneInParamIfSnrefOutParamIfSnrefChoice(this);
        mpInParamIfSnrefOutParamIfSnrefChoice = temp;
      }

    }

    public VCommRelation Clone(VOdxElement iParent)
    {
      return new VCommRelation(this, iParent );
    }

    public VDescription GetDesc()
    {
      return mDesc;
    }

    public void SetDesc(VDescription iDesc)
    {
      mDesc = iDesc;
      OnChanged();
    }

    public bool HasDesc()
    {
      return mDesc != null;
    }

    public VDiagCommLink GetDiagCommLink()
    {
      return mDiagCommLink;
    }

    /// <summary>
    /// Before the link is replaced, the current one is checked. If it is an ODX link whose target
    /// is known, that link is taken out of the target's References list, so the target stops
    /// listing this relation's old link. The new link is then stored as given.
    /// </summary>
    public void SetDiagCommLink(VDiagCommLink iDiagCommLink)
    {
      if (mDiagCommLink != null && mDiagCommLink.HasLink() && mDiagCommLink.GetLink().IsOdxlink())
      {
        VOdxlink odxlink = mDiagCommLink.GetLink().GetAsOdxlink();
        if (mDiagCommLink.GetLink().GetAsOdxlink().HasReferencable())
        {
          IReferencable odxlinkReferencable = mDiagCommLink.GetLink().GetAsOdxlink().GetReferencable();
          odxlinkReferencable.References().Remove(odxlink);
        }
      }
      mDiagCommLink = iDiagCommLink;
      OnChanged();
    }

    public bool HasDiagCommLink()
    {
      return mDiagCommLink != null;
    }

    public String GetRelationType()
    {
      return mRelationType;
    }

    public void SetRelationType(String iRelationType)
    {
      mRelationType = iRelationType; 
      OnChanged();
    }

    public VCommRelationValueType GetValueType()
    {
      return mValueType;
    }

    /// <summary>
    /// Any value passed in, the sentinel included, marks the value type as present.
    /// </summary>
    public void SetValueType(VCommRelationValueType iValueType)
    {
      mHasValueType = true;
      mValueType = iValueType; 
      OnChanged();
    }

    public bool HasValueType()
    {
      return mHasValueType;
    }

    /// <summary>
    /// Restores the same unset pair of flag and sentinel that the first constructor sets up.
    /// </summary>
    public void ResetValueType()
    {
      mHasValueType = false;
      mValueType = VCommRelationValueType.endCommRelationValueType;
      OnChanged();
    }

    public IInParamIfSnrefOutParamIfSnrefChoice GetInParamIfSnrefOutParamIfSnrefChoice()
    {
      return mpInParamIfSnrefOutParamIfSnrefChoice;

    }

    public void SetInParamIfSnrefOutParamIfSnrefChoice(IInParamIfSnrefOutParamIfSnrefChoice iInParamIfSnrefOutParamIfSnrefChoice)
    {
      mpInParamIfSnrefOutParamIfSnrefChoice = iInParamIfSnrefOutParamIfSnrefChoice; 
      OnChanged();
    }

    public bool HasInParamIfSnrefOutParamIfSnrefChoice()
    {
      return mpInParamIfSnrefOutParamIfSnrefChoice != null;
    }

    /// <summary>
    /// The last member is not a real value: with mHasValueType false it marks the unset state.
    /// </summary>
    public enum VCommRelationValueType
    {      CR_Current,      CR_Stored,      CR_Static,      CR_Substituted,      endCommRelationValueType
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitCommRelation(this);
    }

    /// <summary>
    /// Dispatches a parsed child element by tag: DESC, either form of diag-comm link, or either
    /// parameter reference. Returns false when the tag is not handled here or the element has the
    /// wrong type, and true once the element is stored. A repeated tag replaces the earlier value.
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iTagEnum,
      VOdxElement iElement)
    {
      VOdxTagEnum tag = iTagEnum;
      switch (tag)
      {
      case VOdxTagEnum.OT_Desc:
      {
        VDescription desc = iElement as VDescription;
        if (desc == null)
        {
          return false;
        }
        SetDesc(desc);
      }
    break;
      case VOdxTagEnum.OT_DiagCommRef:
      case VOdxTagEnum.OT_DiagCommSnref:
      {
        VDiagCommLink diagCommLink = iElement as VDiagCommLink;
        if (diagCommLink == null)
        {
          return false;
        }
        SetDiagCommLink(diagCommLink);
      }
      break;
      case VOdxTagEnum.OT_InParamIfSnref:
      case VOdxTagEnum.OT_OutParamIfSnref:
      {
        IInParamIfSnrefOutParamIfSnrefChoice inParamIfSnrefOutParamIfSnrefChoice = iElement as IInParamIfSnrefOutParamIfSnrefChoice;
        if (inParamIfSnrefOutParamIfSnrefChoice == null)
        {
          return false;
        }
        SetInParamIfSnrefOutParamIfSnrefChoice(inParamIfSnrefOutParamIfSnrefChoice);
      }
      break;
      default:
        return false;
      }
      
      return true;
    }
    /// <summary>
    /// Only RELATION-TYPE text is taken here; any other tag returns false.
    /// </summary>
    public override bool HandleString(VOdxTagEnum iTagEnum, String iValue)
    {
      VOdxTagEnum tag = iTagEnum;
      switch (tag)
      {
      case VOdxTagEnum.OT_RelationType:
        SetRelationType(iValue);
        break;
      default:
        return false;
      }
      return true;
    }

    protected VDescription mDesc;  //0..1 DESC description
    protected VDiagCommLink mDiagCommLink;  //1 DIAG-COMM-REF or DIAG-COMM-SNREF
    /// <summary>
    /// An enum field cannot be null, so this flag records whether mValueType holds a real value.
    /// </summary>
    protected bool mHasValueType;
    protected String mRelationType;  //0..1 RELATION-TYPE
    protected VCommRelationValueType mValueType;  //0..1 VALUE-TYPE
    protected IInParamIfSnrefOutParamIfSnrefChoice mpInParamIfSnrefOutParamIfSnrefChoice;  //0..1 INPARAMIFSNREF or OUTPARAMIFSNREF


  }
}
