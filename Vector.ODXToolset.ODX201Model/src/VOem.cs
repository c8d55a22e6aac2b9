using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VOem
        : VInfoComponent
    {
      /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iOdxElement">The element this object is created from.</param>
        public VOem(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            // Take the root from the source element so this object belongs to the same model root.
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iRhs">The object this object is created from.</param>
        public VOem(VOem iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
        }

        /// <summary>
        /// Clone the content of this object.
        /// </summary>
        /// <returns>The clone.</returns>
        public new VOem Clone(VOdxElement iParent)
        {
            return new VOem(this, iParent);
        }

        /// <summary>
        /// Lets callers holding only a VInfoComponent copy this under a new parent and still get a
        /// VOem.
        /// </summary>
        public override VInfoComponent CloneInfoComponent(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        public override void Accept(VInfoComponentVisitor visitor)
        {
            visitor.VisitOem(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitOem(this);
        }

        /// <summary>
        /// Only tags the shared information-component logic knows are handled; any other tag
        /// returns false.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }

            return false;
        }
    }
}
