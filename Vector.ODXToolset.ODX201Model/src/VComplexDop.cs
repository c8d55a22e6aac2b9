/*
 * Abstract VDopBase subclass that ties each newly parsed instance to its source element's root and
 * leaves tag handling to the base class.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public abstract class VComplexDop : VDopBase
    {
        public VComplexDop(VOdxElement iOdxElement)
            : base(iOdxElement)
        {
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Unlike the element constructor, this copy constructor does not call SetRootElement
        /// itself.
        /// </summary>
        public VComplexDop(VComplexDop iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }

            // False tells overriding subclasses the tag is still theirs to handle.
            return false;
        }
    }
}
