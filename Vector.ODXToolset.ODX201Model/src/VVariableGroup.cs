using System;

namespace Vector.ODXToolset.ODX201Model
{
        /// <summary>
        /// Variable group that other elements can point to through ODX links. It keeps the list of
        /// links that target it.
        /// </summary>
        [Serializable]
        public class VVariableGroup : VQualified, IReferencable
        {
                /// <summary>
                /// constructor with parent as parameter
                /// </summary>
                /// <param name="iOdxElement">element of parent</param>
                /// <param name="iOdxTagEnum">odx enum representing own tag</param>
                public VVariableGroup(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
                                : base(iOdxElement)
                {
                        SetOdxTag(iOdxTagEnum);
                        SetRootElement(iOdxElement.GetRootElement());

                        // The reference list belongs to this object and starts empty.
                        mReferences = new VOdxlinkCollection(this);
                        mHasOid = false;

                }
                /// <summary>
                /// standard deep copy constructor
                /// </summary>
                /// <param name="iRhs">element to copy from</param>
                /// <param name="iParent">parent of copy</param>
                public VVariableGroup(VVariableGroup iRhs, VOdxElement iParent)
                                : base(iRhs, iParent)
                {
                        System.String iId = iRhs.GetId();
                        mId = iId;

                        // A copy starts with no incoming references, because the links that point
                        // at the source do not point at the copy.
                        mReferences = new VOdxlinkCollection(this);
                        Boolean iHasOid = iRhs.HasOid();
                        mHasOid = iHasOid;
                        System.String iOid = iRhs.GetOid();
                        mOid = iOid;

                }

                /* standard automatic c# clone mechanism*/
                public VVariableGroup Clone(VOdxElement iParent)
                {
                        return new VVariableGroup(this, iParent);
                }


                /* functions from IReferencable */
                public VOdxlinkCollection References()
                {
                        return mReferences;
                }


                /// <summary>
                /// Getter for the value member mOid
                /// </summary>
                /// <returns></returns>
                public System.String GetOid()
                {
                        return mOid;
                }

                /// <summary>
                /// Setter for the value member mHasOid
                /// </summary>
                /// <param name="iOid"></param>
                public void SetOid(System.String iOid)
                {
                        mHasOid = !(null == iOid);
                        mOid = iOid;
                        OnChanged();
                }

                /// <summary>
                /// predicate to hide or show the optional value mHasOid
                /// </summary>
                /// <returns>true if it has the optional value set</returns>
                public Boolean HasOid()
                {
                        return mHasOid;
                }

                /// <summary>
                /// reset function for the optional value mHasOid
                /// </summary>
                public void ResetOid()
                {
                        mHasOid = false;
                        OnChanged();
                }



                /// <summary>
                /// Getter for the value member mId
                /// </summary>
                /// <returns></returns>
                public System.String GetId()
                {
                        return mId;
                }

                /// <summary>
                /// Setter for the value member mId
                /// </summary>
                /// <param name="iId"></param>
                public void SetId(System.String iId)
                {
                        // The old id is kept so that the change can be sent on after the new id is
                        // stored and OnChanged has fired, letting the id maps be re-keyed from the
                        // old id to the new one.
                        string oldId = mId;
                        mId = iId;
                        OnChanged();
                        VReferencableImplemenation.IdHasChanged(this, oldId);
                }


                public override void Accept(VOdxElementVisitor visitor)
                {
                        visitor.VisitVariableGroup(this);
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

                        return false;
                }


                /* not owned Elements */
                protected VOdxlinkCollection mReferences;

                /* optional value */
                protected Boolean mHasOid;

                protected System.String mOid;

                protected System.String mId;



                public VOdxElement GetOdxElement()
                {
                        return this;
                }

                /// <summary>
                /// Registering and deregistering links is left to the shared referencable helper.
                /// </summary>
                public void Register(VOdxlink iOdxlinkToRegister)
                {
                        VReferencableImplemenation.Register(this, iOdxlinkToRegister);
                }

                public void DeRegister(VOdxlink iOdxlinkToRegister)
                {
                        VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
                }



        }

}//namespace
