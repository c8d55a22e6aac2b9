/*
 * Models a field whose extra child is a VDynEndDopRef link. HandleTag supplies that child once the
 * VField and VComplexDop handling has declined the tag. Replacing the link first removes the old
 * one from the References collection of the element it points to, then stores the new one and
 * calls OnChanged.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;

    [Serializable]
    public class VDynamicEndmarkerField : VField
    {
        protected VDynEndDopRef mDataObjectPropRef;

        public VDynamicEndmarkerField(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
          : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// The clone is cast with as, so a Clone result of another type leaves the field null.
        /// </summary>
        public VDynamicEndmarkerField(VDynamicEndmarkerField iRhs, VOdxElement iParent)
          : base((VField)iRhs, iParent)
        {
            if (!iRhs.HasDataObjectPropRef())
                return;
            VDynEndDopRef vdynEndDopRef = iRhs.GetDataObjectPropRef().Clone((VOdxElement)this) as VDynEndDopRef;
            this.mDataObjectPropRef = vdynEndDopRef;
        }

        public VDynamicEndmarkerField Clone(VOdxElement iParent)
        {
            return new VDynamicEndmarkerField(this, iParent);
        }

        public override VDopBase CloneDopBase(VOdxElement iParent)
        {
            return (VDopBase)this.Clone(iParent);
        }

        public VDynEndDopRef GetDataObjectPropRef()
        {
            return this.mDataObjectPropRef;
        }

        /// <summary>
        /// The old link is detached from its target's references only when it has resolved to a
        /// target. A null argument clears the link.
        /// </summary>
        public void SetDataObjectPropRef(VDynEndDopRef iDataObjectPropRef)
        {
            if (this.mDataObjectPropRef != null && this.mDataObjectPropRef.HasReferencable())
            {
                IReferencable referencable = this.mDataObjectPropRef.GetReferencable();
                referencable.References().Remove((VOdxlink)this.mDataObjectPropRef);
            }
            this.mDataObjectPropRef = iDataObjectPropRef;
            this.OnChanged();
        }

        public bool HasDataObjectPropRef()
        {
            return this.mDataObjectPropRef != null;
        }

        public override void Accept(VDopBaseVisitor visitor)
        {
            visitor.VisitDynamicEndmarkerField(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDynamicEndmarkerField(this);
        }

        /// <summary>
        /// The base classes are tried first. Only OT_DataObjectPropRef with a VDynEndDopRef element
        /// is taken here, and anything else returns false.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
                return true;
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_DataObjectPropRef:
                    VDynEndDopRef iDataObjectPropRef = iElement as VDynEndDopRef;
                    if (iDataObjectPropRef == null)
                        return false;
                    this.SetDataObjectPropRef(iDataObjectPropRef);
                    break;
                default:
                    return false;
            }
            return true;
        }
    }
}
