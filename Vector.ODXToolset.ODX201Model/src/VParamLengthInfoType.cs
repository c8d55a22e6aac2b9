/*
 * Coded type that adds one optional length-key link to its base. The copy constructor clones that
 * link, HandleTag fills it during parsing, and SetLengthKeyRef replaces it while detaching the old
 * link from its target's reference list.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VParamLengthInfoType : VDiagCodedType
    {
        /// <summary>
        /// Null until set; HasLengthKeyRef tests exactly this.
        /// </summary>
        protected VLengthKeyLink mLengthKeyRef;

        public VParamLengthInfoType(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// The link is cloned with the new object as its parent rather than shared; an absent link
        /// stays null.
        /// </summary>
        public VParamLengthInfoType(VParamLengthInfoType iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            if (iRhs.HasLengthKeyRef())
            {
                VLengthKeyLink mResLengthKeyRef = iRhs.GetLengthKeyRef().Clone(this);
                this.mLengthKeyRef = mResLengthKeyRef;
            }
        }

        public VParamLengthInfoType Clone(VOdxElement iParent)
        {
            return new VParamLengthInfoType(this, iParent);
        }

        /// <summary>
        /// Lets callers holding only the base coded type obtain a copy of this concrete type.
        /// </summary>
        public override VDiagCodedType CloneDiagCodedType(VOdxElement iParent)
        {
            return this.Clone(iParent);
        }

        public VLengthKeyLink GetLengthKeyRef()
        {
            return this.mLengthKeyRef;
        }

        /// <summary>
        /// Before replacing, if the current link is an ODX link with a known target, that link is
        /// removed from the target's reference list. Passing null clears the field, and OnChanged
        /// fires in every case.
        /// </summary>
        public void SetLengthKeyRef(VLengthKeyLink iLengthKeyRef)
        {
            if ((this.mLengthKeyRef != null) && mLengthKeyRef.HasLink() && mLengthKeyRef.GetLink().IsOdxlink())
            {
                VOdxlink mOdxlink = mLengthKeyRef.GetLink().GetAsOdxlink();
                if (mLengthKeyRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable mReferencable = mLengthKeyRef.GetLink().GetAsOdxlink().GetReferencable();
                    mReferencable.References().Remove(mOdxlink);
                }
            }
            this.mLengthKeyRef = iLengthKeyRef;
            this.OnChanged();
        }

        public bool HasLengthKeyRef()
        {
            return (mLengthKeyRef != null);
        }

        public override void Accept(VDiagCodedTypeVisitor visitor)
        {
            visitor.VisitParamLengthInfoType(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitParamLengthInfoType(this);
        }

        /// <summary>
        /// Base tags are tried first. An OT_LengthKeyRef element that is not a VLengthKeyLink
        /// returns false and sets nothing.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return (true);
            }
            switch ((VOdxTagEnum)iTagEnum)
            {
                case VOdxTagEnum.OT_LengthKeyRef:
                    {
                        VLengthKeyLink mRes = iElement as VLengthKeyLink;
                        if (mRes == null)
                        {
                            return false;
                        }
                        this.SetLengthKeyRef(mRes);
                        break;
                    }
                default:
                    {
                        return (false);
                    }
            }
            return (true);
        }

    }
}
