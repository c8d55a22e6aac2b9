using System;

namespace Vector.ODXToolset.ODX201Model
{
        /// <summary>
        /// Unit specification element that owns three child collections and an optional admin-data
        /// child.
        /// </summary>
        [Serializable]
        public class VUnitSpec : VOdxElement
        {
                /// <summary>
                /// constructor with parent as parameter
                /// </summary>
                /// <param name="iOdxElement">element of parent</param>
                /// <param name="iOdxTagEnum">odx enum representing own tag</param>
                public VUnitSpec(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
                                : base(iOdxElement)
                {
                        // The tag and root are set before the collections are built, because each
                        // collection takes its root from this element.
                        SetOdxTag(iOdxTagEnum);
                        SetRootElement(iOdxElement.GetRootElement());

                        // The collections are always created, so callers can use them without a
                        // null check; emptiness is tested with the Has methods.
                        mPhysicalDimensionCollection = new VPhysicalDimensionCollection(this);
                        mUnitCollection = new VUnitCollection(this);
                        mUnitGroupCollection = new VUnitGroupCollection(this);

                }
                /// <summary>
                /// standard deep copy constructor
                /// </summary>
                /// <param name="iRhs">element to copy from</param>
                /// <param name="iParent">parent of copy</param>
                public VUnitSpec(VUnitSpec iRhs, VOdxElement iParent)
                                : base(iRhs, iParent)
                {
                        // Each collection is deep-copied with this spec as its parent. Admin data
                        // is cloned only when the source has it, so otherwise the copy's admin
                        // data stays null.
                        mUnitGroupCollection = new VUnitGroupCollection(iRhs.UnitGroupCollection(), this);
                        mUnitCollection = new VUnitCollection(iRhs.UnitCollection(), this);
                        mPhysicalDimensionCollection = new VPhysicalDimensionCollection(iRhs.PhysicalDimensionCollection(), this);

                        if (iRhs.HasAdminData())
                        {
                                /* the automatic c# clone mechanism */
                                VAdminData the_return = iRhs.GetAdminData().Clone(this);
                                mAdminData = the_return;
                        }
                }

                /* standard automatic c# clone mechanism*/
                public VUnitSpec Clone(VOdxElement iParent)
                {
                        return new VUnitSpec(this, iParent);
                }


                /// <summary>
                /// Getter for the child element 
                /// </summary>
                /// <returns> the element without ownership </returns>
                public VAdminData GetAdminData()
                {
                        return mAdminData;
                }

                /// <summary>
                /// Setter for the child element
                /// </summary>
                /// <param name="iAdminData"> the new value of the reference to the element</param>
                public void SetAdminData(VAdminData iAdminData)
                {
                        if (mAdminData != null && IsInEditMode)
                        {
                                mAdminData.Accept(new IdRefMapRemover(GetRootElement()));
                        }
                        mAdminData = iAdminData;
                        OnChanged();
                        if (iAdminData != null && IsInEditMode)
                        {
                                InvokeIdRefMapAdderAndLinkResolver(iAdminData);
                        }
                }

                /// <summary>
                /// predicate to decide if element is present
                /// </summary>
                /// <returns> true if element is set </returns>
                public bool HasAdminData()
                {
                        return !(null == mAdminData);
                }

                /// <summary>
                /// Getter for the child element 
                /// </summary>
                /// <returns> the element without ownership </returns>
                public VPhysicalDimensionCollection PhysicalDimensionCollection()
                {
                        return mPhysicalDimensionCollection;
                }

                /// <summary>
                /// predicate to decide if element collection contains at least one element
                /// </summary>
                /// <returns> true if more than zero elements are present </returns>
                public bool HasPhysicalDimensionCollection()
                {
                        return mPhysicalDimensionCollection.Count() > 0;
                }

                /// <summary>
                /// Getter for the child element 
                /// </summary>
                /// <returns> the element without ownership </returns>
                public VUnitCollection UnitCollection()
                {
                        return mUnitCollection;
                }

                /// <summary>
                /// predicate to decide if element collection contains at least one element
                /// </summary>
                /// <returns> true if more than zero elements are present </returns>
                public bool HasUnitCollection()
                {
                        return mUnitCollection.Count() > 0;
                }

                /// <summary>
                /// Getter for the child element 
                /// </summary>
                /// <returns> the element without ownership </returns>
                public VUnitGroupCollection UnitGroupCollection()
                {
                        return mUnitGroupCollection;
                }

                /// <summary>
                /// predicate to decide if element collection contains at least one element
                /// </summary>
                /// <returns> true if more than zero elements are present </returns>
                public bool HasUnitGroupCollection()
                {
                        return mUnitGroupCollection.Count() > 0;
                }


                public override void Accept(VOdxElementVisitor visitor)
                {
                        visitor.VisitUnitSpec(this);
                }

                /// <summary>
                /// method for the deserialisation from Xml
                /// </summary>
                /// <param name="iTagEnum"></param>
                /// <param name="iElement"></param>
                public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
                {
                        switch (iTagEnum)
                        {
                                case VOdxTagEnum.OT_AdminData:
                                        {
                                                VAdminData  adminData = iElement as VAdminData;
                                                if (null == adminData)
                                                {
                                                        return false;
                                                }
                                                SetAdminData(adminData);
                                        }
                                        break;

                                default:
                                        return false;
                        }
                        return true;
                }

                /* Owned Elements */
                protected VAdminData  mAdminData;

                protected VPhysicalDimensionCollection mPhysicalDimensionCollection;

                protected VUnitCollection mUnitCollection;

                protected VUnitGroupCollection mUnitGroupCollection;
        }

}//namespace
