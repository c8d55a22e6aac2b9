/*
 * Holds one dynamically defined spec element, whose only content is a list of definition-mode
 * entries. It is built from a parent element during parsing, or copied from another instance under
 * a new parent.
 */
using System;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDynDefinedSpec : VOdxElement
    {
        protected VDynIdDefModeInfoCollection mDynIdDefModeInfoCollection;

        public VDynDefinedSpec(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mDynIdDefModeInfoCollection = new VDynIdDefModeInfoCollection(this);
        }

        public VDynDefinedSpec(VDynDefinedSpec iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The copy gets its own collection whose entries are cloned with this object as
            // parent, so editing the copy leaves the source list untouched.
            mDynIdDefModeInfoCollection = new VDynIdDefModeInfoCollection(iRhs.DynIdDefModeInfoCollection(), this);
        }

        public VDynDefinedSpec Clone(VOdxElement iParent)
        {
            return new VDynDefinedSpec(this, iParent);
        }

        public VDynIdDefModeInfoCollection DynIdDefModeInfoCollection()
        {
            return mDynIdDefModeInfoCollection;
        }

        public Boolean HasDynIdDefModeInfoCollection()
		{
            return (mDynIdDefModeInfoCollection.Count() > 0);
		}

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDynDefinedSpec(this);
        }

        /// <summary>
        /// No child tags are taken here, and returning false for every tag tells the caller the
        /// element was not consumed.
        /// </summary>
        public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            switch (iTagEnum)
            {
                default:
                    return false;
            };
        }
    }
}
