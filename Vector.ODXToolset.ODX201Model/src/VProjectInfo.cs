/*
 * Model element holding project data: an optional link to company data, a collection of project
 * identifiers, and two optional strings whose presence is tracked by separate flags. Values arrive
 * either from loading through HandleTag and HandleString or through the setters, each of which
 * calls OnChanged. Replacing the company data link first unhooks the old link from the target it
 * refers to.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.Xml.Schema;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VProjectInfo
    : VOdxElement
  {
    /// <summary>
    /// Both presence flags start false, and the identifier collection starts empty with this
    /// element as its parent.
    /// </summary>
    public VProjectInfo(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
    {
      //- full set for variable tag
      SetOdxTag(iOdxTagEnum);

      //- default value for variable mRoot initialized
      SetRootElement(iOdxElement.GetRootElement());

      //- initialization for VCollection: mProjectIdentCollection
      mProjectIdentCollection = new VProjectIdentCollection((VOdxElement)this);

      //- full set for variable mHasModificationLetter
      mHasModificationLetter = false;

      //- full set for variable mHasEcuFamilyDesc
      mHasEcuFamilyDesc = false;
    }

    /// <summary>
    /// Strings and flags are copied as they are, while the identifier collection and the company
    /// data link are cloned under the new element. If iRhs has no link, the field stays null.
    /// </summary>
    public VProjectInfo(VProjectInfo iRhs, VOdxElement iParent) : base(iRhs, iParent)
    {
      //- full copy for variable mEcuFamilyDesc
      mEcuFamilyDesc = iRhs.GetEcuFamilyDesc();

      //- full copy for variable mHasEcuFamilyDesc
      mHasEcuFamilyDesc = iRhs.HasEcuFamilyDesc();

      //- full copy for variable mModificationLetter
      mModificationLetter = iRhs.GetModificationLetter();

      //- full copy for variable mHasModificationLetter
      mHasModificationLetter = iRhs.HasModificationLetter();

      //- clone for variable mProjectIdentCollection
      mProjectIdentCollection = new VProjectIdentCollection(iRhs.ProjectIdentCollection(), (VOdxElement)this);

      //- clone for variable mCompanyDataRef
      if (iRhs.HasCompanyDataRef())
      {
        VCompanyDataLink lRef = iRhs.GetCompanyDataRef().Clone(this);
        mCompanyDataRef = lRef;
      }
    }

    public VProjectInfo Clone(VOdxElement iParent)
    {
      return new VProjectInfo(this, iParent);
    }


    //- Members
    protected VCompanyDataLink mCompanyDataRef;
    protected VProjectIdentCollection mProjectIdentCollection;
    protected bool mHasModificationLetter;
    protected bool mHasEcuFamilyDesc;
    protected string mEcuFamilyDesc;
    protected string mModificationLetter;


    public VCompanyDataLink GetCompanyDataRef()
    {
      return mCompanyDataRef;
    }

    public void SetCompanyDataRef(VCompanyDataLink iCompanyDataRef)
    {
      // The old link is unhooked only when it exists, has a link, is an ODX link and has a
      // resolved target. Its entry is then removed from the target's References list.
      if (mCompanyDataRef != null && mCompanyDataRef.HasLink() && mCompanyDataRef.GetLink().IsOdxlink())
      {
        VOdxlink lOdxLink = mCompanyDataRef.GetLink().GetAsOdxlink();
        if (mCompanyDataRef.GetLink().GetAsOdxlink().HasReferencable())
        {
          IReferencable lReferencable = (IReferencable)(mCompanyDataRef.GetLink().GetAsOdxlink().GetReferencable());
          lReferencable.References().Remove(lOdxLink);
        }
      }
      // The new value is stored without being registered anywhere here; passing null leaves
      // HasCompanyDataRef false.
      mCompanyDataRef = iCompanyDataRef;
      OnChanged();
    }

    public bool HasCompanyDataRef()
    {
      return (mCompanyDataRef != null);
    }

    public VProjectIdentCollection ProjectIdentCollection()
    {
      return mProjectIdentCollection;
    }

    public string GetEcuFamilyDesc()
    {
      return mEcuFamilyDesc;
    }

    public void SetEcuFamilyDesc(string iEcuFamilyDesc)
    {
      // The flag follows the argument: null marks the value absent, and any other string,
      // including an empty one, marks it present.
      mHasEcuFamilyDesc = (iEcuFamilyDesc != null);
      mEcuFamilyDesc = iEcuFamilyDesc;
      OnChanged();
    }

    public bool HasEcuFamilyDesc()
    {
      return mHasEcuFamilyDesc;
    }

    /// <summary>
    /// Clears only the flag. The old string stays and GetEcuFamilyDesc still returns it, so readers
    /// should check HasEcuFamilyDesc first.
    /// </summary>
    public void ResetEcuFamilyDesc()
    {
      mHasEcuFamilyDesc = false;
      OnChanged();
    }

    public string GetModificationLetter()
    {
      return mModificationLetter;
    }

    public void SetModificationLetter(string iModificationLetter)
    {
      mHasModificationLetter = (iModificationLetter != null);
      mModificationLetter = iModificationLetter;
      OnChanged();
    }

    public bool HasModificationLetter()
    {
      return mHasModificationLetter;
    }

    /// <summary>
    /// Works like ResetEcuFamilyDesc: the stored letter is kept and only HasModificationLetter
    /// turns false.
    /// </summary>
    public void ResetModificationLetter()
    {
      mHasModificationLetter = false;
      OnChanged();
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitProjectInfo(this);
    }

    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // Only OT_CompanyDataRef with a VCompanyDataLink is accepted. It goes through
      // SetCompanyDataRef, so any earlier link is unhooked.
      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_CompanyDataRef:
          {
            VCompanyDataLink lRefElement = iElement as VCompanyDataLink;
            if (lRefElement == null)
            {
              return false;
            }
            SetCompanyDataRef(lRefElement);
            break;
          }
        default:
          {
            return false;
          }
      }
      return true;
    }

    public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
    {
      // Both string tags use the setters, so a null value marks the field absent.
      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_EcuFamilyDesc:
          {
            SetEcuFamilyDesc(iValue);
            break;
          }
        case VOdxTagEnum.OT_ModificationLetter:
          {
            SetModificationLetter(iValue);
            break;
          }
        default:
          {
            return false;
          }
      }

      return true;
    }
  }//- end of class VProjectInfo

} //- end of namespace Vector.ODXToolset.ODX201Model
