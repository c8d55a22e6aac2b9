using System;

namespace Vector.ODXToolset.ODX201Model
{
        /// <summary>
        /// Validity setting with a base-member string and a session sub-element type. The last enum
        /// value, endSessionSubElemType, is used to mean "no type set".
        /// </summary>
        [Serializable]
        public class VValidityFor : VOdxElement
        {
                /// <summary>
                /// constructor with parent as parameter
                /// </summary>
                /// <param name="iOdxElement">element of parent</param>
                /// <param name="iOdxTagEnum">odx enum representing own tag</param>
                public VValidityFor(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
                                : base(iOdxElement)
                {
                        SetOdxTag(iOdxTagEnum);
                        SetRootElement(iOdxElement.GetRootElement());
                        mType = VSessionSubElemType.endSessionSubElemType;
                        // The base member starts as an empty string rather than null, so
                        // GetBaseMember returns a string on a new element.
                        mBaseMember = "";
                }
                /// <summary>
                /// standard copy constructor
                /// </summary>
                /// <param name="iRhs">element to copy from</param>
                /// <param name="iParent">parent of copy</param>
                public VValidityFor(VValidityFor iRhs, VOdxElement iParent)
                                : base(iRhs, iParent)
                {
                        System.String iBaseMember = iRhs.GetBaseMember();
                        mBaseMember = iBaseMember;

                        // This GetType hides object.GetType. It returns VSessionSubElemType, not a
                        // System.Type.
                        VSessionSubElemType iType = iRhs.GetType();
                        mType = iType;
                }

                /* module standard automatic clone mechanism */
                public VValidityFor Clone(VOdxElement iParent)
                {
                        return new VValidityFor(this, iParent);
                }


                /// <summary>
                /// Getter for the value member mType
                /// </summary>
                /// <returns>VSessionSubElemType</returns>
                public VSessionSubElemType GetType()
                {
                        return mType;
                }

                /// <summary>
                /// Setter for the value member mType
                /// </summary>
                /// <param name="iType">VSessionSubElemType</param>
                public void SetType(VSessionSubElemType iType)
                {
                        mType = iType;
                        OnChanged();
                }
                /// <summary>
                /// reset function for the value member mType
                /// </summary>
                public void ResetType()
                {
                        mType = VSessionSubElemType.endSessionSubElemType;
                        OnChanged();
                }



                /// <summary>
                /// Getter for the value member mBaseMember
                /// </summary>
                /// <returns></returns>
                public System.String GetBaseMember()
                {
                        return mBaseMember;
                }

                /// <summary>
                /// Setter for the value member mBaseMember
                /// </summary>
                /// <param name="iBaseMember"></param>
                public void SetBaseMember(System.String iBaseMember)
                {
                        mBaseMember = iBaseMember;
                        OnChanged();
                }


                public override void Accept(VOdxElementVisitor visitor)
                {
                        visitor.VisitValidityFor(this);
                }

                /// <summary>
                /// method for the deserialisation from Xml
                /// </summary>
                /// <param name="iTagEnum"></param>
                /// <param name="iElement"></param>
                public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
                {
                        return false;
                }
                /// <summary>
                /// method for the deserialisation from Xml
                /// </summary>
                /// <param name="iTagEnum"></param>
                /// <param name="iValue"></param>
                public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
                {
                        // Only the base member arrives as text. The type is not read from XML
                        // here.
                        switch (iTagEnum)
                        {
                                case VOdxTagEnum.OT_BaseMember:
                                        SetBaseMember(iValue);
                                        break;


                                default:
                                        return false;
                        }
                        return true;
                }


                /* Data Members (incl. basetype-contents) */
                protected VSessionSubElemType mType;

                protected System.String mBaseMember;
        }
}//namespace
