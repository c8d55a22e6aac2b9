namespace Vector.ODXToolset.ODX201Model
{
    using System;

    [Serializable]
    public class VNegResponse
        : VResponse
    {

        public VNegResponse (VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
        {
            // The tag comes from the caller, so one class can represent several negative-response
            // tags.
            SetOdxTag(iOdxTagEnum);
            // Shares the parent's root; a null parent throws.
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Copy constructor for a deep copy
        /// </summary>
        /// <param name="iRhs">The other VNegResponse to copy from.</param>
        /// <param name="iParent">The parent odx element</param>
        public VNegResponse (VNegResponse iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
        }

        /// <summary>
        /// Deep copies this element
        /// </summary>
        /// <returns>The deep copied element</returns>
        public VNegResponse Clone (VOdxElement iParent)
        {
            return new VNegResponse(this, iParent);
        }

        /// <summary>
        /// Deep copies this element
        /// </summary>
        /// <returns>The deep copied element</returns>
        public override VResponse CloneResponse (VOdxElement iParent)
        {
            // Returns a VNegResponse, so callers holding only a VResponse still get the concrete
            // type.
            return Clone(iParent);
        }

        public override void Accept (VResponseVisitor visitor)
        {
            visitor.VisitNegResponse(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitNegResponse(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // Only child tags the base class handles are accepted; this element adds none.
            if (base.HandleTag(iTagEnum, iElement)) { return true; }
            return false;
        }
    }
}
