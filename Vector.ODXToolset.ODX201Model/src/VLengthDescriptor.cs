/*
 * Represents an ODX element that takes its tag from the caller, shares its parent's root, can be
 * copied under a new parent, and accepts visitors.
 */
#pragma warning disable 439

using System;
using System.Runtime.CompilerServices;

using Vector.ODXToolset.ODX201EventPublisher;
using Vector.ODXToolset.ODX201Model;

namespace Vector.ODXToolset.ODX201Model
{
    [System.SerializableAttribute]
    public class
    VLengthDescriptor
    :
    VOdxElement
    {
        public
        VLengthDescriptor(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
        :
            base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            // The root is the given element's own root, not that element, so the whole tree shares
            // one root.
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        public
        VLengthDescriptor(VLengthDescriptor iRhs, VOdxElement iParent)
        : base(iRhs, iParent)
        {
        }

        public VLengthDescriptor
        Clone(VOdxElement iParent)
        {
            // The copy is attached to the given parent, not this element's parent.
            return new VLengthDescriptor(this, iParent);
        }

        public override void
        Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitLengthDescriptor(this);
        }

        public override bool
        HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // Returning false means this element handles no child tag.
            return false;
        }
    }
}
