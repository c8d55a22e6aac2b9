/*
 * Represents the ODX category that holds multiple-ECU jobs, together with their function classes
 * and an optional diag data dictionary spec. Both collections are created empty with this spec as
 * parent and are deep-copied by the copy constructor, while the dictionary spec is cloned only if
 * present. Its XPath is built from its XML tag and short name rather than from a position.
 */
using System;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VMultipleEcuJobSpec : VOdxCategory
    {
        protected VDiagDataDictionarySpec mDiagDataDictionarySpec;
        protected VFunctClassCollection mFunctClassCollection;
        protected VMultipleEcuJobCollection mMultipleEcuJobCollection;

        public VMultipleEcuJobSpec(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mFunctClassCollection = new VFunctClassCollection(this);
            mMultipleEcuJobCollection = new VMultipleEcuJobCollection(this);
        }

        public VMultipleEcuJobSpec(VMultipleEcuJobSpec iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            this.mMultipleEcuJobCollection = new VMultipleEcuJobCollection(iRhs.MultipleEcuJobCollection(), this);
            this.mFunctClassCollection = new VFunctClassCollection(iRhs.FunctClassCollection(), this);
            if (iRhs.HasDiagDataDictionarySpec())
            {
                 VDiagDataDictionarySpec cDiagDataDictionarySpec = iRhs.GetDiagDataDictionarySpec().Clone(this);
                 this.mDiagDataDictionarySpec = cDiagDataDictionarySpec;
            }
        }

        public VMultipleEcuJobSpec Clone(VOdxElement iParent)
        {
            return new VMultipleEcuJobSpec(this, iParent);
        }

        /// <summary>
        /// Lets code that holds a VOdxCategory clone this spec without knowing its concrete type.
        /// </summary>
        public override VOdxCategory CloneOdxCategory(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        public VDiagDataDictionarySpec GetDiagDataDictionarySpec()
        {
            return mDiagDataDictionarySpec;
        }

        /// <summary>
        /// In edit mode the old spec is removed from the reference map before the field changes,
        /// and the new one is registered afterwards. Passing null only removes the old one.
        /// </summary>
        public void SetDiagDataDictionarySpec(VDiagDataDictionarySpec iDiagDataDictionarySpec)
        {
            if (mDiagDataDictionarySpec != null && IsInEditMode)
            {
                mDiagDataDictionarySpec.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mDiagDataDictionarySpec = iDiagDataDictionarySpec;
            if (iDiagDataDictionarySpec != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(iDiagDataDictionarySpec);
            }
        }

        public bool HasDiagDataDictionarySpec()
        {
            return mDiagDataDictionarySpec != null;
        }

        public VFunctClassCollection FunctClassCollection()
        {
            return mFunctClassCollection;
        }

        public Boolean HasFunctClassCollection()
        {
            return mFunctClassCollection.Count() > 0;
        }

        public VMultipleEcuJobCollection MultipleEcuJobCollection()
        {
            return mMultipleEcuJobCollection;
        }

        public Boolean HasMultipleEcuJobCollection()
        {
            return mMultipleEcuJobCollection.Count() > 0;
        }

        /// <summary>
        /// Both Accept overloads dispatch to VisitMultipleEcuJobSpec, one on the category visitor
        /// and one on the element visitor.
        /// </summary>
        public override void Accept(VOdxCategoryVisitor visitor)
        {
            visitor.VisitMultipleEcuJobSpec(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitMultipleEcuJobSpec(this);
        }

        /// <summary>
        /// Base category tags are tried first. A dictionary-spec tag with an element of another
        /// type returns false.
        /// </summary>
        public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_DiagDataDictionarySpec:
                    {
                        var diagDataDictionarySpec = iElement as VDiagDataDictionarySpec;
                        if (diagDataDictionarySpec == null)
                            return false;
                        SetDiagDataDictionarySpec(diagDataDictionarySpec);
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Example: a spec with XML tag T and short name N appends "/T[SHORT-NAME='N']" to its
        /// parent's path. index is cleared afterwards, so a selector written by the parent call is
        /// not passed back to the caller.
        /// </summary>
        public override String GetInternalXPath(VOdxElement callerElement, ref String index, VXPathType type)
        {
            String XPath = "";
            XPath += this.GetPhysicalParent().GetInternalXPath(this, ref index, type);
            XPath += "/" + this.GetXmlTag();
            XPath += "[SHORT-NAME='";
            XPath += this.GetShortName();
            XPath += "']";

            index = "";
            return XPath;
        }
    }
}
