/*
 * Abstract base for filters. It holds the optional start byte stream common to every filter kind
 * and writes under the fixed XML name FILTER. Subclasses supply typed copying through CloneFilter
 * and dispatch to a filter visitor. The subclass shown calls this HandleTag first, so FILTER-START
 * is always read here.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    using System;

    [Serializable()]
    public abstract class VFilter : VOdxElement
    {
        public abstract VFilter CloneFilter(VOdxElement iParent);

        #region Constructor
        public VFilter(VOdxElement iOdxElement)
            : base(iOdxElement)
        {
            // The base parent constructor does not set the root, so it is taken from the creating
            // element.
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        public VFilter(VFilter iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            if (iRhs.HasFilterStart())
            {
                // The start stream is cloned with the new filter as its parent, not shared with
                // the source.
                VByteStream lFilterStart = iRhs.GetFilterStart().Clone(this);
                this.mFilterStart = lFilterStart;
            }
        }
        #endregion

        #region Getter/Setter
        public VByteStream GetFilterStart()
        {
            return this.mFilterStart;
        }

        public void SetFilterStart(VByteStream iFilterStart)
        {
            this.mFilterStart = iFilterStart;
            this.OnChanged();
        }

        public bool HasFilterStart()
        {
            return this.mFilterStart != null;
        }
        #endregion

        #region ODX Read Functions
        /// <summary>
        /// Unknown tags return false, so a subclass can try its own tags after this call.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_FilterStart:
                    {
                        VByteStream lFilterStart = iElement as VByteStream;
                        if (null == lFilterStart)
                        {
                            return false;
                        }

                        this.SetFilterStart(lFilterStart);
                    }
                    break;

                default:
                    return false;
            }

            return true;
        }
        #endregion

        public abstract void Accept(VFilterVisitor visitor);

        /// <summary>
        /// Fixed name, so the ODX tag a subclass sets does not change the element name used in
        /// XPaths.
        /// </summary>
        public override string GetXmlTag()
        {
            return "FILTER";
        }

        #region Members
        protected VByteStream mFilterStart;
        #endregion
    }
}
