using System;

namespace Vector.ODXToolset.ODX201Model
{
        /// <summary>
        /// Vehicle connector that owns a pin collection and has an optional OID.
        /// </summary>
        [Serializable]
        public class VVehicleConnector : VQualified
        {
                /// <summary>
                /// constructor with parent as parameter
                /// </summary>
                /// <param name="iOdxElement">element of parent</param>
                /// <param name="iOdxTagEnum">odx enum representing own tag</param>
                public VVehicleConnector(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
                                : base(iOdxElement)
                {
                        SetOdxTag(iOdxTagEnum);
                        SetRootElement(iOdxElement.GetRootElement());

                        mVehicleConnectorPinCollection = new VVehicleConnectorPinCollection(this);

                        mHasOid = false;

                }
                /// <summary>
                /// standard deep copy constructor
                /// </summary>
                /// <param name="iRhs">element to copy from</param>
                /// <param name="iParent">parent of copy</param>
                public VVehicleConnector(VVehicleConnector iRhs, VOdxElement iParent)
                                : base(iRhs, iParent)
                {
                        // The pin collection is deep-copied with this connector as its parent.
                        mVehicleConnectorPinCollection = new VVehicleConnectorPinCollection(iRhs.VehicleConnectorPinCollection(), this);

                        Boolean iHasOid = iRhs.HasOid();
                        mHasOid = iHasOid;
                        System.String iOid = iRhs.GetOid();
                        mOid = iOid;

                }

                /* standard automatic c# clone mechanism*/
                public VVehicleConnector Clone(VOdxElement iParent)
                {
                        return new VVehicleConnector(this, iParent);
                }


                /// <summary>
                /// Getter for the child element 
                /// </summary>
                /// <returns> the element without ownership </returns>
                public VVehicleConnectorPinCollection VehicleConnectorPinCollection()
                {
                        return mVehicleConnectorPinCollection;
                }

                /// <summary>
                /// predicate to decide if element collection contains at least one element
                /// </summary>
                /// <returns> true if more than zero elements are present </returns>
                public bool HasVehicleConnectorPinCollection()
                {
                        return mVehicleConnectorPinCollection.Count() > 0;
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


                public override void Accept(VOdxElementVisitor visitor)
                {
                        visitor.VisitVehicleConnector(this);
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

                /* Owned Elements */
                protected VVehicleConnectorPinCollection mVehicleConnectorPinCollection;

                /* optional value */
                protected Boolean mHasOid;

                protected System.String mOid;
        }

}//namespace
