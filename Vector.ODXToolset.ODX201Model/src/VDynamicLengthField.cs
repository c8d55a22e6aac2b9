/*
 * Models a field with a VDetermineNumberOfItems child and an unsigned offset. The child setter
 * follows the edit-mode sequence: an IdRefMapRemover visits the old child, the field is replaced,
 * OnChanged runs, and a non-null new child goes to InvokeIdRefMapAdderAndLinkResolver. HandleTag
 * supplies the child and HandleUInt the offset, each only after the base classes decline the tag.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;

    [Serializable]
    public class VDynamicLengthField : VField
    {
        protected VDetermineNumberOfItems mDetermineNumberOfItems;
        /// <summary>
        /// Zero until set, and the copy constructor copies it as a plain value.
        /// </summary>
        protected uint mOffset;

        public VDynamicLengthField(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
          : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Copies the offset and clones the child with this as parent, bypassing the setter's
        /// ID-map steps.
        /// </summary>
        public VDynamicLengthField(VDynamicLengthField iRhs, VOdxElement iParent)
          : base((VField)iRhs, iParent)
        {
            this.mOffset = iRhs.GetOffset();
            if (!iRhs.HasDetermineNumberOfItems())
                return;
            VDetermineNumberOfItems determineNumberOfItems = iRhs.GetDetermineNumberOfItems().Clone((VOdxElement)this);
            this.mDetermineNumberOfItems = determineNumberOfItems;
        }

        public VDynamicLengthField Clone(VOdxElement iParent)
        {
            return new VDynamicLengthField(this, iParent);
        }

        public override VDopBase CloneDopBase(VOdxElement iParent)
        {
            return (VDopBase)this.Clone(iParent);
        }

        public VDetermineNumberOfItems GetDetermineNumberOfItems()
        {
            return this.mDetermineNumberOfItems;
        }

        /// <summary>
        /// The old child leaves the ID map while still stored, and the new one is added only after
        /// it is stored. Null clears the child, and outside edit mode only the field changes.
        /// </summary>
        public void SetDetermineNumberOfItems(VDetermineNumberOfItems iDetermineNumberOfItems)
        {
            if (this.mDetermineNumberOfItems != null && this.IsInEditMode)
                this.mDetermineNumberOfItems.Accept(new IdRefMapRemover(this.GetRootElement()));
            this.mDetermineNumberOfItems = iDetermineNumberOfItems;
            this.OnChanged();
            if (iDetermineNumberOfItems == null || !this.IsInEditMode)
                return;
            this.InvokeIdRefMapAdderAndLinkResolver((VOdxElement)iDetermineNumberOfItems);
        }

        public bool HasDetermineNumberOfItems()
        {
            return this.mDetermineNumberOfItems != null;
        }

        public uint GetOffset()
        {
            return this.mOffset;
        }

        public void SetOffset(uint iOffset)
        {
            this.mOffset = iOffset;
            this.OnChanged();
        }

        public override void Accept(VDopBaseVisitor visitor)
        {
            visitor.VisitDynamicLengthField(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDynamicLengthField(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
                return true;
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_DetermineNumberOfItems:
                    VDetermineNumberOfItems iDetermineNumberOfItems = iElement as VDetermineNumberOfItems;
                    if (iDetermineNumberOfItems == null)
                        return false;
                    this.SetDetermineNumberOfItems(iDetermineNumberOfItems);
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Base handling comes first, so OT_Offset is consumed here only when no base class claims
        /// it. Any other unclaimed tag returns false.
        /// </summary>
        public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
        {
            if (base.HandleUInt(iTagEnum, iValue))
                return true;
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Offset:
                    this.SetOffset(iValue);
                    break;
                default:
                    return false;
            }
            return true;
        }
    }
}
