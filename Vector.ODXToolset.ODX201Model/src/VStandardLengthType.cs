/*
 * Describes a coded type given by a bit length and an optional bit mask. While parsing, the length
 * comes in through HandleUInt and the mask as a child VByteStream through HandleTag, with the base
 * VDiagCodedType seeing every tag first. Copies take the length by value and get their own clone
 * of the mask, parented to the new object, so editing one mask leaves the other alone.
 */
using System;
namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// 7.3.7.2
    /// </summary>
    [Serializable]
    public class VStandardLengthType : VDiagCodedType
    {
        #region Constructors

        public VStandardLengthType(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);

            SetRootElement(iOdxElement.GetRootElement());
        }

        public VStandardLengthType(VStandardLengthType iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mBitLength = iRhs.GetBitLength();
            // A missing mask stays null in the copy, so HasBitMask gives the same answer for
            // source and copy.
            if (iRhs.HasBitMask())
            {
                // The mask is cloned with the new object as parent rather than shared with the
                // source.
                VByteStream byteStream = iRhs.GetBitMask().Clone(this);
                mBitMask = byteStream;
            }
        }

        #endregion



        ///<summary>
        ///Performs a deep clone on this object
        ///</summary>
        ///<param name="iParent">
        ///The parent of the cloned object
        ///</param>
        ///<returns>
        ///Deep copy
        ///</returns>
        public VStandardLengthType Clone(VOdxElement iParent)
        {
            return new VStandardLengthType(this, iParent);
        }
        /// <summary>
        /// Lets callers holding a VDiagCodedType get a copy of this subtype.
        /// </summary>
        public override VDiagCodedType CloneDiagCodedType(VOdxElement iParent)
        {
            return Clone(iParent);
        }
        #region ODX-Elements

        /// <summary>
        /// Null means no mask was given; HasBitMask tests exactly this.
        /// </summary>
        protected VByteStream mBitMask;
        protected uint mBitLength;


        #endregion

        #region Getter and Setter

        public VByteStream GetBitMask()
        {
            return mBitMask;
        }
        public void SetBitMask(VByteStream iBitMask)
        {
            mBitMask = iBitMask;
            OnChanged();
        }
        public Boolean HasBitMask()
        {
            return (mBitMask != null);
        }

        public uint GetBitLength()
        {
            return mBitLength;
        }
        public void SetBitLength(uint iBitLength)
        {
            mBitLength = iBitLength;
            OnChanged();
        }
        #endregion


        #region Accept and HandleTag

        public override void Accept(VDiagCodedTypeVisitor visitor)
        {
            visitor.VisitStandardLengthType(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitStandardLengthType(this);
        }
        public override System.Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }

            VByteStream byteStream;

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_BitMask:
                    // A child under OT_BitMask that is not a VByteStream is refused with false
                    // instead of being stored.
                    byteStream = iElement as VByteStream;
                    if (byteStream == null)
                    {
                        return false;
                    }
                    SetBitMask(byteStream);
                    break;

                default:
                    return false;

            }

            return true;
        }

        public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
        {
            if (base.HandleUInt(iTagEnum, iValue))
            {
                return true;
            }

            // Only OT_BitLength is taken here; other unsigned values are reported as unhandled.
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_BitLength:
                    SetBitLength(iValue);
                    break;

                default:
                    return false;

            }

            return true;
        }


        #endregion




    };
}
