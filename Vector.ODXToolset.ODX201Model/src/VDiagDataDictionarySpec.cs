using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// This class is the base class for the array of all
  /// VDiagCodedTypeCollection, VTableCollection VEnvDataCollection and 
  /// VLookupTableCollection
  /// 
  /// </summary>
    [Serializable]
  public
#if PORTABLE_BUILD
  partial
#endif
  class VDiagDataDictionarySpec : VOdxElement 
  {
    /// <summary>
    /// A description of the administrative data, including the data identifier.
    /// </summary>
    protected VAdminData mAdminData = null;

    /// <summary>
    /// The list of units used. Internal references are made to UNIT objects.
    /// </summary>
    protected VUnitSpec mUnitSpec = null;
      
    /// <summary>
    /// A collection of \ODX\DOP-BASES structures.
    /// </summary>
    protected VDopBaseCollection mDopBaseCollection;

    /// <summary>
    /// A collection of \ODX\ENV-DATA-PROXYS structures.
    /// </summary>
    protected VEnvDataProxyCollection mEnvDataProxyCollection;
      
    /// <summary>
    /// A collection of \ODX\TABLES structures.
    /// </summary>
    protected VTableCollection mTableCollection;

    /// <summary>
    /// Constructor to head a new \ODX\DATA-DICTIONARY-SPEC structure.
    /// </summary>
    /// <param name="iOdxElement">Back link to the physical parent.</param>
    /// <param name="iOdxTagEnum">Indicates the name to use to derivate elements
    /// from this class.</param>
    public VDiagDataDictionarySpec(VOdxElement iOdxElement,
                                   VOdxTagEnum iOdxTagEnum)
    :base(iOdxElement)
    {
        SetOdxTag(iOdxTagEnum);
        SetRootElement(iOdxElement.GetRootElement());
        mDopBaseCollection = new VDopBaseCollection(this);
        mEnvDataProxyCollection = new VEnvDataProxyCollection(this);
        mTableCollection = new VTableCollection(this);
    }

    /// <summary>
    /// Cloning constructor of derived classes.
    /// </summary>
    /// <param name="iRhs">Object to take elements from.</param>
    /// <param name="iParent">Back link to the physical parent.</param>
    public VDiagDataDictionarySpec(VDiagDataDictionarySpec iRhs,
                                      VOdxElement iParent)
    : base (iRhs, iParent)
    {
      mDopBaseCollection = new VDopBaseCollection(iRhs.DopBaseCollection(), this);
      mEnvDataProxyCollection = new VEnvDataProxyCollection(iRhs.EnvDataProxyCollection(), this);
      mTableCollection = new VTableCollection(iRhs.TableCollection(), this);

      if (iRhs.HasAdminData())
      {
        VAdminData clonedAdminData;
        clonedAdminData = iRhs.GetAdminData().Clone(this);
        mAdminData = clonedAdminData;            
      }

      if (iRhs.HasUnitSpec())
      {
        VUnitSpec clonedUnitSpec;
        clonedUnitSpec = iRhs.GetUnitSpec().Clone(this);
        mUnitSpec = clonedUnitSpec;            
      }
    }

    /// <summary>
    /// Non virtual copy constructor.
    /// </summary>
    /// <param name="iParent">Back link to the physical parent.</param>
    public VDiagDataDictionarySpec Clone(VOdxElement iParent)
    {
      return new VDiagDataDictionarySpec(this, iParent);
    }


    /// <summary>
    /// Get the element specified by the \ODX\ADMIN-DATA tag.
    /// </summary>
    /// <returns>Reference to the administrative diag layer element.</returns>
    public VAdminData GetAdminData()
    {
      return mAdminData;
    }

    /// <summary>
    /// Set the element specified by the \ODX\ADMIN-DATA tag.
    /// </summary>
    /// <param name="iAdminData"><b>Must not be null. If there is need for deleting use remove method.</b>
    /// reference to the ADMIN-DATA data element.</param>
    public void SetAdminData(VAdminData iAdminData)
    {
       if ((mAdminData != null) && IsInEditMode)
       {
          mAdminData.Accept(new IdRefMapRemover(GetRootElement()));
       }
       mAdminData = iAdminData;
       OnChanged();
       if ((iAdminData != null) && IsInEditMode)
       {
          InvokeIdRefMapAdderAndLinkResolver(iAdminData);
       }
    }

    /// <summary>
    /// Indicates if an \ODX\ADMIN-DATA structure is present.
    /// </summary>
    /// <returns>True if \ODX\ADMIN-DATA is present.</returns>
    public bool HasAdminData()
    {
      return(mAdminData != null);
    }

    /// <summary>
    /// Get the element specified by the \ODX\UNIT-SPEC tag.
    /// </summary>
    /// <returns>Reference to the administrative diag layer element.</returns>
    public VUnitSpec GetUnitSpec()
    {
      return mUnitSpec;
    }

    /// <summary>
    /// Set the element specified by the \ODX\UNIT-SPEC tag.
    /// </summary>
    /// <param name="iUnitSpec"><b>Must not be null. If there is need for deleting use remove method.</b>
    /// reference to the UNIT-SPEC data element.</param>
    public void SetUnitSpec(VUnitSpec iUnitSpec)
    {
      if ((mUnitSpec != null) && IsInEditMode)
      {
         mUnitSpec.Accept(new IdRefMapRemover(GetRootElement()));
      }
      mUnitSpec = iUnitSpec;
      OnChanged();
      if ((iUnitSpec != null) && IsInEditMode)
      {
        InvokeIdRefMapAdderAndLinkResolver(iUnitSpec);
      }
    }

    /// <summary>
    /// Indicates if an \ODX\UNIT-SPEC structure is present.
    /// </summary>
    /// <returns>True if \ODX\UNIT-SPEC is present.</returns>
    public bool HasUnitSpec()
    {
      return(mUnitSpec != null);
    }

    /// <summary>
    /// Get the \ODX\DOP-BASES substructure of the DATA-DICTIONARY-SPEC structure.
    /// </summary>
    /// <returns>Reference to the target structure.</returns>
    public VDopBaseCollection DopBaseCollection()
    {
      return mDopBaseCollection;
    }

   /// <summary>
   /// Get the \ODX\ENV-DATA-PROXYS substructure of the DATA-DICTIONARY-SPEC structure.
   /// </summary>
   /// <returns>Reference to the target structure.</returns>
   public VEnvDataProxyCollection EnvDataProxyCollection()
    {
      return mEnvDataProxyCollection;
    }

    /// <summary>
    /// Indicates if \ODX\ENV-DATA-PROXYS structure is present.
    /// mEnvDataProxyCollection is a mandatory object so this information
    /// allows the determination of the existence of the containing ENV-DATA-PROXYs.
    /// </summary>
    /// <returns>True if \ODX\ENV-DATA-PROXYS is present.</returns>
    public bool HasEnvDataProxyCollection()
    {
      return mEnvDataProxyCollection.Count() > 0;
    }

   /// <summary>
   /// Get the \ODX\TABLE substructure of the DATA-DICTIONARY-SPEC structure.
   /// </summary>
   /// <returns>Reference to the target structure.</returns>
   public VTableCollection TableCollection()
    {
      return mTableCollection;
    }

    /// <summary>
    /// Indicates if an ODX TABLE structure is present.
    /// mTableCollection is a mandatory object so this information
    /// allows the determination of the existence of the containing TABLEs.
    /// </summary>
    /// <returns>True if \ODX\TABLEs is present.</returns>
    public bool HasTableCollection()
    {
      return mTableCollection.Count() > 0;
    }

    /// <summary>
    /// @see VOdxElement::accept
    /// </summary>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitDiagDataDictionarySpec(this);
    }

    /// <summary>
    /// @see VOdxElement::HandleXmlTag()
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iTagEnum,VOdxElement iElement)
    {
      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_AdminData:
          var adminData = iElement as VAdminData;
          if (adminData == null)
            return false;
          SetAdminData(adminData);
          break;

        case VOdxTagEnum.OT_UnitSpec:
          var unitSpec = iElement as VUnitSpec;
          if (unitSpec == null)
            return false;
         SetUnitSpec(unitSpec);
          break;

       default:
          return false;
      }
      return true;
    }
  }
}
