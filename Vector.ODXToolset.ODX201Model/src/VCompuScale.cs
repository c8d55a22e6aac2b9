/*
 * Models one scale of a computation method: an optional short label, description, lower and upper
 * limit, inverse value, and a coefficient choice that is either a constant or a set of rational
 * coefficients. A parser hands each child to HandleTag, which picks the matching setter by tag and
 * rejects elements of the wrong type. In edit mode, the setters for the limits, the inverse value
 * and the coefficient choice keep the root element's id and reference maps in step. Each one
 * unregisters the old subtree, assigns the new value, raises OnChanged and then registers the new
 * subtree. The copy constructor deep-clones every child that is present and parents the clones to
 * the new scale.
 */
using System;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    //CompuScale
    [Serializable]
    public class VCompuScale : VOdxElement
    {
        protected VCompuInverseValue    mCompuInverseValue      = null;
        protected VDescription          mDesc                   = null;
        protected VLimit                mUpperLimit             = null;
        protected VLimit                mLowerLimit             = null;
        protected VText                 mShortLabel             = null;
        /// <summary>
        /// Holds whichever coefficient form was set. IsCompuConst and IsCompuRationalCoeffs tell
        /// which form it is, and GetAsCompuConst or GetAsCompuRationalCoeffs return the concrete
        /// element that the id-map work is done on.
        /// </summary>
        protected ICompuConstCompuRationalCoeffsChoice mpCompuConstCompuRationalCoeffsChoice = null;

        /// <summary>
        /// The tag is supplied by the caller rather than fixed here. The root is copied from the
        /// parent, so GetRootElement, which every id-map step below relies on, points at the same
        /// document as the parent.
        /// </summary>
        public VCompuScale(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Each child that is present is cloned with this new scale as its parent, and absent ones
        /// stay null. Fields are assigned directly instead of through the setters, so copying
        /// raises no OnChanged and does no id-map registration.
        /// </summary>
        public VCompuScale(VCompuScale iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            if (iRhs.HasShortLabel()) 
            {
                VText shortLabel = iRhs.GetShortLabel().Clone(this);
                mShortLabel = shortLabel;
            }

            if (iRhs.HasDesc()) 
            {
                VDescription desc = iRhs.GetDesc().Clone(this);
                mDesc = desc;
            }

            if (iRhs.HasLowerLimit()) 
            {
                VLimit lowerLimit = iRhs.GetLowerLimit().Clone(this);
                mLowerLimit = lowerLimit;
            }

            if (iRhs.HasUpperLimit()) 
            {
                VLimit upperLimit = iRhs.GetUpperLimit().Clone(this);
                mUpperLimit = upperLimit;
            }

            if (iRhs.HasCompuInverseValue()) 
            {
                VCompuInverseValue compuInverseValue = iRhs.GetCompuInverseValue().Clone(this);
                mCompuInverseValue = compuInverseValue;
            }

            if (iRhs.HasCompuConstCompuRationalCoeffsChoice()) 
            {
                   ICompuConstCompuRationalCoeffsChoice choice = iRhs.GetCompuConstCompuRationalCoeffsChoice().CloneCompuConstCompuRationalCoeffsChoice(this);
                   mpCompuConstCompuRationalCoeffsChoice = choice;
            }

        }

        public VCompuScale Clone(VOdxElement iParent)
        {
            return new VCompuScale(this, iParent);
        }


                    //CompuInverseValue   
        public VCompuInverseValue GetCompuInverseValue() 
        {
            return mCompuInverseValue;
        }

        /// <summary>
        /// Order matters in edit mode. The old inverse value's ids are removed from the root's map
        /// while it is still attached, then the field is replaced and listeners are notified, and
        /// only then is the new value registered and its links resolved. Passing null clears the
        /// slot and performs just the removal. Outside edit mode only the assignment and OnChanged
        /// happen.
        /// </summary>
        public void SetCompuInverseValue(VCompuInverseValue iCompuInverseValue)
        {
            if (mCompuInverseValue != null && IsInEditMode)
            {
                 mCompuInverseValue.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCompuInverseValue = iCompuInverseValue;
            OnChanged();
            if (iCompuInverseValue != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iCompuInverseValue);
            }
        }

        public bool HasCompuInverseValue()
        {
            return !(mCompuInverseValue == null);
        }


            //Desc   
        public VDescription GetDesc() 
        {
            return mDesc;
        }

        /// <summary>
        /// Unlike the limit and inverse-value setters, this assigns the description without any
        /// id-map step, in or out of edit mode. Null clears it, and HasDesc then returns false.
        /// </summary>
        public void SetDesc(VDescription iDesc) 
        {
            mDesc = iDesc;
            OnChanged();
        }

        public bool HasDesc()
        {
            return !(mDesc == null);
        }


            //UpperLimit   
        public VLimit GetUpperLimit() 
        {
            return mUpperLimit;
        }

        /// <summary>
        /// Follows the same unregister, assign, notify, register sequence as SetCompuInverseValue,
        /// applied to the upper limit. A null argument only removes the old limit's ids.
        /// </summary>
        public void SetUpperLimit(VLimit iUpperLimit)
        {
            if (mUpperLimit != null && IsInEditMode)
            {
                 mUpperLimit.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mUpperLimit = iUpperLimit;
            OnChanged();
            if (iUpperLimit != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iUpperLimit);
            }
        }

        public bool HasUpperLimit()
        {
            return !(mUpperLimit == null);
        }


            //LowerLimit   
        public VLimit GetLowerLimit() 
        {
            return mLowerLimit;
        }

        /// <summary>
        /// Mirrors SetUpperLimit for the lower limit. This setter does not compare the value with
        /// the upper limit.
        /// </summary>
        public void SetLowerLimit(VLimit iLowerLimit)
        {
            if (mLowerLimit != null && IsInEditMode)
            {
                 mLowerLimit.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mLowerLimit = iLowerLimit;
            OnChanged();
            if (iLowerLimit != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iLowerLimit);
            }
        }

        public bool HasLowerLimit()
        {
            return !(mLowerLimit == null);
        }


            //ShortLabel   
        public VText GetShortLabel() 
        {
            return mShortLabel;
        }

        /// <summary>
        /// Like SetDesc, this only assigns and raises OnChanged. No id-map registration is done for
        /// the label.
        /// </summary>
        public void SetShortLabel(VText iShortLabel) 
        {
            mShortLabel = iShortLabel;
            OnChanged();
        }

        public bool HasShortLabel()
        {
            return !(mShortLabel == null);
        }

        



            //begin CompuConstCompuRationalCoeffsChoice
        public ICompuConstCompuRationalCoeffsChoice GetCompuConstCompuRationalCoeffsChoice() 
        {
            return mpCompuConstCompuRationalCoeffsChoice;
        }

        /// <summary>
        /// The choice object itself is never visited; the id-map remover and adder are applied to
        /// the concrete element it exposes. The two form tests are checked independently, so an
        /// object answering true to both would have both elements processed. For example, replacing
        /// a constant with rational coefficients in edit mode unregisters the old constant,
        /// assigns, notifies, and then registers the new coefficients and resolves their links.
        /// </summary>
        public void SetCompuConstCompuRationalCoeffsChoice(ICompuConstCompuRationalCoeffsChoice iCompuConstCompuRationalCoeffsChoice) 
        {
            if (mpCompuConstCompuRationalCoeffsChoice != null && IsInEditMode)
            {
                if (mpCompuConstCompuRationalCoeffsChoice.IsCompuConst())
                {
                     mpCompuConstCompuRationalCoeffsChoice.GetAsCompuConst().Accept(new IdRefMapRemover(GetRootElement()));
                }
                if (mpCompuConstCompuRationalCoeffsChoice.IsCompuRationalCoeffs())
                {
                     mpCompuConstCompuRationalCoeffsChoice.GetAsCompuRationalCoeffs().Accept(new IdRefMapRemover(GetRootElement()));
                }
            }
            mpCompuConstCompuRationalCoeffsChoice = iCompuConstCompuRationalCoeffsChoice;
            OnChanged();
            if (iCompuConstCompuRationalCoeffsChoice != null && IsInEditMode)
            {
                if (iCompuConstCompuRationalCoeffsChoice.IsCompuConst())
                {
                    InvokeIdRefMapAdderAndLinkResolver(iCompuConstCompuRationalCoeffsChoice.GetAsCompuConst());
                }
                if (iCompuConstCompuRationalCoeffsChoice.IsCompuRationalCoeffs())
                {
                    InvokeIdRefMapAdderAndLinkResolver(iCompuConstCompuRationalCoeffsChoice.GetAsCompuRationalCoeffs());
                }
            }

        }

        public bool HasCompuConstCompuRationalCoeffsChoice()
        {
            return !(mpCompuConstCompuRationalCoeffsChoice == null);
        }
        //end CompuConstCompuRationalCoeffsChoice




        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitCompuScale(this);
        }

        /// <summary>
        /// Returns true only when the tag is one of the handled ones and the element has the
        /// expected type. Any type mismatch or unknown tag returns false without changing the
        /// scale. A repeated tag calls the setter again, so a later child replaces an earlier one.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_ShortLabel:
                    {
                        VText castedElement = iElement as VText;
                        if (castedElement == null)
                        {
                            return false;
                        }
                        SetShortLabel(castedElement);
                    }
                    break;
                case VOdxTagEnum.OT_Desc:
                    {
                        VDescription castedElement = iElement as VDescription;
                        if (castedElement == null)
                        {
                            return false;
                        }
                        SetDesc(castedElement);
                    }
                    break;
                case VOdxTagEnum.OT_LowerLimit:
                    {
                        VLimit castedElement = iElement as VLimit;
                        if (castedElement == null)
                        {
                            return false;
                        }
                        SetLowerLimit(castedElement);
                    }
                    break;
                case VOdxTagEnum.OT_UpperLimit:
                    {
                        VLimit castedElement = iElement as VLimit;
                        if (castedElement == null)
                        {
                            return false;
                        }
                        SetUpperLimit(castedElement);
                    }
                    break;
                case VOdxTagEnum.OT_CompuInverseValue:
                    {
                        VCompuInverseValue castedElement = iElement as VCompuInverseValue;
                        if (castedElement == null)
                        {
                            return false;
                        }
                        SetCompuInverseValue(castedElement);
                    }
                    break;
                // Both coefficient tags arrive here and are accepted through the choice interface.
                // A constant and a rational-coefficient set therefore occupy the same slot, and
                // whichever comes last is kept.
                case VOdxTagEnum.OT_CompuConst:
                case VOdxTagEnum.OT_CompuRationalCoeffs:
                    {
                        ICompuConstCompuRationalCoeffsChoice castedElement = iElement as ICompuConstCompuRationalCoeffsChoice;
                        if (castedElement == null)
                        {
                            return false;
                        }
                        SetCompuConstCompuRationalCoeffsChoice(castedElement);
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }

    }
}
