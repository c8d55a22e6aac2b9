/*
 * Models DETERMINE-NUMBER-OF-ITEMS: a byte position, an optional bit position and an optional link
 * element to a data object property. The parser feeds the two positions through HandleUInt and the
 * reference element through HandleTag, and both paths go through the public setters, so each one
 * raises OnChanged. When the reference is replaced, the old ODXLINK is first removed from its
 * resolved target's reference list. The copy constructor copies the positions and clones the link
 * under the new element.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Class representation for element DETERMINE-NUMBER-OF-ITEMS.
    /// </summary>
    [Serializable]
    public class VDetermineNumberOfItems : VOdxElement
    {
        /// <summary>
        /// Owned link element; null means there is no reference, which is exactly what
        /// HasDataObjectPropRef tests.
        /// </summary>
        protected VDataObjectPropLink mDataObjectPropRef;
        protected bool mHasBitPosition;
        protected UInt32 mBytePosition;
        /// <summary>
        /// Meaningful only while mHasBitPosition is true; ResetBitPosition clears the flag but
        /// keeps the old number.
        /// </summary>
        protected UInt32 mBitPosition;

        // *
        //    *     CONSTRUCTION
        //     

        // * constructor 

        public VDetermineNumberOfItems(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());

            // The byte and bit positions keep the UInt32 default of 0 until they are set.
            mHasBitPosition = false;
        }

        public VDetermineNumberOfItems(VDetermineNumberOfItems iRhs, VOdxElement iParent) :
            base(iRhs, iParent)
        {
            // Member variables
            this.mBytePosition = iRhs.GetBytePosition();
            this.mBitPosition = iRhs.GetBitPosition();
            this.mHasBitPosition = iRhs.HasBitPosition();

            // subelements
            if (iRhs.HasDataObjectPropRef())
            {
                // Cloning with this as the parent gives the copy its own link element instead of
                // sharing the source's one.
                VDataObjectPropLink y = iRhs.GetDataObjectPropRef().Clone(this);
                this.mDataObjectPropRef = y;
            }
        }

        // *
        //    *     QUERIES
        //    
        public VDetermineNumberOfItems Clone(VOdxElement iParent)
        {
            return new VDetermineNumberOfItems(this, iParent);
        }

        public VDataObjectPropLink GetDataObjectPropRef()
        {
            return this.mDataObjectPropRef;
        }

        public void SetDataObjectPropRef(VDataObjectPropLink iDataObjectPropRef)
        {
            // The old link is unregistered only if it is an ODXLINK that has a resolved target;
            // otherwise that target's References list would still hold a link that is no longer in
            // the model.
            if (this.mDataObjectPropRef != null && this.mDataObjectPropRef.HasLink() && this.mDataObjectPropRef.GetLink().IsOdxlink())
            {
                VOdxlink lLink = this.mDataObjectPropRef.GetLink().GetAsOdxlink();
                if (this.mDataObjectPropRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable lOdxlinkTarget = this.mDataObjectPropRef.GetLink().GetAsOdxlink().GetReferencable();
                    lOdxlinkTarget.References().Remove(lLink);
                }
            }

            // Passing null clears the reference, and the next HasDataObjectPropRef then returns
            // false.
            this.mDataObjectPropRef = iDataObjectPropRef;
            OnChanged();
        }
        public bool HasDataObjectPropRef()
        {
            return this.mDataObjectPropRef != null;
        }

        public UInt32 GetBytePosition()
        {
            return this.mBytePosition;
        }
        public void SetBytePosition(UInt32 iBytePosition)
        {
            mBytePosition = iBytePosition;
            OnChanged();
        }

        public UInt32 GetBitPosition()
        {
            return this.mBitPosition;
        }
        public void SetBitPosition(UInt32 iBitPosition)
        {
            mHasBitPosition = true;
            mBitPosition = iBitPosition;
            OnChanged();
        }
        public bool HasBitPosition()
        {
            return this.mHasBitPosition;
        }
        public void ResetBitPosition()
        {
            mHasBitPosition = false;
            OnChanged();
        }


        //     *
        //    *     OPERATIONS
        //    

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDetermineNumberOfItems(this);
        }

        // *
        //    *     BASE CLASS IM-/EXPLICITE
        //    


        ////////////
        // VOdxObject
        ////////////

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_DataObjectPropRef:
                    {
                        VDataObjectPropLink y = iElement as VDataObjectPropLink;
                        // A child of the wrong type is reported as unhandled by returning false,
                        // rather than being stored.
                        if (y == null)
                        {
                            return false;
                        }
                        this.SetDataObjectPropRef(y);
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }
            return true;
        }

        public override bool HandleUInt(VOdxTagEnum iTagEnum, UInt32 iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_BitPosition:
                    {
                        // Going through the setter also sets mHasBitPosition, so a parsed
                        // BIT-POSITION counts as present even when its value is 0.
                        SetBitPosition(iValue);
                        break;
                    }
                case VOdxTagEnum.OT_BytePosition:
                    {
                        SetBytePosition(iValue);
                        break;
                    }
                default:
                    {
                        // Any other numeric tag is left to the caller by returning false.
                        return false;
                    }
            }
            return true;
        }
    }
}
