/*
 * Models a VDopBase subtype whose children are a diag coded type, a physical type, a compu method
 * and a collection of DTC proxies. Each child setter follows one sequence. In edit mode an
 * IdRefMapRemover first visits the old child. The field is then replaced and OnChanged runs.
 * Finally, in edit mode, a non-null new child is passed to InvokeIdRefMapAdderAndLinkResolver.
 * HandleTag reaches these setters only after the base class has declined the tag, and outside edit
 * mode the setters only swap the field.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;

    [Serializable]
    public class VDtcDop : VDopBase
    {
        protected VDiagCodedType mDiagCodedType;
        protected VCompuMethod mCompuMethod;
        protected VPhysicalType mPhysicalType;
        protected VDtcProxyCollection mDtcProxyCollection;
        /// <summary>
        /// Starts false in the first constructor, whereas VField's flag starts true.
        /// </summary>
        protected bool mIsVisible;

        public VDtcDop(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
          : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
            this.mDtcProxyCollection = new VDtcProxyCollection((VOdxElement)this);
            this.mIsVisible = false;
        }

        /// <summary>
        /// Children are cloned with this as parent and assigned straight to the fields, so none of
        /// the setters' edit-mode ID-map steps run during a copy. Children absent in the source
        /// stay null.
        /// </summary>
        public VDtcDop(VDtcDop iRhs, VOdxElement iParent)
          : base((VDopBase)iRhs, iParent)
        {
            this.mDtcProxyCollection = new VDtcProxyCollection(iRhs.DtcProxyCollection(), (VOdxElement)this);
            this.mIsVisible = iRhs.IsVisible();
            if (iRhs.HasDiagCodedType())
            {
                VDiagCodedType vdiagCodedType = iRhs.GetDiagCodedType().CloneDiagCodedType((VOdxElement)this);
                this.mDiagCodedType = vdiagCodedType;
            }
            if (iRhs.HasPhysicalType())
            {
                VPhysicalType vphysicalType = iRhs.GetPhysicalType().Clone((VOdxElement)this);
                this.mPhysicalType = vphysicalType;
            }
            if (!iRhs.HasCompuMethod())
                return;
            VCompuMethod vcompuMethod = iRhs.GetCompuMethod().Clone((VOdxElement)this);
            this.mCompuMethod = vcompuMethod;
        }

        public VDtcDop Clone(VOdxElement iParent)
        {
            return new VDtcDop(this, iParent);
        }

        public override VDopBase CloneDopBase(VOdxElement iParent)
        {
            return (VDopBase)this.Clone(iParent);
        }

        public VDiagCodedType GetDiagCodedType()
        {
            return this.mDiagCodedType;
        }

        /// <summary>
        /// The old child leaves the ID map while it is still stored, and the new one is added only
        /// after it is stored. Passing null removes the old child and leaves no coded type.
        /// </summary>
        public void SetDiagCodedType(VDiagCodedType iDiagCodedType)
        {
            if (this.mDiagCodedType != null && this.IsInEditMode)
                this.mDiagCodedType.Accept(new IdRefMapRemover(this.GetRootElement()));
            this.mDiagCodedType = iDiagCodedType;
            this.OnChanged();
            if (iDiagCodedType == null || !this.IsInEditMode)
                return;
            this.InvokeIdRefMapAdderAndLinkResolver((VOdxElement)iDiagCodedType);
        }

        public bool HasDiagCodedType()
        {
            return this.mDiagCodedType != null;
        }

        public VCompuMethod GetCompuMethod()
        {
            return this.mCompuMethod;
        }

        /// <summary>
        /// Applies the same remove, replace, notify, add sequence as SetDiagCodedType, for the
        /// compu method.
        /// </summary>
        public void SetCompuMethod(VCompuMethod iCompuMethod)
        {
            if (this.mCompuMethod != null && this.IsInEditMode)
                this.mCompuMethod.Accept(new IdRefMapRemover(this.GetRootElement()));
            this.mCompuMethod = iCompuMethod;
            this.OnChanged();
            if (iCompuMethod == null || !this.IsInEditMode)
                return;
            this.InvokeIdRefMapAdderAndLinkResolver((VOdxElement)iCompuMethod);
        }

        public bool HasCompuMethod()
        {
            return this.mCompuMethod != null;
        }

        public VPhysicalType GetPhysicalType()
        {
            return this.mPhysicalType;
        }

        /// <summary>
        /// Applies the same sequence to the physical type.
        /// </summary>
        public void SetPhysicalType(VPhysicalType iPhysicalType)
        {
            if (this.mPhysicalType != null && this.IsInEditMode)
                this.mPhysicalType.Accept(new IdRefMapRemover(this.GetRootElement()));
            this.mPhysicalType = iPhysicalType;
            this.OnChanged();
            if (iPhysicalType == null || !this.IsInEditMode)
                return;
            this.InvokeIdRefMapAdderAndLinkResolver((VOdxElement)iPhysicalType);
        }

        public bool HasPhysicalType()
        {
            return this.mPhysicalType != null;
        }

        public VDtcProxyCollection DtcProxyCollection()
        {
            return this.mDtcProxyCollection;
        }

        public bool IsVisible()
        {
            return this.mIsVisible;
        }

        /// <summary>
        /// This overload writes the flag, and the parameterless IsVisible reads it.
        /// </summary>
        public void IsVisible(bool iIsVisible)
        {
            this.mIsVisible = iIsVisible;
            this.OnChanged();
        }

        public override void Accept(VDopBaseVisitor visitor)
        {
            visitor.VisitDtcDop(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDtcDop(this);
        }

        /// <summary>
        /// The base class is tried first, so a tag it accepts never reaches these cases. All four
        /// length-info tags land in the single diag coded type field, so a later one replaces an
        /// earlier one. A child of the wrong type returns false and changes nothing.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
                return true;
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_LeadingLengthInfoType:
                case VOdxTagEnum.OT_MinMaxLengthType:
                case VOdxTagEnum.OT_ParamLengthInfoType:
                case VOdxTagEnum.OT_StandardLengthType:
                    VDiagCodedType iDiagCodedType = iElement as VDiagCodedType;
                    if (iDiagCodedType == null)
                        return false;
                    this.SetDiagCodedType(iDiagCodedType);
                    break;
                case VOdxTagEnum.OT_PhysicalType:
                    VPhysicalType iPhysicalType = iElement as VPhysicalType;
                    if (iPhysicalType == null)
                        return false;
                    this.SetPhysicalType(iPhysicalType);
                    break;
                case VOdxTagEnum.OT_CompuMethod:
                    VCompuMethod iCompuMethod = iElement as VCompuMethod;
                    if (iCompuMethod == null)
                        return false;
                    this.SetCompuMethod(iCompuMethod);
                    break;
                default:
                    return false;
            }
            return true;
        }
    }
}
