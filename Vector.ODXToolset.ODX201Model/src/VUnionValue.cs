/*
 * Defines an ODX element whose tag is given at construction, which can be copied under a new
 * parent, sends itself to a visitor and takes no tags in HandleTag.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VUnionValue : VOdxElement
    {
        public VUnionValue(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            // The root is read from the element passed in, so both share one root element.
            SetRootElement(iOdxElement.GetRootElement());
        }

        public VUnionValue(VUnionValue iRhs, VOdxElement iParent)
            : base((VOdxElement)iRhs, iParent) { }

        public VUnionValue Clone(VOdxElement iParent)
        {
            // Copying runs through the copy constructor, which hands this element and the new
            // parent to the base.
            return new VUnionValue(this, iParent);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitUnionValue(this);
        }

        public override bool HandleTag(
            VOdxTagEnum iTagEnum,
            VOdxElement iElement)
        {
            // Returns false for every tag and element passed.
            return false;
        }
    }
}
