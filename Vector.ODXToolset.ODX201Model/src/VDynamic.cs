/*
 * Models a positionable parameter that adds no data of its own. The first constructor stores the
 * given tag and takes the root of the given element. Copying goes through the copy constructor
 * with a new parent, and both visitor kinds dispatch to VisitDynamic.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public class VDynamic : VPositionableParam
    {
        public VDynamic(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        public VDynamic(VDynamic iRhs, VOdxElement iParent) : base(iRhs, iParent) { }

        public VDynamic Clone(VOdxElement iParent)
        {
            return new VDynamic(this, iParent);
        }

        /// <summary>
        /// Lets code holding a plain VParam copy this parameter without knowing its type; the
        /// result is still a VDynamic.
        /// </summary>
        public override VParam CloneParam(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        public override void Accept(VParamVisitor visitor)
        {
            visitor.VisitDynamic(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDynamic(this);
        }

        /// <summary>
        /// Handles no tags of its own, so the result always equals the base handler's result.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (false == base.HandleTag(iTagEnum, iElement))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
