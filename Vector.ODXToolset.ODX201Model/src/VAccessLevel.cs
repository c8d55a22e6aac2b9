/*
 * Models one access level: a numeric value, an optional description, and either a diag-comm
 * short-name link or an external access method string. The reader fills it through HandleTag,
 * HandleUInt and HandleString, each of which dispatches on the tag to a setter. Every setter calls
 * OnChanged, so the revision counters of this element and of the root advance. Setting the link
 * clears the external-method flag, and setting the external method drops the link, which keeps the
 * two alternatives exclusive.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    using System;

    using Vector.ODXToolset.ODX201EventPublisher;

    [Serializable()]
    public class VAccessLevel : VOdxElement
    {
        #region Constructors
        /// <summary>
        /// Reader constructor: the ODX tag comes from the caller, and both presence flags start
        /// false.
        /// </summary>
        public VAccessLevel(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            // The base parent constructor does not set the root, so it is copied from the creating
            // element here. Without it, IsInEditMode is false and OnChanged bumps only this
            // element.
            this.SetRootElement(iOdxElement.GetRootElement());
            this.mHasDiagCommSnref = false;
            this.mHasExternalAccessMethod = false;
        }

        /// <summary>
        /// Copy constructor used by Clone. Scalars are copied directly, while the description and
        /// the link are cloned with this element as their parent, so the copy owns separate
        /// objects.
        /// </summary>
        public VAccessLevel(VAccessLevel iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            this.mValue = iRhs.GetValue();
            this.mHasDiagCommSnref = iRhs.HasDiagCommSnref();
            this.mExternalAccessMethod = iRhs.GetExternalAccessMethod();
            this.mHasExternalAccessMethod = iRhs.HasExternalAccessMethod();

            if (iRhs.HasDesc())
            {
                VDescription newDesc = iRhs.GetDesc().Clone(this);
                this.mDesc = newDesc;
            }

            if (iRhs.HasDiagCommSnref())
            {
                VDiagCommLink newDiagCommSnref = iRhs.GetDiagCommSnref().Clone(this);
                this.mDiagCommSnref = newDiagCommSnref;
            }
        }
        #endregion

        public VAccessLevel Clone(VOdxElement iParent)
        {
            return new VAccessLevel(this, iParent);
        }

        #region Getter/Setter
        public VDescription GetDesc()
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

        public VDiagCommLink GetDiagCommSnref()
        {
            return this.mDiagCommSnref;
        }

        public void SetDiagCommSnref(VDiagCommLink iDiagCommSnref)
        {
            // Unlink previously registered reference if there was one.
            if ((null != mDiagCommSnref) && (mDiagCommSnref.HasLink()) && mDiagCommSnref.GetLink().IsOdxlink())
            {
                // Detaches only an ODXLINK-type link that is already bound to a target: the old
                // link is removed from that target's References list before being replaced.
                VOdxlink odxlink = mDiagCommSnref.GetLink().GetAsOdxlink();

                if (mDiagCommSnref.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable referencable = mDiagCommSnref.GetLink().GetAsOdxlink().GetReferencable();
                    referencable.References().Remove(odxlink);
                }
            }

            // Only the flag is cleared here; the old string stays and is still returned by
            // GetExternalAccessMethod.
            this.ResetExternalAccessMethod();
            // The new link is stored as given; this method does not register it with any target.
            this.mDiagCommSnref = iDiagCommSnref;
            this.OnChanged();
        }

        public bool HasDiagCommSnref()
        {
            return null != this.mDiagCommSnref;
        }

        public string GetExternalAccessMethod()
        {
            return this.mExternalAccessMethod;
        }

        /// <summary>
        /// Always returns true. Any diag-comm link is dropped by nulling the field, so only the
        /// external method remains.
        /// </summary>
        public bool SetExternalAccessMethod(string iExternalAccessMethod)
        {
            if (this.HasDiagCommSnref())
            {
                this.mDiagCommSnref = null;
                this.mHasDiagCommSnref = false;
            }

            this.mExternalAccessMethod = iExternalAccessMethod;
            this.OnChanged();

            this.mHasExternalAccessMethod = true;

            return true;
        }

        public bool HasExternalAccessMethod()
        {
            return this.mHasExternalAccessMethod;
        }

        /// <summary>
        /// Clears presence only; GetExternalAccessMethod keeps returning the previous string.
        /// </summary>
        public void ResetExternalAccessMethod()
        {
            this.mHasExternalAccessMethod = false;
            this.OnChanged();
        }

        public uint GetValue()
        {
            return this.mValue;
        }

        public void SetValue(uint iValue)
        {
            this.mValue = iValue;
            this.OnChanged();
        }
        #endregion

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitAccessLevel(this);
        }

        #region ODX Read functions
        /// <summary>
        /// The reader calls this for child elements. It returns false when the tag is not DESC or
        /// DIAG-COMM-SNREF, or when the child has the wrong type, so the caller can treat the child
        /// as unhandled.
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

                case VOdxTagEnum.OT_DiagCommSnref:
                    {
                        VDiagCommLink lDiagCommSnref = iElement as VDiagCommLink;
                        if (null == lDiagCommSnref)
                        {
                            return false;
                        }

                        this.SetDiagCommSnref(lDiagCommSnref);
                    }
                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Only OT_Value is accepted. For example, a value of 3 read under OT_Value is stored
        /// through SetValue, and the method returns true.
        /// </summary>
        public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Value:
                    {
                        this.SetValue(iValue);
                    }
                    break;

                default:
                    return false;
            }

            return true; ;
        }

        /// <summary>
        /// An external access method read from the file goes through SetExternalAccessMethod, so
        /// any diag-comm link set earlier on this element is dropped.
        /// </summary>
        public override bool HandleString(VOdxTagEnum iTagEnum, String iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_ExternalAccessMethod:
                    {
                        this.SetExternalAccessMethod(iValue);
                    }
                    break;

                default:
                    return false;
            }

            return true;
        }
        #endregion

        #region Protected Members
        protected VDescription mDesc;
        protected VDiagCommLink mDiagCommSnref;
        protected bool mHasDiagCommSnref;
        /// <summary>
        /// Tracked separately from the string, because resetting keeps the string but clears this
        /// flag.
        /// </summary>
        protected bool mHasExternalAccessMethod;
        protected String mExternalAccessMethod;
        protected uint mValue;
        #endregion
    }
}
