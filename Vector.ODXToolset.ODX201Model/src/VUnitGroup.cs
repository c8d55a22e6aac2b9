/*
 * Models a group of units with a category and an optional OID, holding its member units in a
 * VUnitLinkCollection owned by the group.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
  public class VUnitGroup : VQualified
	{
		/// <summary>
		/// endUnitGroupCategory serves as the unset value: both the constructor and ResetCategory
		/// assign it.
		/// </summary>
		public enum VUnitGroupCategory { UG_Country, UG_EquivUnits, endUnitGroupCategory };
		public VUnitGroup(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
	  {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());
	  	mUnitLinkCollection = new VUnitLinkCollection(this);
      mCategory = VUnitGroupCategory.endUnitGroupCategory;
      mHasOid = false;
	  }

	  public VUnitGroup(VUnitGroup iRhs, VOdxElement iParent) : base(iRhs, iParent)
	  {
      mCategory = iRhs.GetCategory();
      // The link collection is copied through its copy constructor, with this group as parent.
      mUnitLinkCollection = new VUnitLinkCollection(iRhs.UnitLinkCollection(),this);
      mHasOid = iRhs.HasOid();
      mOid = iRhs.GetOid();
	  }
    public VUnitGroup Clone(VOdxElement iParent)
    {
      return new VUnitGroup(this, iParent);
    }
    // odx element
    public VUnitLinkCollection UnitLinkCollection()
		{
			return mUnitLinkCollection;
		}
		/// <summary>
		/// Returns true only when at least one unit link is present; the collection object itself
		/// always exists.
		/// </summary>
		public bool HasUnitLinkCollection()
		{
			return (mUnitLinkCollection.Count() > 0);
		}
    public VUnitGroupCategory GetCategory()
		{
			return mCategory;
		}
		public void SetCategory(VUnitGroupCategory iCategory)
		{
			mCategory = iCategory;
			OnChanged();
		}
		public void ResetCategory()
		{
			mCategory = VUnitGroupCategory.endUnitGroupCategory;
			OnChanged();
		}
		public string GetOid()
		{
			return mOid;
		}
		public void SetOid(string iOid)
		{
			// A null OID clears the flag. ResetOid clears only the flag and keeps the old string.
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
    // IVisitable
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitUnitGroup(this);
    }
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      if (base.HandleTag(iTagEnum, iElement))
      {
        return true;
      }
			return false;
    }
    /// <summary>
    /// The uint is cast to the enum without a range check: 0 gives UG_Country, 1 gives
    /// UG_EquivUnits, and any other value is stored as an unnamed enum value.
    /// </summary>
    public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
    {
      if (base.HandleUInt(iTagEnum, iValue))
      {
        return true;
      }
      switch (iTagEnum)
			{
				case VOdxTagEnum.OT_Category:
					SetCategory((VUnitGroupCategory)iValue);
					break;
				default :
					return false;
			}
			return true;
    }
    // IVisitable
		// data-members
    protected bool mHasOid;
    protected string mOid;
    // containee
    protected VUnitLinkCollection mUnitLinkCollection;
		// containee
    protected VUnitGroupCategory mCategory;
		// data-members
	}
}
