/*
 * Models vehicle information: an optional object id and five child collections, each owned by this
 * element. The collections hold ECU groups, info component links, logical links, physical vehicle
 * links and vehicle connectors. The constructor creates them empty with this element as parent,
 * and the copy constructor deep-copies each one from the source. The Has queries report whether a
 * collection is non-empty. Parsing at this level only forwards to the base class.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
	// ODX-Class VEHICLE-INFORMATION
	[Serializable]
	public class VVehicleInformation : VQualified
	{
		protected VEcuGroupCollection mEcuGroupCollection;

		protected VInfoComponentLinkCollection mInfoComponentLinkCollection;

		protected VLogicalLinkCollection mLogicalLinkCollection;

		protected VPhysicalVehicleLinkCollection mPhysicalVehicleLinkCollection;

		protected VVehicleConnectorCollection mVehicleConnectorCollection;

		protected bool mHasOid;

		protected string mOid;


		
        // constructor
        public VVehicleInformation(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
		{   
			this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
			// Every collection is created here, so after construction the getters return a
			// collection, possibly empty, rather than null.
			this.mEcuGroupCollection = new VEcuGroupCollection(this); // complex child 
			this.mInfoComponentLinkCollection = new VInfoComponentLinkCollection(this); // complex child 
			this.mLogicalLinkCollection = new VLogicalLinkCollection(this); // complex child 
			this.mPhysicalVehicleLinkCollection = new VPhysicalVehicleLinkCollection(this); // complex child 
			this.mVehicleConnectorCollection = new VVehicleConnectorCollection(this); // complex child 
			// No OID is present until SetOid is called with a non-null value.
			this.mHasOid = false;       //default-value: false
		}
		
		
		// copy constructor
        public VVehicleInformation(VVehicleInformation iRhs, VOdxElement iParent) :
			base(iRhs, iParent)
		{   
            // Each child collection is rebuilt through its copy constructor with this element as
            // parent, so the copy shares no children with iRhs.
            this.mInfoComponentLinkCollection = new VInfoComponentLinkCollection(iRhs.InfoComponentLinkCollection(), this);
            this.mVehicleConnectorCollection = new VVehicleConnectorCollection(iRhs.VehicleConnectorCollection(), this);
            this.mLogicalLinkCollection = new VLogicalLinkCollection(iRhs.LogicalLinkCollection(), this);
            this.mEcuGroupCollection = new VEcuGroupCollection(iRhs.EcuGroupCollection(), this);
            this.mPhysicalVehicleLinkCollection = new VPhysicalVehicleLinkCollection(iRhs.PhysicalVehicleLinkCollection(), this);
			// The flag and string are copied as stored, so a reset OID keeps its string in the
			// copy as well.
			this.mHasOid = iRhs.HasOid();
			this.mOid = iRhs.GetOid();
		}

        public VVehicleInformation Clone(VOdxElement iParent)
		{   
			return new VVehicleInformation(this, iParent);
		}
		
		// member functions

		public VEcuGroupCollection EcuGroupCollection()
		{
			return this.mEcuGroupCollection;
		}

		
		public bool HasEcuGroupCollection()
		{
			// True only when the collection holds at least one entry; an empty collection still
			// exists.
			return this.mEcuGroupCollection.Count() > 0;
		}

		public VInfoComponentLinkCollection InfoComponentLinkCollection()
		{
			return this.mInfoComponentLinkCollection;
		}


		public VLogicalLinkCollection LogicalLinkCollection()
		{
			return this.mLogicalLinkCollection;
		}

		
		public bool HasLogicalLinkCollection()
		{
			return this.mLogicalLinkCollection.Count() > 0;
		}

        public VPhysicalVehicleLinkCollection PhysicalVehicleLinkCollection()
		{
			return this.mPhysicalVehicleLinkCollection;
		}

		
		public bool HasPhysicalVehicleLinkCollection()
		{
			return this.mPhysicalVehicleLinkCollection.Count() > 0;
		}

        public VVehicleConnectorCollection VehicleConnectorCollection()
		{
			return this.mVehicleConnectorCollection;
		}

		
		public bool HasVehicleConnectorCollection()
		{
			return this.mVehicleConnectorCollection.Count() > 0;
		}

		public string GetOid()
		{
			return this.mOid;
		}
		

		public void SetOid(string iOid)
		{
			// Passing null clears the flag; any non-null string counts as present.
			this.mHasOid = (iOid != null);
			this.mOid = iOid;
			this.OnChanged();
		}
		
		public bool HasOid()
		{
			return this.mHasOid;
		}

		public void ResetOid()
		{
			// Only the flag is cleared; GetOid still returns the previous string.
			this.mHasOid = false;
			this.OnChanged();
		}

		// accept function
		public override void Accept(VOdxElementVisitor visitor)
		{
            visitor.VisitVehicleInformation(this);
		}
		

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			// No tags are handled at this level; the result is whatever the base class returns.
			if(base.HandleTag(iTagEnum, iElement))
			{
				return true;
			}

			return false;
		}


	}
}
