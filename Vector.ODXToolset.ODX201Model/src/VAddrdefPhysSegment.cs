/*
 * A physical memory segment defined by a start address, inherited from VPhysSegment, and an
 * optional end address held here. The reader passes child elements to HandleTag, which offers each
 * tag to the base chain first (VPhysSegment, then VQualified) and handles END-ADDRESS itself.
 * Cloning runs the base copy constructor and then deep-copies the end address with the new segment
 * as its parent.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    using System;

    [Serializable()]
    public class VAddrdefPhysSegment : VPhysSegment
    {
        #region Constructor
        public VAddrdefPhysSegment(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            // The XML element name stays PHYS-SEGMENT, fixed by the base, whatever tag is set
            // here.
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// The base copy constructor already copies ID, OID, block size, start address, fill byte
        /// and names; only the end address is added here.
        /// </summary>
        public VAddrdefPhysSegment(VAddrdefPhysSegment iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            if (iRhs.HasEndAddress())
            {
                VByteStream lEndAddress = iRhs.GetEndAddress().Clone(this);
                this.mEndAddress = lEndAddress;
            }
        }
        #endregion

        public VAddrdefPhysSegment Clone(VOdxElement iParent)
        {
            return new VAddrdefPhysSegment(this, iParent);
        }

        /// <summary>
        /// Lets code that holds a VPhysSegment copy it without knowing the concrete type.
        /// </summary>
        public override VPhysSegment ClonePhysSegment(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        #region Getter/Setter
        public VByteStream GetEndAddress()
        {
            return this.mEndAddress;
        }

        public void SetEndAddress(VByteStream iEndAddress)
        {
            this.mEndAddress = iEndAddress;
            this.OnChanged();
        }

        public bool HasEndAddress()
        {
            return this.mEndAddress != null;
        }
        #endregion

        public override void Accept(VPhysSegmentVisitor visitor)
        {
            visitor.VisitAddrdefPhysSegment(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitAddrdefPhysSegment(this);
        }

        #region ODX Read Functions
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // The base chain handles FILLBYTE, START-ADDRESS, DESC and LONG-NAME. Any other tag
            // reaches the END-ADDRESS case or is reported as unhandled.
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_EndAddress:
                    {
                        VByteStream lEndAddress = iElement as VByteStream;
                        if (null == lEndAddress)
                        {
                            return false;
                        }

                        this.SetEndAddress(lEndAddress);
                    }
                    break;
          
                default:
                    return false;
            }

            return true;
        }
        #endregion

        #region protected Members
        protected VByteStream mEndAddress;
        #endregion
    }
}
