using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
        /// <summary>
        /// Parameter that carries a fixed value. It can also be treated as an output parameter
        /// interface, and it reports itself as a value, not an output parameter.
        /// </summary>
        [Serializable]
        public class VValue : VPositionableParam, IOutParamIf
        {
                /// <summary>
                /// constructor with parent as parameter
                /// </summary>
                /// <param name="iOdxElement">element of parent</param>
                /// <param name="iOdxTagEnum">odx enum representing own tag</param>
                public VValue(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
                                : base(iOdxElement)
                {
                        SetOdxTag(iOdxTagEnum);
                        SetRootElement(iOdxElement.GetRootElement());

                        // There is no default value until one is set or read from XML.
                        mHasPhysicalDefaultValue = false;
                }
                /// <summary>
                /// standard copy constructor
                /// </summary>
                /// <param name="iRhs">element to copy from</param>
                /// <param name="iParent">parent of copy</param>
                public VValue(VValue iRhs, VOdxElement iParent)
                                : base(iRhs, iParent)
                {
                        // The string and its presence flag are copied separately, so the copy
                        // keeps the source's state as it is.
                        System.String iPhysicalDefaultValue = iRhs.GetPhysicalDefaultValue();
                        mPhysicalDefaultValue = iPhysicalDefaultValue;
                        Boolean iHasPhysicalDefaultValue = iRhs.HasPhysicalDefaultValue();
                        mHasPhysicalDefaultValue = iHasPhysicalDefaultValue;


                        // The DOP link is deep-cloned with this value as its parent, so the copy
                        // owns its own link.
                        if (iRhs.HasDopBaseLink())
                        {
                                /* the automatic c# clone mechanism */
                                VDopBaseLink  dopBaseLink = iRhs.GetDopBaseLink().Clone(this);
                                mDopBaseLink = dopBaseLink;
                        }

                }

                /* standard automatic c# clone mechanism*/
                public VValue Clone(VOdxElement iParent)
                {
                        return new VValue(this, iParent);
                }


                /// <summary>
                /// Both clone entry points return a full deep copy of this VValue.
                /// </summary>
                public override VParam CloneParam(VOdxElement iParent)
                {
                        return this.Clone(iParent);
                }

                public IOutParamIf  CloneOutParamIf(VOdxElement iParent)
                {
                        return this.Clone(iParent);
                }


                /// <summary>
                /// Getter for the child element 
                /// </summary>
                /// <returns> the element without ownership </returns>
                public VDopBaseLink GetDopBaseLink()
                {
                        return mDopBaseLink;
                }

                /// <summary>
                /// Setter for the child element
                /// </summary>
                /// <param name="iDopBaseLink"> the new value of the reference to the element</param>
                public void SetDopBaseLink(VDopBaseLink iDopBaseLink)
                {
                        // Each step is guarded because the link, its ODX form and its target may
                        // all be missing.
                        if (null != mDopBaseLink && mDopBaseLink.HasLink() && mDopBaseLink.GetLink().IsOdxlink())
                        {
                                VOdxlink odxLink = mDopBaseLink.GetLink().GetAsOdxlink();
                                if (mDopBaseLink.GetLink().GetAsOdxlink().HasReferencable())
                                {
                                        IReferencable iRoot = mDopBaseLink.GetLink().GetAsOdxlink().GetReferencable() as IReferencable;
                                        iRoot.References().Remove(odxLink);
                                }
                        }
                        mDopBaseLink = iDopBaseLink;
                        OnChanged();
                }

                /// <summary>
                /// predicate to decide if element is present
                /// </summary>
                /// <returns> true if element is set </returns>
                public bool HasDopBaseLink()
                {
                        return !(null == mDopBaseLink);
                }

                /// <summary>
                /// Getter for the value member mPhysicalDefaultValue
                /// </summary>
                /// <returns></returns>
                public System.String GetPhysicalDefaultValue()
                {
                        return mPhysicalDefaultValue;
                }

                /// <summary>
                /// Setter for the value member mHasPhysicalDefaultValue
                /// </summary>
                /// <param name="iPhysicalDefaultValue"></param>
                public void SetPhysicalDefaultValue(System.String iPhysicalDefaultValue)
                {
                        mHasPhysicalDefaultValue = !(null == iPhysicalDefaultValue);
                        mPhysicalDefaultValue = iPhysicalDefaultValue;
                        OnChanged();
                }

                /// <summary>
                /// predicate to hide or show the optional value mHasPhysicalDefaultValue
                /// </summary>
                /// <returns>true if it has the optional value set</returns>
                public Boolean HasPhysicalDefaultValue()
                {
                        return mHasPhysicalDefaultValue;
                }


                /// <summary>
                /// reset function for the optional value mHasPhysicalDefaultValue
                /// </summary>
                public void ResetPhysicalDefaultValue()
                {
                        mHasPhysicalDefaultValue = false;
                        mPhysicalDefaultValue = null;
                        OnChanged();
                }



                public override void Accept(VParamVisitor visitor)
                {
                        visitor.VisitValue(this);
                }

                public override void Accept(VOdxElementVisitor visitor)
                {
                        visitor.VisitValue(this);
                }

                public Boolean IsOutputParam()
                {
                        return false;
                }

                public VOutputParam GetAsOutputParam()
                {
                        return null;
                }

                public Boolean IsValue()
                {
                        return true;
        }

                public VValue GetAsValue()
        {
                        return this;
        }

                /// <summary>
                /// method for the deserialisation from Xml
                /// </summary>
                /// <param name="iTagEnum"></param>
                /// <param name="iElement"></param>
                public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
                {
                        if (base.HandleTag(iTagEnum, iElement))
                        {
                                return true;
                        }

                        switch (iTagEnum)
                        {
                                case VOdxTagEnum.OT_DopRef:
                                case VOdxTagEnum.OT_DopSnref:
                                        {
                                                VDopBaseLink  dopBaseLink = iElement as VDopBaseLink;
                                                if (null == dopBaseLink)
                                                {
                                                        return false;
                                                }
                                                SetDopBaseLink(dopBaseLink);
                                        }
                                        break;

                                default:
                                        return false;
                        }
                        return true;
                }
                /// <summary>
                /// method for the deserialisation from Xml
                /// </summary>
                /// <param name="iTagEnum"></param>
                /// <param name="iValue"></param>
                public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
                {
                        if (base.HandleString(iTagEnum, iValue))
                        {
                                return true;
                        }

                        switch (iTagEnum)
                        {
                                case VOdxTagEnum.OT_PhysicalDefaultValue:
                                        SetPhysicalDefaultValue(iValue);
                                        break;


                                default:
                                        return false;
                        }
                        return true;
                }

                /* Owned Elements */
                protected VDopBaseLink mDopBaseLink;

                /* optional element */
                protected Boolean mHasPhysicalDefaultValue;

                /* Data Members (incl. basetype-contents) */
                protected System.String mPhysicalDefaultValue;
        }
}//namespace
