/*
 * Abstract base for elements identified by a short name, with an optional long name and
 * description. The reader sets the short name through HandleString and the description and long
 * name through HandleTag. Each setter calls OnChanged. The copy constructor builds a new
 * description and long name owned by the copy, and copies the short name string.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    using System;

    [Serializable()]
    public abstract class VQualified : VOdxElement
    {
        #region Constructor
        /// <summary>
        /// The root is left for subclasses to set, since the base parent constructor does not set
        /// it.
        /// </summary>
        public VQualified(VOdxElement iOdxElement)
            : base(iOdxElement)
        {
        }

        public VQualified(VQualified iRhs, VOdxElement iOdxElement)
            : base(iRhs, iOdxElement)
        {
            if (iRhs.HasDesc())
            {
                // A new description and long name are constructed from the source's, with this
                // element as owner, instead of referencing the source's objects.
                this.mDesc = new VDescription(iRhs.Desc(), this);
            }

            if (iRhs.HasLongName())
            {
                this.mLongName = new VText(iRhs.LongName(), this);
            }

            this.mShortName = iRhs.GetShortName();
        }
        #endregion

        #region Getter/Setter
        public VDescription Desc()
        {
            return this.mDesc;
        }

        public void SetDesc(VDescription iDesc)
        {
            this.mDesc = iDesc;
            this.OnChanged();
        }

        public bool HasDesc()
        {
            return this.mDesc != null;
        }

        public VText LongName()
        {
            return this.mLongName;
        }

        public void SetLongName(VText iLongName)
        {
            this.mLongName = iLongName;
            this.OnChanged();
        }

        public bool HasLongName()
        {
            return this.mLongName != null;
        }

        public String GetShortName()
        {
            return this.mShortName;
        }

        /// <summary>
        /// Virtual, so subclasses can extend renaming; the base only stores the name and bumps the
        /// revision.
        /// </summary>
        public virtual void SetShortName(String iShortName)
        {
            this.mShortName = iShortName;
            this.OnChanged();
        }
        #endregion

        #region ODX Read Functions
        /// <summary>
        /// Does not call the VOdxElement base, so unknown tags return false instead of that default
        /// true.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Desc:
                    {
                        VDescription description = iElement as VDescription;

                        if (null == description)
                            return false;

                        this.SetDesc(description);
                    }
                    break;

                case VOdxTagEnum.OT_LongName:
                    {
                        VText lLongName = iElement as VText;
                        if (null == lLongName)
                            return false;

                        this.SetLongName(lLongName);
                    }
                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Only SHORT-NAME is handled; other strings return false so subclasses can handle them.
        /// </summary>
        public override bool HandleString(VOdxTagEnum iTagEnum, String iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_ShortName:
                    {
                        this.SetShortName(iValue);
                    }
                    break;

                default:
                    return false;
            }

            return true;
        }
        #endregion

        #region protected Members
        protected VDescription mDesc;
        protected VText mLongName;
        protected String mShortName;
        #endregion
    }
}
