using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Implementation for DIAG-SERVICE tag of ODX
    /// </summary>
    [Serializable]
    public class VDiagService : VDiagComm, IDiagCommProxy
    {
        #region inner data

        /// <summary>
        /// The reference to a REQUEST from SET or DIAG-LAYER
        /// </summary>
        protected VRequestLink mRequestRef;

        /// <summary>
        /// The collection of references to NEG-RESPONSE objects
        /// </summary>
        protected VNegResponseLinkCollection mNegResponseLinkCollection;

        /// <summary>
        /// The collection of references to POS-RESPONSE objects
        /// </summary>
        protected VPosResponseLinkCollection mPosResponseLinkCollection;

        //is-cyclic
        /// <summary>
        /// Indicates if the DIAG-SERVICE is transmitted cyclically.
        /// </summary>
        protected bool mIsCyclic;

        //is-multiple
        /// <summary>
        /// Indicates if the POS-RESPONSES are transmitted in a multiple manner.
        /// </summary>
        protected bool mIsMultiple;

        /// <summary>
        /// Possible values for the addresbing of the SERVICE. .
        /// </summary>
        public enum VAddressing { 
            /// <summary>
            /// .
            /// </summary>
            AD_Functional, 
            /// <summary>
            /// .
            /// </summary>
            AD_Physical, 
            /// <summary>
            /// .
            /// </summary>
            AD_FunctionalOrPhysical, 
            /// <summary>
            /// .
            /// </summary>
            endAddressing
        };

        //<xs:attribute name="ADDRESSING" use="optional" default="PHYSICAL">
        /// <summary>
        /// Defines the ADDRESSING of this service
        /// </summary>
        protected VAddressing mAddressing;

        #endregion

        #region construct and copy

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="iOdxElement">ODX Element</param>
        /// <param name="iOdxTagEnum">ODX Tag Enum</param>
        public VDiagService(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            // The tag is passed in because the same class serves more than one ODX tag.
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
            mNegResponseLinkCollection = new VNegResponseLinkCollection(this);
            mPosResponseLinkCollection = new VPosResponseLinkCollection(this);
            mIsCyclic = false;
            mIsMultiple = false;
            // PHYSICAL is the schema default for the optional ADDRESSING attribute.
            mAddressing = VAddressing.AD_Physical;
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="iRhs">the element to be copied</param>
        /// <param name="iParent">the parent of the copy</param>
        public VDiagService(VDiagService iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The response link collections are deep-copied with the new service as their parent.
            mPosResponseLinkCollection = new VPosResponseLinkCollection(iRhs.PosResponseLinkCollection(), this);
            mNegResponseLinkCollection = new VNegResponseLinkCollection(iRhs.NegResponseLinkCollection(), this);
            mIsCyclic = iRhs.IsCyclic();
            mIsMultiple = iRhs.IsMultiple();
            mAddressing = iRhs.GetAddressing();

            if (iRhs.HasRequestRef())
            {
                // The request link is cloned only when present, so a source without one leaves the
                // copy's link null.
                VRequestLink link = iRhs.GetRequestRef().Clone(this);
                mRequestRef = link;
            }
        }

        #endregion

        #region clone

        /// <summary>
        /// Clone the element
        /// </summary>
        /// <param name="iParent">the parent of the copy</param>
        /// <returns>the clone</returns>
        public new VDiagService Clone(VOdxElement iParent)
        {
            return new VDiagService(this, iParent);
        }

        /// <summary>
        /// Clone the element as DIAG-COMM
        /// </summary>
        /// <param name="iParent">the parent of the copy</param>
        /// <returns>the clone</returns>
        public override VDiagComm CloneDiagComm(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        /// <summary>
        /// Clone the element as a IDiagCommProxy
        /// </summary>
        /// <param name="iParent">the parent of the copy</param>
        /// <returns>the clone</returns>
        public IDiagCommProxy CloneDiagCommProxy(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        #endregion

        #region interface implementation

        /// <summary>
        /// Get the link to the request
        /// </summary>
        /// <returns>the link to the request</returns>
        public VRequestLink GetRequestRef()
        {
            return mRequestRef;
        }

        /// <summary>
        /// Sets link to a REQUEST
        /// </summary>
        /// <param name="iRequestRef">a valid reference</param>
        public void SetRequestRef(VRequestLink iRequestRef)
        {
            // remove old references
            if (mRequestRef != null && mRequestRef.HasLink() && mRequestRef.GetLink().IsOdxlink())
            {
                // Before the link is replaced, the old ODX link is taken out of its target's
                // reference list so the target no longer counts this service as a referrer.
                VOdxlink odxlink = mRequestRef.GetLink().GetAsOdxlink();
                if (mRequestRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    IReferencable referencable = mRequestRef.GetLink().GetAsOdxlink().GetReferencable();
                    referencable.References().Remove(odxlink);
                }
            }
            // The new link is stored as given; it is neither registered with its target nor
            // checked for null.
            mRequestRef = iRequestRef;
            OnChanged();
        }

        /// <summary>
        /// Question, if this instance has a RequestRef
        /// </summary>
        /// <returns>true, if has RequestRef</returns>
        public bool HasRequestRef()
        {
            return mRequestRef != null;
        }

        /// <summary>
        /// The collection of references to NEG-RESPONSE objects
        /// </summary>
        /// <returns>Reference to link collection</returns>
        public VNegResponseLinkCollection NegResponseLinkCollection()
        {
            return mNegResponseLinkCollection;
        }

        /// <summary>
        /// The collection of references to NEG-RESPONSE objects
        /// Is this element available?
        /// </summary>
        /// <returns>true, if is available</returns>
        public bool HasNegResponseLinkCollection()
        {
            // A collection that exists but is empty counts as not available.
            return mNegResponseLinkCollection.Count() > 0;
        }

        /// <summary>
        /// The collection of references to POS-RESPONSE objects
        /// </summary>
        /// <returns>Reference to link collection</returns>
        public VPosResponseLinkCollection PosResponseLinkCollection()
        {
            return mPosResponseLinkCollection;
        }

        /// <summary>
        /// The collection of references to POS-RESPONSE objects
        /// Is this element available?
        /// </summary>
        /// <returns>true, if is available</returns>
        public bool HasPosResponseLinkCollection()
        {
            return mPosResponseLinkCollection.Count() > 0;
        }

        /// Access the attribute IS-CYCLIC
        /// Indicates if the DIAG-SERVICE is transmitted cyclically.
        /// <returns>the value of the attribute</returns>
        public bool IsCyclic()
        {
            return (mIsCyclic);
        }

        /// Set the attribute IS-CYCLIC
        /// Indicates if the DIAG-SERVICE is transmitted cyclically.
        /// <param name="iIsCyclic">the value to set the attribute to</param>
        public void IsCyclic(bool iIsCyclic)
        {
            mIsCyclic = iIsCyclic;
            OnChanged();
        }

        /// Access the attribute IS-MULTIPLE
        /// Indicates if the POS-RESPONSES are transmitted in a multiple manner.
        /// <returns>the value of the attribute</returns>
        public bool IsMultiple()
        {
            return (mIsMultiple);
        }

        /// Set the attribute IS-MULTIPLE
        /// Indicates if the POS-RESPONSES are transmitted in a multiple manner.
        /// <param name="iIsMultiple">the value to set the attribute to</param>
        public void IsMultiple(bool iIsMultiple)
        {
            mIsMultiple = iIsMultiple;
            OnChanged();
        }

        /// Access the attribute ADDRESSING
        /// Defines the ADDRESSING of this service
        /// <returns>the value of the attribute</returns>
        public VAddressing GetAddressing()
        {
            return (mAddressing);
        }

        /// Set the attribute ADDRESSING
        /// Defines the ADDRESSING of this service
        /// <param name="iAddressing">the value to set the attribute to</param>
        public void SetAddressing(VAddressing iAddressing)
        {
            mAddressing = iAddressing;
            OnChanged();
        }

        /// Reset the attribute ADDRESSING
        /// Defines the ADDRESSING of this service
        public void ResetAddressing()
        {
            // endAddressing marks the attribute as unset; it is not a real addressing mode.
            mAddressing = VAddressing.endAddressing;
            OnChanged();
        }

        #endregion

        #region double dispatch

        /// <summary>
        /// <see cref="VOdxElement.Accept"/>
        /// </summary>
        /// <param name="visitor"><see cref="VOdxElement.Accept"/></param>
        public override void Accept(VDiagCommVisitor visitor)
        {
            visitor.VisitDiagService(this);
        }

        /// <summary>
        /// <see cref="VOdxElement.Accept"/>
        /// </summary>
        /// <param name="visitor"><see cref="VOdxElement.Accept"/></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDiagService(this);
        }

        #endregion

        #region overridden virutal methods

        /// <summary>
        /// Return this element as Diagnostic service
        /// </summary>
        /// <returns>always true</returns>
        public bool IsDiagService()
        {
            return true;
        }

        /// <summary>
        /// Return this element as a Diagnostic service
        /// </summary>
        /// <returns>the reference to this</returns>
        public VDiagService GetAsDiagService()
        {
            return this;
        }

        /// <summary>
        /// Return this element as Single ECU Job
        /// </summary>
        /// <returns>always false</returns>
        public bool IsSingleEcuJob()
        {
            return false;
        }

        /// <summary>
        /// Return this element as a Single ECU Job
        /// </summary>
        /// <returns>always null</returns>
        public VSingleEcuJob GetAsSingleEcuJob()
        {
            return null;
        }

        /// <summary>
        /// Is this proxy a D-(<see cref="VDiagCommLink" />)
        /// </summary>
        /// <returns>always false</returns>
        public bool IsDiagCommRef()
        {
            return false;
        }

        /// <summary>
        /// Get this proxy as a D-(<see cref="VDiagCommLink" />)
        /// </summary>
        /// <returns>always zero</returns>
        public VDiagCommLink GetAsDiagCommRef()
        {
            return null;
        }

        #endregion

        #region deserialization

        /// <summary>
        /// Inherited from <see cref="VDiagComm"/>
        /// </summary>
        /// <param name="iTagEnum">The Tag</param>
        /// <param name="iElement">The child element</param>
        /// <returns>true, if the tagged element could be added</returns>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // The base class handles common children first; only tags it rejects reach the switch
            // below.
            if (base.HandleTag(iTagEnum, iElement) == true)
            {
                return true;
            }

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_RequestRef:
                    {
                        VRequestLink ChildToAdd = iElement as VRequestLink;
                        if (ChildToAdd == null)
                        {
                            return false;
                        }
                        // Going through SetRequestRef means a second REQUEST-REF replaces the
                        // first and deregisters it.
                        this.SetRequestRef(ChildToAdd);
                    }
                    break;
                default:
                    return false;
            }
            return true;
        }

        #endregion
    }
}
