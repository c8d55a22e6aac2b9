/*
 * Positionable parameter holding a constant physical value as a string and an optional link to a
 * data object property. The parser fills the string through HandleString and the link through
 * HandleTag, each only after the base class has declined the tag. The copy constructor copies the
 * string and clones the link under the new object. Both the parameter visitor and the general
 * element visitor reach it through the two Accept overloads.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VPhysConst : VPositionableParam
    {
        /// <summary>
        /// Null until set or parsed; kept as text with no conversion in this class.
        /// </summary>
        protected string mPhysConstantValue;
        protected VDataObjectPropLink mDataObjectPropLink;

        public VPhysConst(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// The link is cloned with the copy as its parent, so the two objects never share it.
        /// </summary>
        public VPhysConst(VPhysConst iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            this.mPhysConstantValue = iRhs.GetPhysConstantValue();
            if (iRhs.HasDataObjectPropLink())
            {
                VDataObjectPropLink mResDataObjectPropLink = iRhs.GetDataObjectPropLink().Clone(this);
                this.mDataObjectPropLink = mResDataObjectPropLink;
            }
        }

        public VPhysConst Clone(VOdxElement iParent)
        {
            return new VPhysConst(this, iParent);
        }

        /// <summary>
        /// Lets VParamCollection clone this parameter through the VParam base type.
        /// </summary>
        public override VParam CloneParam(VOdxElement iParent)
        {
            return this.Clone(iParent);
        }

        public VDataObjectPropLink GetDataObjectPropLink()
        {
            return this.mDataObjectPropLink;
        }

        /// <summary>
        /// Detaches the old ODX link from its resolved target's reference list before storing the
        /// new value, which may be null; OnChanged always fires.
        /// </summary>
        public void SetDataObjectPropLink(VDataObjectPropLink iDataObjectPropLink)
        {
            if ((this.mDataObjectPropLink != null) && mDataObjectPropLink.HasLink() && mDataObjectPropLink.GetLink().IsOdxlink())
            {
                VOdxlink mOdxlink = mDataObjectPropLink.GetLink().GetAsOdxlink();
                if (mDataObjectPropLink.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable mReferencable = mDataObjectPropLink.GetLink().GetAsOdxlink().GetReferencable();
                    mReferencable.References().Remove(mOdxlink);
                }
            }
            this.mDataObjectPropLink = iDataObjectPropLink;
            this.OnChanged();
        }

        public bool HasDataObjectPropLink()
        {
            return (mDataObjectPropLink != null);
        }

        public string GetPhysConstantValue()
        {
            return this.mPhysConstantValue;
        }

        public void SetPhysConstantValue(string iPhysConstantValue)
        {
            this.mPhysConstantValue = iPhysConstantValue;
            this.OnChanged();
        }

        public override void Accept(VParamVisitor visitor)
        {
            visitor.VisitPhysConst(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitPhysConst(this);
        }

        /// <summary>
        /// Both the reference tag and the short-name reference tag fill the same field, so a later
        /// one replaces an earlier one through the setter.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return (true);
            }
            switch ((VOdxTagEnum)iTagEnum)
            {
                case VOdxTagEnum.OT_DopRef:
                case VOdxTagEnum.OT_DopSnref:
                    {
                        VDataObjectPropLink mRes = iElement as VDataObjectPropLink;
                        if (mRes == null)
                        {
                            return false;
                        }
                        this.SetDataObjectPropLink(mRes);
                        break;
                    }
                default:
                    {
                        return (false);
                    }
            }
            return (true);
        }

        /// <summary>
        /// Only OT_PhysConstantValue is handled here, and its value is stored verbatim.
        /// </summary>
        public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            if (base.HandleString(iTagEnum, iValue))
            {
                return (true);
            }
            switch ((VOdxTagEnum)iTagEnum)
            {
                case VOdxTagEnum.OT_PhysConstantValue:
                    {
                        this.SetPhysConstantValue(iValue);
                        break;
                    }
                default:
                    {
                        return (false);
                    }
            }
            return (true);
        }


    }
}
