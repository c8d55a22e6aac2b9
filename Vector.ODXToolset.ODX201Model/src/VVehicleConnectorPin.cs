/*
 * Models one vehicle connector pin: an optional object id, an id, a pin number and a pin type,
 * plus the links that refer to the pin. Every setter raises OnChanged. SetId also reports the
 * previous id, so reference bookkeeping can follow the rename. Register and DeRegister hand link
 * bookkeeping to shared helper code. During parsing, HandleUInt takes the pin number and passes
 * everything else to the base class first.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
	// ODX-Class VEHICLE-CONNECTOR-PIN
	[Serializable]
	public class VVehicleConnectorPin : VQualified, IReferencable
	{
        public enum VPinType
		{
			PT_Hi,
			PT_Low,
			PT_K,
			PT_L,
			PT_Tx,
			PT_Rx,
			PT_Plus,
			PT_Minus,
			PT_Single,
			/// <summary>
			/// This is not a real pin type: the constructor and ResetType use it to mean that no
			/// type is set.
			/// </summary>
			endPinType
		}


		protected VOdxlinkCollection mReferences;

		protected string mOid;

		protected uint mPinNumber;

		/// <summary>
		/// Tracks whether an OID is present separately from mOid; SetOid(null) clears it.
		/// </summary>
		protected bool mHasOid;

		protected string mId;

		protected VPinType mType;


		
        // constructor
        public VVehicleConnectorPin(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
		{   
			this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
            // Holds the links that refer to this pin; it starts empty.
            this.mReferences = new VOdxlinkCollection(this);
			this.mHasOid = false;       //default-value: false
			this.mType = VPinType.endPinType; //default-value: endPinType
		}
		
		
		// copy constructor
        public VVehicleConnectorPin(VVehicleConnectorPin iRhs, VOdxElement iParent):base(iRhs, iParent)
		{   
			//copy simple types
			this.mPinNumber = iRhs.GetPinNumber();
			this.mId = iRhs.GetId();
            // The copy starts with an empty reference list rather than the links registered on
            // iRhs.
            this.mReferences = new VOdxlinkCollection(this);
			this.mHasOid = iRhs.HasOid();
			this.mOid = iRhs.GetOid();
			// GetType here is the pin-type getter declared below, which hides object.GetType.
			this.mType = iRhs.GetType();
		}

        public VVehicleConnectorPin Clone(VOdxElement iParent)
		{   
			return new VVehicleConnectorPin(this, iParent);
		}

        public VOdxlinkCollection References()	
		{
			return this.mReferences;
		}
		
		// member functions

		public string GetOid()
		{
			return this.mOid;
		}
		

		public void SetOid(string iOid)
		{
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
			// Only the flag is cleared; mOid keeps its string, so check HasOid before trusting
			// GetOid.
			this.mHasOid = false;
			this.OnChanged();
		}

		public uint GetPinNumber()
		{
			return this.mPinNumber;
		}
		

		public void SetPinNumber(uint iPinNumber)
		{
			this.mPinNumber = iPinNumber;
			this.OnChanged();
		}

		public string GetId()
		{
			return this.mId;
		}
		

		public void SetId(string iId)
		{
			// The old id is captured before overwriting, so IdHasChanged can be told what the pin
			// was known by.
			string oldId=this.mId;
			this.mId = iId;
			this.OnChanged();
			VReferencableImplemenation.IdHasChanged(this, oldId);
		}

		public VPinType GetType()
		{
			return this.mType;
		}
		
		public void SetType(VPinType iType)
		{
			this.mType = iType;
			this.OnChanged();
		}

		public void ResetType()
		{
			this.mType = VPinType.endPinType;
			this.OnChanged();
		}

		// accept function
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitVehicleConnectorPin(this);
		}
		

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			if(base.HandleTag(iTagEnum, iElement))
			{
				return true;
			}

			return false;
		}



		// parser function

        public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
		{
            // The base class gets the first chance; only OT_PinNumber is handled here, through
            // SetPinNumber, so parsing also raises OnChanged.
            if (base.HandleUInt(iTagEnum, iValue))
            {
                return true;
            }
			
	      switch (iTagEnum)
			{
            case VOdxTagEnum.OT_PinNumber:
               this.SetPinNumber(iValue);
               break;
            default:
               return false;
            }

            return true;
		}
		#region IReferencable Members

        public VOdxElement GetOdxElement()
        {
            return this;
        }

        public void Register(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
        }

        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }

		#endregion
	}
}
