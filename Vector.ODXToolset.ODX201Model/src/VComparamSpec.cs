/*
 * Groups comparam definitions with their data object properties and an optional unit specification
 * under one category. The two collections always exist and are created in the constructors. The
 * Has methods test only whether they hold entries. The optional unit spec is kept in the id maps
 * through its setter while in edit mode. XPath steps for this element use the SHORT-NAME predicate
 * instead of a positional index.
 */
using System;
namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public class VComparamSpec : VOdxCategory
    {
		protected VUnitSpec mUnitSpec;
		protected VComparamCollection mComparamCollection;
		protected VDataObjectPropCollection mDataObjectPropCollection;

		public VComparamSpec( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum ) : base( iOdxElement )
		{
			SetOdxTag( iOdxTagEnum );
			SetRootElement( iOdxElement.GetRootElement() );
			// Both collections are created with this spec as parent, so ComparamCollection and
			// DataObjectPropCollection never return null.
			mComparamCollection = new VComparamCollection(this);
			mDataObjectPropCollection = new VDataObjectPropCollection(this);
		}

        /// <summary>
        /// Deep copy: both collections and the unit spec are cloned with this new spec as their
        /// parent.
        /// </summary>
        public VComparamSpec(VComparamSpec iRhs, VOdxElement iParent)
            : base(iRhs,iParent)
		{
			mComparamCollection = new VComparamCollection(iRhs.ComparamCollection(),this);
			mDataObjectPropCollection = new VDataObjectPropCollection(iRhs.DataObjectPropCollection(),this);
			if (iRhs.HasUnitSpec())
			{
				VUnitSpec _tmp = (iRhs.GetUnitSpec().Clone(this) as VUnitSpec);
				mUnitSpec = _tmp; //do not use SetUnitSpec
			}
		}
        
        public VComparamSpec Clone(VOdxElement iParent)
        {
            return new VComparamSpec(this, iParent);
		}

        /// <summary>
        /// Lets code holding a VOdxCategory copy this spec without knowing its concrete type.
        /// </summary>
        public override VOdxCategory CloneOdxCategory(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        public VUnitSpec GetUnitSpec()
        {
            return mUnitSpec;
        }

        /// <summary>
        /// In edit mode the old unit spec leaves the id maps before it is replaced, and after
        /// OnChanged the new one is added and its links resolved. Passing null just removes the old
        /// one.
        /// </summary>
        public void SetUnitSpec(VUnitSpec iUnitSpec)
        {
            if (mUnitSpec != null && IsInEditMode)
            {
                mUnitSpec.Accept(new IdRefMapRemover(GetRootElement()));
            }
            mUnitSpec = iUnitSpec;
            OnChanged();
            if (iUnitSpec != null && IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(mUnitSpec);
            }
        }

        public bool HasUnitSpec()
        {
            return mUnitSpec != null;
        }

        public VComparamCollection ComparamCollection()
        {
            return mComparamCollection;
        }

        /// <summary>
        /// The collection always exists, so this reports true only when it holds at least one
        /// comparam.
        /// </summary>
        public bool HasComparamCollection()
        {
            return mComparamCollection.Count() > 0;
        }

        public VDataObjectPropCollection DataObjectPropCollection()
        {
            return mDataObjectPropCollection;
        }

        public bool HasDataObjectPropCollection()
        {
            return mDataObjectPropCollection.Count() > 0;
        }

        /// <summary>
        /// Two overloads, so category visitors and element visitors both reach VisitComparamSpec.
        /// </summary>
        override public void Accept(VOdxCategoryVisitor visitor)
        {
            visitor.VisitComparamSpec(this);
        }

        override public void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitComparamSpec(this);
        }

        /// <summary>
        /// The base class handles its own tags first, such as admin data. Here only OT_UnitSpec
        /// carrying a VUnitSpec is consumed.
        /// </summary>
        override public bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_UnitSpec :
                    VUnitSpec _UnitSpec = (iElement as VUnitSpec);
                    if( _UnitSpec == null )
                        return false;
                    SetUnitSpec(_UnitSpec);
                    break;

                default :
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The parent's path is extended by this element's XML tag with its short name as
        /// predicate, e.g. TAG[SHORT-NAME='N']. Index is cleared because the predicate already
        /// locates this element.
        /// </summary>
        override public string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string XPath = "";
            XPath = XPath + GetPhysicalParent().GetInternalXPath(this, ref index, type);
            XPath = XPath + "/" + GetXmlTag();
            XPath += "[SHORT-NAME='";
            XPath += GetShortName();
            XPath += "']";
            index = "";
            return XPath;
        }
    } // class VComparamSpec
} // namespace
