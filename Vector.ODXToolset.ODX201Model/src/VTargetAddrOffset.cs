namespace Vector.ODXToolset.ODX201Model
{
    using System;

    /// <summary>
    /// Concrete subclasses supply the deep copy and the visitor dispatch; this class fixes the tag
    /// name and rejects all child tags.
    /// </summary>
    [Serializable]
    public abstract class VTargetAddrOffset
        : VOdxElement
    {
        /// <summary>
        /// Initializes a new instance of the VTargetAddrOffset class.
        /// </summary>
        /// <param name="iOdxElement">The parent odx element</param>

        public VTargetAddrOffset (VOdxElement iOdxElement) : base(iOdxElement)
        {
            // The new element takes its parent's root, so the parent must not be null or a
            // NullReferenceException is thrown.
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Copy constructor for a deep copy
        /// </summary>
        /// <param name="iRhs">The other VTargetAddrOffset to copy from.</param>
        /// <param name="iParent">The parent odx element</param>
        public VTargetAddrOffset (VTargetAddrOffset iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
        }

        /// <summary>
        /// Deep copies this element
        /// </summary>
        /// <returns>The deep copied element</returns>
        abstract public VTargetAddrOffset CloneTargetAddrOffset (VOdxElement iParent);

        /// <summary>
        /// Accepts a visitor to visit this element.
        /// </summary>
        /// <param name="visitor">The visitor</param>
        abstract public void Accept(VTargetAddrOffsetVisitor visitor);

        #region Overrides for VOdxElement

        /// <summary>
        /// Handles a child tag of this element.
        /// </summary>
        /// <returns>True if the tag was handled, otherwise false.</returns>
        public override bool HandleTag (VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // none of the available elements allowed here
            return false;
        }


        /// <summary>
        /// Gets the ODX tag name of this element.
        /// </summary>
        /// <returns>ODX tag name.</returns>
        public override string GetXmlTag ()
        {
            // Every subclass reads and writes under this single tag unless it overrides this
            // method.
            return "TARGET-ADDR-OFFSET";
        }
        #endregion

    }
}
