/*
 * Models a measurement unit that other elements reference by ID. Optional numeric and string
 * values each pair with a Has flag: the setters set the flag, and the Reset methods clear it but
 * leave the old value in place. Incoming ODX links are recorded in mReferences, with registration
 * delegated to VReferencableImplemenation. The unit's own outgoing reference to a physical
 * dimension is a VPhysicalDimensionLink, and its old link is detached from its target when it is
 * replaced. Parsed child values arrive through the Handle methods, which give the base class first
 * claim on each tag.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201EventPublisher;

// ReSharper disable ConvertPropertyToExpressionBody


namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class VUnit : VQualified, IReferencable
  {
    public VUnit(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
    {
      SetOdxTag( iOdxTagEnum );
      SetRootElement( iOdxElement.GetRootElement() );
      // The references collection is owned by this unit and starts empty; links are registered
      // into it when they point here.
      mReferences = new VOdxlinkCollection( this );
      mHasOid = false;
      mHasOffsetSiToUnit = false;
      mHasFactorSiToUnit = false;
    }

    public VUnit(VUnit iRhs,VOdxElement iParent) : base(iRhs, iParent)
    {
      mDisplayName = iRhs.GetDisplayName();
      mFactorSiToUnit = iRhs.GetFactorSiToUnit();
      mHasFactorSiToUnit = iRhs.HasFactorSiToUnit();
      mOffsetSiToUnit = iRhs.GetOffsetSiToUnit();
      mHasOffsetSiToUnit = iRhs.HasOffsetSiToUnit();
      mId = iRhs.GetId();
      // References are not copied: links that point at the original unit do not point at the copy,
      // so the clone starts with an empty collection.
      mReferences = new VOdxlinkCollection(this);
      mHasOid = iRhs.HasOid();
      mOid = iRhs.GetOid();
      if (iRhs.HasPhysicalDimensionRef())
      {
        // The dimension link is cloned with this unit as parent, so the copy owns its own link
        // instead of sharing the original's.
        VPhysicalDimensionLink newPhysicalDimensionTarget = iRhs.GetPhysicalDimensionRef().Clone(this);
        mPhysicalDimensionRef = newPhysicalDimensionTarget;
      }
    }
    public VUnit Clone(VOdxElement iParent)
    {
      return new VUnit(this, iParent);
    }
    // pointer to ODX element
		public VPhysicalDimensionLink GetPhysicalDimensionRef()
		{
			return mPhysicalDimensionRef;
		}
		/// <summary>
		/// Before the reference is replaced, the old link is removed from its target's references
		/// so the target does not list a link this unit has dropped; a null argument just clears
		/// the reference.
		/// </summary>
		public void SetPhysicalDimensionRef(VPhysicalDimensionLink iPhysicalDimensionRef)
		{
      // removing from existing collection
      if (mPhysicalDimensionRef != null)
      {
        if (mPhysicalDimensionRef.HasLink() && mPhysicalDimensionRef.GetLink().IsOdxlink())
        {
          VOdxlink currentLink = mPhysicalDimensionRef.GetLink().GetAsOdxlink();
          if (mPhysicalDimensionRef.GetLink().GetAsOdxlink().HasReferencable())
          {
            IReferencable secondaryCheck = mPhysicalDimensionRef.GetLink().GetAsOdxlink().GetReferencable();
            secondaryCheck.References().Remove(currentLink);
          }
        }
      }
			mPhysicalDimensionRef = iPhysicalDimensionRef;
			OnChanged();
		}
		public bool HasPhysicalDimensionRef()
		{
			return mPhysicalDimensionRef != null;
		}
    // pointer to ODX element
		// pointer to ODX element in collection
    public VOdxlinkCollection References()
    {
      return mReferences;
    }
		public double GetFactorSiToUnit()
		{
			return mFactorSiToUnit;
		}
		/// <summary>
		/// Sets the presence flag along with the value. For example, setting 1000 makes
		/// HasFactorSiToUnit true; ResetFactorSiToUnit then clears the flag, but GetFactorSiToUnit
		/// still returns 1000.
		/// </summary>
		public void SetFactorSiToUnit(double iFactorSiToUnit)
		{
			mHasFactorSiToUnit = true;
			mFactorSiToUnit = iFactorSiToUnit;
			OnChanged();
		}
		public bool HasFactorSiToUnit()
		{
			return mHasFactorSiToUnit;
		}
		public void ResetFactorSiToUnit()
		{
			mHasFactorSiToUnit = false;
			OnChanged();
		}
		public double GetOffsetSiToUnit()
		{
			return mOffsetSiToUnit;
		}
		public void SetOffsetSiToUnit(double iOffsetSiToUnit)
		{
			mHasOffsetSiToUnit = true;
			mOffsetSiToUnit = iOffsetSiToUnit;
			OnChanged();
		}
		public bool HasOffsetSiToUnit()
		{
			return mHasOffsetSiToUnit;
		}
		public void ResetOffsetSiToUnit()
		{
			mHasOffsetSiToUnit = false;
			OnChanged();
		}
		// strings
		public string GetOid()
		{
			return mOid;
		}
		public void SetOid(string iOid)
		{
			mHasOid = (iOid != null);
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
		public string GetDisplayName()
		{
			return mDisplayName;
		}
		public void SetDisplayName(string iDisplayName)
		{
			mDisplayName = iDisplayName;
			OnChanged();
		}
    /*** Reference part ***/
    // Id
    public string GetId()
    {
      return mId;
    }

    /// Sets the Id.
    public void SetId(string iId)
    {
      string oldId = mId;
      mId = iId;
      OnChanged();
      VReferencableImplemenation.IdHasChanged(this, oldId);
    }
    // IVisitable
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitUnit(this);
    }
    /// <summary>
    /// The base class gets the tag first. A physical dimension tag that arrives with an element of
    /// another type is rejected with false rather than stored.
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      if (base.HandleTag(iTagEnum, iElement))
      {
        return true;
      }
      switch (iTagEnum)
			{
				case VOdxTagEnum.OT_PhysicalDimensionRef:
          {
            VPhysicalDimensionLink lElement = iElement as VPhysicalDimensionLink;
            if (lElement == null)
            {
              return false;
            }
            SetPhysicalDimensionRef(lElement);
          }
					break;
        default :
				  return false;
			}
			return true;
    }
    public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
    {
      if (base.HandleString(iTagEnum, iValue))
      {
        return true;
      }
      switch (iTagEnum)
			{
				case VOdxTagEnum.OT_DisplayName:
					SetDisplayName(iValue);
					break;
				default :
					return false;
			}
			return true;
    }
    /// <summary>
    /// Both SI conversion values go through their setters, so their Has flags become true.
    /// </summary>
    public override bool HandleDouble(VOdxTagEnum iTagEnum, double iValue)
    {
      if (base.HandleDouble(iTagEnum, iValue))
      {
        return true;
      }
      switch (iTagEnum)
			{
				case VOdxTagEnum.OT_FactorSiToUnit:
					SetFactorSiToUnit(iValue);
					break;
				case VOdxTagEnum.OT_OffsetSiToUnit:
					SetOffsetSiToUnit(iValue);
					break;
				default :
					return false;
			}
			return true;
    }
    /*** VReferencable Interface implementation Part ***/
    // inherited from IReferencable
    public VOdxElement GetOdxElement()
    {
      return this;
    }

    /// Registers an Odxlink IMPLICITLY!
    public void Register(VOdxlink iOdxlinkToRegister)
    {
      VReferencableImplemenation.Register(this, iOdxlinkToRegister);
    }

    public void DeRegister(VOdxlink iOdxlinkToRegister)
    {
      VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
    }
    // pointer to ODX element
    protected VPhysicalDimensionLink mPhysicalDimensionRef;
		// pointer to ODX element in collection
    protected VOdxlinkCollection mReferences;
		protected bool mHasOid;
		protected bool mHasOffsetSiToUnit;
		protected bool mHasFactorSiToUnit;
		protected double mFactorSiToUnit;
		protected double mOffsetSiToUnit;
		protected string mOid;
		protected string mDisplayName;
    // data-members

    /*** Reference part ***/
    // data-members
    protected string mId;
    // data-members
    /*** Reference part ***/
  }
}
