/*
 * A filter with an optional end byte stream, added to the start byte stream inherited from
 * VFilter, which together give a start/end range. Reading goes through HandleTag, which lets the
 * base claim FILTER-START first and handles only FILTER-END itself. Cloning lets the base copy the
 * start stream, then deep-copies the end stream with the new filter as its parent.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    using System;

    [Serializable()]
    public class VAddrdefFilter : VFilter
    {
        #region Constructors
        public VAddrdefFilter(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            // The tag is supplied by the creator. The XML element name stays FILTER, fixed by
            // VFilter.
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        public VAddrdefFilter(VAddrdefFilter iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            if (iRhs.HasFilterEnd())
            {
                // Cloned with this filter as its owner rather than shared with the source.
                VByteStream lFilterEnd = iRhs.GetFilterEnd().Clone(this);
                this.mFilterEnd = lFilterEnd;
            }
        }
        #endregion

        public VAddrdefFilter Clone(VOdxElement iParent)
        {
            return new VAddrdefFilter(this, iParent);
        }

        /// <summary>
        /// Lets code that holds a VFilter copy it without knowing the concrete type.
        /// </summary>
        public override VFilter CloneFilter(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        #region Getter/Setter
        public VByteStream GetFilterEnd()
        {
            return this.mFilterEnd;
        }

        public void SetFilterEnd(VByteStream iFilterEnd)
        {
            this.mFilterEnd = iFilterEnd;
            this.OnChanged();
        }

        public bool HasFilterEnd()
        {
            return this.mFilterEnd != null;
        }
        #endregion

        /// <summary>
        /// There are two Accept overloads: one for filter visitors and one for the general element
        /// visitor.
        /// </summary>
        public override void Accept(VFilterVisitor visitor)
        {
            visitor.VisitAddrdefFilter(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitAddrdefFilter(this);
        }

        #region ODX Read Functions
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // The base handles FILTER-START; only tags it rejects reach the switch.
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_FilterEnd:
                    {
                        VByteStream lFilterEnd = iElement as VByteStream;
                        if (null == lFilterEnd)
                        {
                            return false;
                        }

                        this.SetFilterEnd(lFilterEnd);
                    }
                    break;

                default:
                    return false;
            }

            return true;
        }
        #endregion

        #region Members
        protected VByteStream mFilterEnd;
        #endregion
    }
}
