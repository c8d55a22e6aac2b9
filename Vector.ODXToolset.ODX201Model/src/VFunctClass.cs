using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// FUNCT-CLASS element that other elements can reference by ID; incoming ODX links are tracked in
  /// References.
  /// </summary>
  [Serializable]
  public class VFunctClass : VQualified, IReferencable
  {
    #region Constructors and Copy-Constructor & Clone

    /// <summary>
    /// Constructor (used by the child elements)
    /// </summary>
    public VFunctClass(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());

      mReferences = new VOdxlinkCollection(this);
      mHasOid = false;
    }

    /// <summary>
    /// Copy-Constructor
    /// </summary>
    public VFunctClass(VFunctClass iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      mId = iRhs.GetId();

      // References is never copied: the clone starts with no incoming links, because links to the
      // source still point at the source.
      mReferences = new VOdxlinkCollection(this);

      mHasOid = iRhs.HasOid();
      // The OID string is copied even when HasOid is false, since ResetOid clears only the flag
      // and keeps the old value.
      mOid = iRhs.GetOid();

      if (iRhs.HasAdminData())
      {
        VAdminData adminData = (VAdminData)iRhs.GetAdminData().Clone(this);
        mAdminData = adminData;
      }
    }

    /// <summary>
    /// Initiates the creation of a Clone.
    /// </summary>
    public VFunctClass Clone(VOdxElement iParent)
    {
      return new VFunctClass(this, iParent);
    }

    #endregion

    #region Getter/Setter for Child Element ADMIN-DATA

    /// <summary>
    /// Returns the child element ADMIN-DATA
    /// </summary>
    /// <returns></returns>
    public VAdminData GetAdminData()
    {
      return mAdminData;
    }

    /// <summary>
    /// Sets the child element ADMIN-DATA
    /// </summary>
    /// <param name="iAdminData">the element to set</param>
    public void SetAdminData(VAdminData iAdminData)
    {
      // In edit mode, IDs of the old admin data are removed from the root's ID map before the
      // replacement is made, so they do not stay registered.
      if (mAdminData != null && IsInEditMode)
      {
        mAdminData.Accept(new IdRefMapRemover(GetRootElement()));
      }

      mAdminData = iAdminData;
      OnChanged();

      // The new admin data is registered and its links resolved only after it is assigned, and
      // only in edit mode; while parsing nothing is registered here.
      if (iAdminData != null && IsInEditMode)
      {
        InvokeIdRefMapAdderAndLinkResolver(iAdminData);
      }
    }

    /// <summary>
    /// Determines if the child element ADMIN-DATA has been set,
    /// because it is optional and/or needs to be manually resolved, see also <see cref="VFunctClass.GetAdminData"/>.
    /// </summary>
    /// <returns>true if the child element is set, false if not</returns>
    public bool HasAdminData()
    {
      return mAdminData != null;
    }

    #endregion

    #region Getter/Setter for References to other Elements

    /// <summary>
    /// Returns the collection of references to all elements referring to \e this element.
    /// </summary>
    /// <returns>The collection of all referrings to this element</returns>
    public VOdxlinkCollection References()
    {
      return mReferences;
    }

    #endregion

    #region Getter/Setter for Attribute OID

    /// <summary>
    /// Returns the attribute OID
    /// </summary>
    /// <returns></returns>
    public string GetOid()
    {
      return mOid;
    }

    /// <summary>
    /// Sets the attribute OID
    /// </summary>
    /// <param name="iOid"></param>
    public void SetOid(string iOid)
    {
      // A null OID clears the flag; any non-null string, including an empty one, counts as set.
      mHasOid = !(iOid == null);
      mOid = iOid;
      OnChanged();
    }

    /// <summary>
    /// Determines if the attribute OID has been set.
    /// </summary>
    /// <returns>true if the attribute is set, false if not</returns>
    public bool HasOid()
    {
      return mHasOid;
    }

    /// <summary>
    /// Sets the flag hasOid_ to false and thereby invalidates oid_ until 
    /// the next SetOid(object) is called.
    /// </summary>
    public void ResetOid()
    {
      // Only the flag is cleared; GetOid still returns the earlier value.
      mHasOid = false;
      OnChanged();
    }

    #endregion

    #region Getter/Setter for Attribute ID

    /// <summary>
    /// Returns the explicit ID of \e this element
    /// </summary>
    /// <returns>the ID, or null when not set</returns>
    public string GetId()
    {
      return mId;
    }

    /// <summary>
    /// Sets the attribute ID explicitly
    /// </summary>
    /// <param name="iId">the value to set for the ID, null value will reset id</param>
    public void SetId(string iId)
    {
      string oldId = mId;
      mId = iId;
      OnChanged();
      // Called with the old ID after the new one is stored, so the referencable bookkeeping can
      // move this element from the old key to the new one.
      VReferencableImplemenation.IdHasChanged(this, oldId);
    }

    #endregion

    #region Accept(Visitor)

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitFunctClass(this);
    }

    /// <summary>
    /// This function is called from the parent element during parsing to delegate the
    /// handling of a child element to the child element itself.
    /// </summary>
    /// <param name="iTagEnum">tag name</param>
    /// <param name="iElement">the parsed element</param>
    /// <returns>false if the element could not be handled</returns>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // The base class (qualified names and similar) handles its tags first; only ADMIN-DATA is
      // handled here.
      if (base.HandleTag(iTagEnum, iElement)) return true;

      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_AdminData:
          VAdminData adminData = iElement as VAdminData;
          // A matching tag whose element is not VAdminData is reported as unhandled rather than
          // stored.
          if (adminData == null) return false;
          SetAdminData(adminData);
          break;
        default:
          return false;
      }
      return true;
    }

    #endregion

    #region InternalMembers

    protected VAdminData mAdminData; // (\e optional) no additional data needed apart from id and t

    protected VOdxlinkCollection mReferences; // This is a collection of references to \e this instance.

    protected bool mHasOid; // (\e optional) determines if attribute is present
    protected string mOid; // (\e optional) link to model data type
    #endregion

    public VOdxElement GetOdxElement()
    {
      return this;
    }

    /// <summary>
    /// implements the IReferencable interface
    /// </summary>
    public void Register(VOdxlink iOdxlinkToRegister)
    {
      VReferencableImplemenation.Register(this, iOdxlinkToRegister);
    }

    /// <summary>
    /// implements the IReferencable interface
    /// </summary>
    public void DeRegister(VOdxlink iOdxlinkToRegister)
    {
      VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
    }

    protected string mId; // (\e mandatory) uniquely identifies \e this element
  }
}
