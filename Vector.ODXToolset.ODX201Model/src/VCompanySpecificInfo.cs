/*
 * Models company-specific information as two child lists, related documents and special data
 * groups. Both lists are created with this object as parent, so they are never null. The copy
 * constructor deep-copies both lists under the new object. Each Has method reports its list as
 * present only when it is non-empty.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VCompanySpecificInfo
        : VOdxElement
    {
        protected VRelatedDocCollection mRelatedDocCollection;

        protected VSdgCollection mSdgCollection;

        public VCompanySpecificInfo(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mRelatedDocCollection = new VRelatedDocCollection(this);
            mSdgCollection = new VSdgCollection(this);
        }

        public VCompanySpecificInfo(VCompanySpecificInfo iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // Each list's copy constructor receives the new object as parent, so the copied
            // entries belong here.
            mRelatedDocCollection = new VRelatedDocCollection(iRhs.RelatedDocCollection(),
                this);

            mSdgCollection = new VSdgCollection(iRhs.SdgCollection(),
                this);
        }


        public VCompanySpecificInfo Clone(VOdxElement iParent)
        {
            return new VCompanySpecificInfo(this, iParent);
        }

        public VRelatedDocCollection RelatedDocCollection()
        {
            return mRelatedDocCollection;
        }

        public bool HasRelatedDocCollection()
        {
            // An empty list counts as absent; the list object itself always exists.
            return mRelatedDocCollection.Count() > 0;
        }

        public VSdgCollection SdgCollection()
        {
            return mSdgCollection;
        }

        public bool HasSdgCollection()
        {
            return mSdgCollection.Count() > 0;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitCompanySpecificInfo(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // No child tags are taken through this method; every tag is reported as unhandled.
            return false;
        }
    }
}
