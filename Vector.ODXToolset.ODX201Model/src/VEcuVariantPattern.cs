/*
 * Wraps a VMatchingParameterCollection as an ODX element. The creating constructor starts the
 * collection empty under this pattern. The copying constructor builds it from the source's
 * collection with this pattern as the owner, so a clone does not share the source's collection
 * object.
 */
using System;
using System.Xml.Serialization;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public class VEcuVariantPattern : VOdxElement
    {
        protected VMatchingParameterCollection mMatchingParameterCollection;

        #region Constructors

        public VEcuVariantPattern(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            // Created here and in the copying constructor, so MatchingParameterCollection never
            // returns a null collection.
            mMatchingParameterCollection = new VMatchingParameterCollection(this);
        }

        public VEcuVariantPattern(VEcuVariantPattern iRhs, VOdxElement iParent)
            : base(iRhs, iParent) 
        {
            this.mMatchingParameterCollection = new VMatchingParameterCollection(iRhs.MatchingParameterCollection(), this);
        }

        #endregion

        public VEcuVariantPattern Clone(VOdxElement iParent)
        {
            return new VEcuVariantPattern(this, iParent);
        }

        #region Accessors

        public VMatchingParameterCollection MatchingParameterCollection()
        {
            return mMatchingParameterCollection;
        }

        #endregion Accessors
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuVariantPattern(this);
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // This pattern consumes no child tags itself, so every tag offered is reported as
            // unhandled.
            return false;
        }
    }
}
