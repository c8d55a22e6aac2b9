/*
 * Represents one company's data entry: a qualified, referencable element with team members, role
 * strings, an optional object id, an id and optional company-specific info. Other elements point
 * at it through ODX links, which are tracked in mReferences via Register and DeRegister. Id
 * changes go through SetId so the shared referencable helper also receives the old id. Parsed
 * content arrives through HandleTag and HandleString, and each gives the base class the first
 * chance at every tag.
 */
using System;

namespace Vector.ODXToolset.ODX201Model {
  [Serializable]
  public class VCompanyData : VQualified, IReferencable
  {
    protected VCompanySpecificInfo mCompanySpecificInfo;
    protected VOdxlinkCollection mReferences; //Odxlink to this object
    protected VTeamMemberCollection mTeamMemberCollection;
    protected VStringCollection mRoles;
    /// <summary>
    /// Records whether mOid is meaningful; ResetOid clears only this flag and leaves the string as
    /// it was.
    /// </summary>
    protected bool mHasOid;
    protected String mOid;
    protected String mId;
    public VCompanyData(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
      mReferences = new VOdxlinkCollection(this);
      mTeamMemberCollection = new VTeamMemberCollection(this);
      mRoles = new VStringCollection(this);
      mHasOid = false;
    }

    /// <summary>
    /// Roles and team members are copied into new collections owned by this object, and
    /// company-specific info is cloned if present. The reference list starts empty, so links that
    /// point at the source are not carried over to the copy.
    /// </summary>
    public VCompanyData(VCompanyData iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mRoles = new VStringCollection(iRhs.Roles(), this);
      mTeamMemberCollection = new VTeamMemberCollection(iRhs.TeamMemberCollection(), this);
      mId = iRhs.GetId();
      mReferences = new VOdxlinkCollection((VOdxElement)this);
      mHasOid = iRhs.HasOid();
      mOid = iRhs.GetOid();
      if (iRhs.HasCompanySpecificInfo())
      {
        VCompanySpecificInfo temp = iRhs.GetCompanySpecificInfo().Clone(this);
        mCompanySpecificInfo = temp;
      }

    }

    public new VCompanyData Clone(VOdxElement iParent)
    {
      return new VCompanyData(this, iParent );
    }

    public VCompanySpecificInfo GetCompanySpecificInfo()
    {
      return mCompanySpecificInfo;
    }

    /// <summary>
    /// In edit mode, the old info's ids are unregistered before the swap, and the new info's ids
    /// are registered with links resolved after it, which keeps the root's id map in step. Passing
    /// null clears the info.
    /// </summary>
    public void SetCompanySpecificInfo(VCompanySpecificInfo iCompanySpecificInfo)
    {
      if (mCompanySpecificInfo != null && IsInEditMode) 
      {
        mCompanySpecificInfo.Accept(new IdRefMapRemover(GetRootElement()));
      }
      mCompanySpecificInfo = iCompanySpecificInfo;
      OnChanged();
      if (iCompanySpecificInfo != null && IsInEditMode) 
      {
        InvokeIdRefMapAdderAndLinkResolver(iCompanySpecificInfo);
      }
    }

    public bool HasCompanySpecificInfo()
    {
      return mCompanySpecificInfo != null;
    }

    public VOdxlinkCollection References()
    {
      return mReferences;
    }

    public VTeamMemberCollection TeamMemberCollection()
    {
      return mTeamMemberCollection;
    }

    /// <summary>
    /// Present means at least one team member. The collection object itself is created in both
    /// constructors.
    /// </summary>
    public bool HasTeamMemberCollection()
    {
      return mTeamMemberCollection.Count() > 0;
    }

    public VStringCollection Roles()
    {
      return mRoles;
    }

    public bool HasRoles()
    {
      return mRoles.Count() > 0;
    }

    public String GetOid()
    {
      return mOid;
    }

    /// <summary>
    /// A null OID marks it absent.
    /// </summary>
    public void SetOid(String iOid)
    {
      mHasOid = iOid != null;
      mOid = iOid;
      OnChanged();
    }

    public bool HasOid()
    {
      return mHasOid;
    }

    public void ResetOid()
    {
      mHasOid = false;
      OnChanged();
    }

    public String GetId()
    {
      return mId;
    }

    /// <summary>
    /// The old id is captured first, so IdHasChanged receives this element, which already carries
    /// the new id, along with the previous one.
    /// </summary>
    public void SetId(String iId)
    {
      String oldId = mId;
      mId = iId;
      OnChanged();
      VReferencableImplemenation.IdHasChanged(this, oldId);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitCompanyData(this);
    }

    /// <summary>
    /// Only COMPANY-SPECIFIC-INFO is handled at this level; an element of the wrong type returns
    /// false.
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iTagEnum,
      VOdxElement iElement)
    {
      if(base.HandleTag(iTagEnum, iElement)) 
        return true;

      VOdxTagEnum tag = iTagEnum;
      switch (tag)
      {
      case VOdxTagEnum.OT_CompanySpecificInfo:
      {
        VCompanySpecificInfo companySpecificInfo = iElement as VCompanySpecificInfo;
        if (companySpecificInfo == null)
        {
        return false;
        }
        SetCompanySpecificInfo(companySpecificInfo);
      }
      break;
      default:
        return false;
      }
      return true;
    }

    /// <summary>
    /// Each ROLES text is appended, so repeated tags accumulate instead of replacing each other.
    /// </summary>
    public override bool HandleString(VOdxTagEnum iTagEnum, String iValue)
    {
      if(base.HandleString(iTagEnum, iValue)) { return true; }
      VOdxTagEnum tag = iTagEnum;
      switch (tag)
      {
      case VOdxTagEnum.OT_Roles:
        mRoles.Add(iValue);
        break;
      default:
        return false;
      }
      return true;
    }
 
    public VOdxElement GetOdxElement()
    {
      return this;
    }

    /// <summary>
    /// Register and DeRegister hand off to the shared referencable helper with this element as the
    /// link target.
    /// </summary>
    public void Register(VOdxlink iOdxlinkToRegister)
    {
      VReferencableImplemenation.Register(this, iOdxlinkToRegister);
    }

    public void DeRegister(VOdxlink iOdxlinkToRegister)
    {
      VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
    }

  }
}
