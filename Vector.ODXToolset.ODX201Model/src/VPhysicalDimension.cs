/*
 * Describes a physical dimension as seven integer exponents, each paired with a flag recording
 * whether it was given, plus an optional OID and an ID. Parsing sets exponents through HandleInt,
 * which calls the matching setter and so also sets the flag. As a link target it keeps incoming
 * ODX links in mReferences, with Register and DeRegister delegating to VReferencableImplemenation.
 * SetId passes the old ID to that helper after updating. Getters return the stored integer
 * whatever the flag says, so callers check the Has method first.
 */
using System;
using Vector.ODXToolset.ODX201Model;


namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VPhysicalDimension : VQualified, IReferencable
    {
        /// <summary>
        /// Links that point at this dimension; each instance, clones included, starts with its own
        /// empty collection.
        /// </summary>
        protected VOdxlinkCollection mReferences;
        /// <summary>
        /// Presence flags: false means the matching exponent or OID was not given, whatever value
        /// the field holds.
        /// </summary>
        protected bool mHasCurrentExp;
        protected bool mHasTimeExp;
        protected bool mHasMolarAmountExp;
        protected bool mHasTemperatureExp;
        protected bool mHasLengthExp;
        protected bool mHasOid;
        protected bool mHasMassExp;
        protected bool mHasLuminousIntensityExp;
        /// <summary>
        /// Exponent values; they default to 0 and keep their last value after a Reset, which clears
        /// only the flag.
        /// </summary>
        protected int mLuminousIntensityExp;
        protected int mMolarAmountExp;
        protected int mMassExp;
        protected int mLengthExp;
        protected int mTimeExp;
        protected int mTemperatureExp;
        protected int mCurrentExp;
        protected string mOid;
        /// <summary>
        /// ID used for reference lookups; changing it through SetId reports the old value to the
        /// shared helper.
        /// </summary>
        protected string mId;

        /// <summary>
        /// Flags start false and exponents at 0, so a new dimension reports no exponents until a
        /// setter or HandleInt runs.
        /// </summary>
        public VPhysicalDimension(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            // The reference list is created here; the copy constructor creates one too, so
            // References returns a collection for every constructed instance.
            this.SetRootElement(iOdxElement.GetRootElement()); this.mReferences = new VOdxlinkCollection(this);
            this.mHasCurrentExp = false;
            this.mHasTimeExp = false;
            this.mHasMolarAmountExp = false;
            this.mHasTemperatureExp = false;
            this.mHasLengthExp = false;
            this.mHasOid = false;
            this.mHasMassExp = false;
            this.mHasLuminousIntensityExp = false;
        }

        /// <summary>
        /// Copies every exponent with its flag, plus the ID and OID, but not the incoming links:
        /// the copy gets a fresh, empty reference collection. Because the ID is copied as is, the
        /// clone and the source carry the same ID.
        /// </summary>
        public VPhysicalDimension(VPhysicalDimension iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            this.mLengthExp = iRhs.GetLengthExp();
            this.mHasLengthExp = iRhs.HasLengthExp();
            this.mMassExp = iRhs.GetMassExp();
            this.mHasMassExp = iRhs.HasMassExp();
            this.mTimeExp = iRhs.GetTimeExp();
            this.mHasTimeExp = iRhs.HasTimeExp();
            this.mCurrentExp = iRhs.GetCurrentExp();
            this.mHasCurrentExp = iRhs.HasCurrentExp();
            this.mTemperatureExp = iRhs.GetTemperatureExp();
            this.mHasTemperatureExp = iRhs.HasTemperatureExp();
            this.mMolarAmountExp = iRhs.GetMolarAmountExp();
            this.mHasMolarAmountExp = iRhs.HasMolarAmountExp();
            this.mLuminousIntensityExp = iRhs.GetLuminousIntensityExp();
            this.mHasLuminousIntensityExp = iRhs.HasLuminousIntensityExp();
            this.mId = iRhs.GetId();
            this.mReferences = new VOdxlinkCollection((VOdxElement)this);
            this.mHasOid = iRhs.HasOid();
            this.mOid = iRhs.GetOid();
        }

        public VPhysicalDimension Clone(VOdxElement iParent)
        {
            return new VPhysicalDimension(this, iParent);
        }

        #region IReferencable Members

        public VOdxlinkCollection References()
        {
            return mReferences;
        }

        #endregion

        public int GetLuminousIntensityExp()
        {
            return this.mLuminousIntensityExp;
        }

        /// <summary>
        /// Setting any value, 0 included, marks the exponent present. For example, SetLengthExp(0)
        /// makes HasLengthExp true with value 0, which differs from an exponent never set.
        /// </summary>
        public void SetLuminousIntensityExp(int iLuminousIntensityExp)
        {
            this.mHasLuminousIntensityExp = true;
            this.mLuminousIntensityExp = iLuminousIntensityExp;
            this.OnChanged();
        }

        public bool HasLuminousIntensityExp()
        {
            return this.mHasLuminousIntensityExp;
        }

        /// <summary>
        /// Clears only the flag; GetLuminousIntensityExp still returns the last value set.
        /// </summary>
        public void ResetLuminousIntensityExp()
        {
            this.mHasLuminousIntensityExp = false;
            this.OnChanged();
        }

        public int GetMolarAmountExp()
        {
            return this.mMolarAmountExp;
        }

        public void SetMolarAmountExp(int iMolarAmountExp)
        {
            this.mHasMolarAmountExp = true;
            this.mMolarAmountExp = iMolarAmountExp;
            this.OnChanged();
        }

        public bool HasMolarAmountExp()
        {
            return this.mHasMolarAmountExp;
        }

        public void ResetMolarAmountExp()
        {
            this.mHasMolarAmountExp = false;
        }

        public int GetMassExp()
        {
            return this.mMassExp;
        }

        public void SetMassExp(int iMassExp)
        {
            this.mHasMassExp = true;
            this.mMassExp = iMassExp;
            this.OnChanged();
        }

        public bool HasMassExp()
        {
            return this.mHasMassExp;
        }

        public void ResetMassExp()
        {
            this.mHasMassExp = false;
        }

        public int GetLengthExp()
        {
            return this.mLengthExp;
        }

        public void SetLengthExp(int iLengthExp)
        {
            this.mHasLengthExp = true;
            this.mLengthExp = iLengthExp;
            this.OnChanged();
        }

        public bool HasLengthExp()
        {
            return this.mHasLengthExp;
        }

        public void ResetLengthExp()
        {
            this.mHasLengthExp = false;
            this.OnChanged();
        }

        public int GetTimeExp()
        {
            return this.mTimeExp;
        }

        public void SetTimeExp(int iTimeExp)
        {
            this.mHasTimeExp = true;
            this.mTimeExp = iTimeExp;
            this.OnChanged();
        }

        public bool HasTimeExp()
        {
            return this.mHasTimeExp;
        }

        public void ResetTimeExp()
        {
            this.mHasTimeExp = false;
            this.OnChanged();
        }

        public int GetTemperatureExp()
        {
            return this.mTemperatureExp;
        }

        public void SetTemperatureExp(int iTemperatureExp)
        {
            this.mHasTemperatureExp = true;
            this.mTemperatureExp = iTemperatureExp;
            this.OnChanged();
        }

        public bool HasTemperatureExp()
        {
            return this.mHasTemperatureExp;
        }

        public void ResetTemperatureExp()
        {
            this.mHasTemperatureExp = false;
            this.OnChanged();
        }

        public int GetCurrentExp()
        {
            return this.mCurrentExp;
        }

        public void SetCurrentExp(int iCurrentExp)
        {
            this.mHasCurrentExp = true;
            this.mCurrentExp = iCurrentExp;
            this.OnChanged();
        }

        public bool HasCurrentExp()
        {
            return this.mHasCurrentExp;
        }

        public void ResetCurrentExp()
        {
            this.mHasCurrentExp = false;
            this.OnChanged();
        }

        public string GetOid()
        {
            return this.mOid;
        }

        /// <summary>
        /// Presence follows the argument: a null OID clears the flag, while any non-null string,
        /// even an empty one, sets it.
        /// </summary>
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
            this.mHasOid = false;
        }

        #region GetId and SetId implementation
        public string GetId()
        {
            return mId;
        }

        /// <summary>
        /// The old ID is captured before assignment, so IdHasChanged receives this element, now
        /// carrying the new ID, together with the previous value; OnChanged runs before that call.
        /// </summary>
        public void SetId(string iId)
        {
            string mOldValueOfId = mId;
            mId = iId;
            this.OnChanged();
            VReferencableImplemenation.IdHasChanged(this, mOldValueOfId);
        }


        #endregion

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitPhysicalDimension(this);
        }

        /// <summary>
        /// No child elements are handled beyond those of the base class; anything else returns
        /// false.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// Each exponent tag goes through its setter, so parsing sets the presence flag and raises
        /// OnChanged; tags the base class accepts never reach the switch. Example: OT_MassExp with
        /// -1 leaves HasMassExp true and GetMassExp returning -1.
        /// </summary>
        public override bool HandleInt(VOdxTagEnum iTagEnum, int iValue)
        {
            if (base.HandleInt(iTagEnum, iValue))
            {
                return (true);
            }
            switch ((VOdxTagEnum)iTagEnum)
            {
                case VOdxTagEnum.OT_CurrentExp:
                    {
                        this.SetCurrentExp(iValue);
                        break;
                    }
                case VOdxTagEnum.OT_LengthExp:
                    {
                        this.SetLengthExp(iValue);
                        break;
                    }
                case VOdxTagEnum.OT_LuminousIntensityExp:
                    {
                        this.SetLuminousIntensityExp(iValue);
                        break;
                    }
                case VOdxTagEnum.OT_MassExp:
                    {
                        this.SetMassExp(iValue);
                        break;
                    }
                case VOdxTagEnum.OT_TimeExp:
                    {
                        this.SetTimeExp(iValue);
                        break;
                    }
                case VOdxTagEnum.OT_TemperatureExp:
                    {
                        this.SetTemperatureExp(iValue);
                        break;
                    }
                case VOdxTagEnum.OT_MolarAmountExp:
                    {
                        this.SetMolarAmountExp(iValue);
                        break;
                    }
                default:
                    {
                        return (false);
                    }
            }
            return (true);
        }


        #region IReferencable Member

        /// <summary>
        /// Returns this instance as the element behind the IReferencable interface.
        /// </summary>
        public VOdxElement GetOdxElement()
        {
            return this;
        }

        #region ILinkTargetElement Member

        /// <summary>
        /// Registration bookkeeping lives in the shared VReferencableImplemenation helper, not in
        /// this class.
        /// </summary>
        public void Register(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.Register(this,iOdxlinkToRegister);
        }

        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }

        #endregion


        #endregion

        
    }
}
