/*
 * Models an identification description with three optional link children: one to a diagnostic
 * communication, one to an IDENT-IF and one to an out-parameter interface. Each child has its own
 * field with get, set and has accessors. HandleTag routes parsed child elements to the matching
 * setter by tag. Each setter first detaches the current child's ODXLINK from its resolved target's
 * reference list, then stores the new child and raises OnChanged. Cloning copies each present
 * child with the new object as parent.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VIdentDesc : VOdxElement
    {
        /**********************************************************************
         * Element        : Identification Description
         * Semantic       : This element describes the assignment 
         *                : between a service and parameter snrefs.
         *                : It therefore is derived from a Neg Proxy.
         *
         * ODX Version    : 2.0.1
         *
         * Description    : This element represents the IDENT-DESC element of the ODX-Standard
         *********************************************************************/
        protected VDiagCommLink mDiagCommSnref;
        /// <summary>
        /// The three link children; each is null until set, and the Has methods test exactly that.
        /// </summary>
        protected VIdentIfLink mIdentIfSnref;
        protected VOutParamIfLink mOutParamIfSnref;

        public VIdentDesc(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
        }

        /// <summary>
        /// Each child present on the source is cloned with this element as parent and assigned
        /// directly, bypassing the setters. No reference cleanup or change notification runs during
        /// copying.
        /// </summary>
        public VIdentDesc(VIdentDesc iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            if (iRhs.HasDiagCommSnref())
            {
                VDiagCommLink lDiagCommLink = iRhs.GetDiagCommSnref().Clone(this);
                mDiagCommSnref = lDiagCommLink;
            }
            if (iRhs.HasIdentIfSnref())
            {
                VIdentIfLink lIdentIfLink = iRhs.GetIdentIfSnref().Clone(this);
                mIdentIfSnref = lIdentIfLink;
            }
            if (iRhs.HasOutParamIfSnref())
            {
                VOutParamIfLink lOutParamIfLink = iRhs.GetOutParamIfSnref().Clone(this);
                mOutParamIfSnref = lOutParamIfLink;
            }
        }

        public VIdentDesc Clone(VOdxElement iParent)
        {
            return new VIdentDesc(this, iParent);
        }

        #region mDiagCommSnref
        public VDiagCommLink GetDiagCommSnref()
        {
            return mDiagCommSnref;
        }
        /// <summary>
        /// If the current child holds an ODXLINK whose target is resolved, that ODXLINK is removed
        /// from the target's References before replacement, so the target stops listing it. An
        /// SNREF or an unresolved link needs no cleanup. Passing null clears the child. The new
        /// child's link is not registered here.
        /// </summary>
        public void SetDiagCommSnref(VDiagCommLink iDiagCommSnref)
        {
            if (mDiagCommSnref != null && mDiagCommSnref.HasLink() && mDiagCommSnref.GetLink().IsOdxlink())
            {
                VOdxlink odxlink = mDiagCommSnref.GetLink().GetAsOdxlink();
                if (mDiagCommSnref.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable referenceableObj = mDiagCommSnref.GetLink().GetAsOdxlink().GetReferencable();
                    referenceableObj.References().Remove(odxlink);
                }
            }
            mDiagCommSnref = iDiagCommSnref;
            OnChanged();
        }
        public bool HasDiagCommSnref()
        {
            return (!(mDiagCommSnref == null));
        }
        #endregion

        #region mIdentIfSnref
        public VIdentIfLink GetIdentIfSnref()
        {
            return mIdentIfSnref;
        }
        /// <summary>
        /// Same replacement steps as SetDiagCommSnref, applied to the IDENT-IF child.
        /// </summary>
        public void SetIdentIfSnref(VIdentIfLink iIdentIfSnref)
        {
            if (mIdentIfSnref != null && mIdentIfSnref.HasLink() && mIdentIfSnref.GetLink().IsOdxlink())
            {
                VOdxlink odxlink = mIdentIfSnref.GetLink().GetAsOdxlink();
                if (mIdentIfSnref.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable referenceableObj = mIdentIfSnref.GetLink().GetAsOdxlink().GetReferencable();
                    referenceableObj.References().Remove(odxlink);
                }
            }
            mIdentIfSnref = iIdentIfSnref;
            OnChanged();
        }
        public bool HasIdentIfSnref()
        {
            return (!(mIdentIfSnref == null));
        }
        #endregion

        #region mOutParamIfSnref
        public VOutParamIfLink GetOutParamIfSnref()
        {
            return mOutParamIfSnref;
        }
        /// <summary>
        /// Same replacement steps, applied to the out-parameter interface child.
        /// </summary>
        public void SetOutParamIfSnref(VOutParamIfLink iOutParamIfSnref)
        {
            if (mOutParamIfSnref != null && mOutParamIfSnref.HasLink() && mOutParamIfSnref.GetLink().IsOdxlink())
            {
                VOdxlink odxlink = mOutParamIfSnref.GetLink().GetAsOdxlink();
                if (mOutParamIfSnref.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable referenceableObj = mOutParamIfSnref.GetLink().GetAsOdxlink().GetReferencable();
                    referenceableObj.References().Remove(odxlink);
                }
            }
            mOutParamIfSnref = iOutParamIfSnref;
            OnChanged();
        }
        public bool HasOutParamIfSnref()
        {
            return (!(mOutParamIfSnref == null));
        }
        #endregion

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitIdentDesc(this);
        }

        /// <summary>
        /// Each tag expects its own link type; an element of the wrong type returns false and
        /// leaves the current child unchanged. Any other tag also returns false. A repeated tag
        /// replaces the earlier child through the setter, with the usual reference cleanup.
        /// </summary>
        override public bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_DiagCommSnref:
                    {
                        VDiagCommLink l_tmp = iElement as VDiagCommLink;
                        if (l_tmp == null)
                        {
                            return false;
                        }
                        SetDiagCommSnref(l_tmp);
                        break;
                    }
                case VOdxTagEnum.OT_IdentIfSnref:
                    {
                        VIdentIfLink l_tmp = iElement as VIdentIfLink;
                        if (l_tmp == null)
                        {
                            return false;
                        }
                        SetIdentIfSnref(l_tmp);
                        break;
                    }
                case VOdxTagEnum.OT_OutParamIfSnref:
                    {
                        VOutParamIfLink l_tmp = iElement as VOutParamIfLink;
                        if (l_tmp == null)
                        {
                            return false;
                        }
                        SetOutParamIfSnref(l_tmp);
                        break;
                    }
                default: return false;
            }
            return true;
        }
    }
}
