using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    #region VTableRow

    /// <summary>
    /// Implements the ODX element type VTableRow describing the XML schema element 'TABLE-ROW'.
    /// </summary>
    /// 
    /// <remarks>
    /// 	<para>
    /// 	Defined in VTableRow.xsd
    /// 	</para>
    /// </remarks>

    [Serializable()]
    public class VTableRow : VQualified, IReferencable, IRowWrapper
    {
        #region members

        /// <summary>
        /// VStructureLink
        /// points to Structure instance that is referenced by table row
        /// </summary>
        protected VStructureLink mStructureRef;

        /// <summary>
        /// VOdxlinkCollection
        /// contains VOdxlink references from outside diagnose layer container
        /// </summary>
        protected VOdxlinkCollection mReferences;

        /// <summary>
        /// Boolean value to represent whether or not this member has been initialized
        /// </summary>
        protected bool mHasOid;

        /// <summary>
        /// String
        /// value of attribute OID-REF
        /// </summary>
        protected string mOid;

        /// <summary>
        /// String
        /// logical identifier of the parameter row
        /// </summary>
        protected string mKey;
        
        /// <summary>
        /// String
        /// value of attribute ID
        /// </summary>
        protected string mId;


        #endregion

        #region public methods	

        /// <summary>
        /// Creates a table row with the given tag under iOdxElement; it starts with no OID, no key,
        /// no ID and no structure reference.
        /// </summary>
        public VTableRow(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            
            SetRootElement(iOdxElement.GetRootElement());
            
            // The reference list belongs to this row and starts empty.
            mReferences = new VOdxlinkCollection(this);
   
            mHasOid = false;
        }

        /// <summary>
        /// Copy constructor: key, ID, OID and the structure reference are copied; incoming
        /// references are not, and the copy starts with an empty reference list.
        /// </summary>
        public VTableRow(VTableRow iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mKey = iRhs.GetKey();
            mId = iRhs.GetId();

            mReferences = new VOdxlinkCollection(this);

            mHasOid = iRhs.HasOid();
            mOid = iRhs.GetOid();

            if ( iRhs.HasStructureRef() )
            {
                // The structure link is cloned with this row as its parent, so the copy does not
                // share the link with iRhs.
                VStructureLink iDopRef = iRhs.GetStructureRef().Clone(this);
                mStructureRef = iDopRef;
            }
        }

        public VTableRow Clone(VOdxElement iParent)
        {
            return new VTableRow(this, iParent);
        }

        /// <summary>
        /// Part of IRowWrapper, so that a row and a row link can be cloned without knowing which
        /// one it is.
        /// </summary>
        public IRowWrapper CloneRowWrapper(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        #region mStructureRef member
        /// <summary>
        /// Returns the VStructureLink member
        /// </summary>
        public VStructureLink GetStructureRef()
        {
            return mStructureRef;
        }

        /// <summary>
        /// Sets the structure reference member.
        /// </summary>
        /// <param name="iStructureRef">the structure reference.</param>
        public void SetStructureRef(VStructureLink iStructureRef)
        {
            // #2841 - remove reference before overwriting structure ref
            if ( mStructureRef != null && 
                 mStructureRef.HasLink() && 
                 mStructureRef.GetLink().IsOdxlink() )
            {
                // The old link must be taken out of its target's reference list before it is
                // replaced; otherwise that target would keep listing a link this row no longer
                // holds.
                var lLink = mStructureRef.GetLink().GetAsOdxlink();
                if (mStructureRef.GetLink().GetAsOdxlink().HasReferencable())
                {
                    var lRef = mStructureRef.GetLink().GetAsOdxlink().GetReferencable();
                    lRef.References().Remove(lLink);
                }
            }
            // A null argument is accepted and clears the structure reference.
            mStructureRef = iStructureRef;
            OnChanged();
        }

        /// <summary>
        /// Checks for is assigned.
        /// </summary>
        /// <returns>True if mStructureRef has been set, False otherwise</returns>
        public bool HasStructureRef()
        {
            return mStructureRef != null;
        }
        #endregion

        public VOdxlinkCollection References()
        {
            return mReferences;
        }

        #region spec OID-REF
        /// <summary>
        /// Returns the value of the XML attribute 'OID-REF.
        /// </summary>
        public string GetOid()
        {
            return mOid;
        }

        /// <summary>
        /// Sets the XML attribute 'OID-REF'
        /// (according to <![CDATA[ISO-02512 / ODX-2-2-0_ 9_3_2010]]> 
        /// ODX Version 2.2.0)
        /// </summary>
        /// <param name="iOid">
        /// 	<para>string</para>
        /// </param>
        public void SetOid(string iOid)
        {
            // Passing null marks the OID as unset; any other value, including an empty string,
            // marks it as set.
            mHasOid = iOid != null;
            mOid = iOid;
            OnChanged();
        }

        /// <summary>
        /// Checks for is assigned.
        /// <returns>True if iOid has been set, False otherwise</returns>
        /// </summary>
        public bool HasOid()
        {
            return mHasOid;
        }

        /// <summary>
        /// Reset all references to members (formerly). 
        /// </summary>
        public void ResetOid()
        {
            // Only the flag is cleared; GetOid still returns the previous value.
            mHasOid = false;
            OnChanged();
        }
        #endregion

        #region spec KEY
        /// <summary>
        /// Returns the value of VKey.
        /// </summary>
        /// <returns>
        /// 	<para>string</para>
        /// </returns>
        public string GetKey()
        {
            return mKey;
        }

        /// <summary>
        /// Sets the XML element 'KEY'
        /// (according to <![CDATA[ISO-02512 / ODX-2-2-0_ 9_3_2010]]> 
        /// ODX Version 2.2.0)
        /// </summary>
        /// <param name="iKey">string</param>
        public void SetKey(string iKey)
        {
            mKey = iKey;
            OnChanged();
        }
        #endregion

        #region spec ID
        /// <summary>
        /// Returns the value of VID.
        /// </summary>
        /// <returns>string</returns>
        public string GetId()
        {
            return mId;
        }

        /// <summary>
        /// Sets the XML element 'ID'
        /// (according to <![CDATA[ISO-02512 / ODX-2-2-0_ 9_3_2010]]> 
        /// ODX Version 2.2.0)
        /// </summary>
        /// <param name="iId">
        /// 	<para>string</para>
        /// </param>
        public void SetId(string iId)
        {
            // The old ID is captured first so that IdHasChanged can move the map entry from the
            // old key to the new one after the change has been announced.
            var lOldId = mId;
            mId = iId;
            OnChanged();
            VReferencableImplemenation.IdHasChanged(this, lOldId);
        }
        #endregion
        #endregion

        #region VOdxElement overrides
        /// <summary>
        /// Accepts visitor object of type VOdxElementVisitor.
        /// </summary>
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitTableRow(this);
        }

        /// <summary>
        /// Method to differentiate between VTabeRow and VTableRowRef.
        /// </summary>
        public bool IsTableRowRef()
        {
            // A table row is never a row reference; VTableRowLink gives the opposite answers for
            // these checks.
            return false;
        }

        /// <summary>
        /// Method to differentiate between VTabeRow and VTableRowRef
        /// </summary>
        public VTableRowLink GetAsTableRowRef()
        {
            return null;
        }

        /// <summary>
        /// Method to differentiate between VTabeRow and VTableRowRef.
        /// </summary>
        public bool IsTableRow()
        {
            return true;
        }

        /// <summary>
        /// Method to differentiate between VTabeRow and VTableRowRef.
        /// </summary>
        public VTableRow GetAsTableRow()
        {
            return this;
        }

        /// <summary>
        /// Passes values to all child elements.
        /// </summary>
        /// <param name="iTagEnum">defines the type of iElement</param>
        /// <param name="iElement">an object that will be casted to its new type within ot the functions</param>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // Base-class tags, such as the short name, are handled first; only tags the base
            // rejects reach this switch.
            if (base.HandleTag(iTagEnum, iElement))
                return true;

            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_StructureRef:
                    {
                        VStructureLink structureLink = iElement as VStructureLink;
                        // A STRUCTURE-REF tag whose element is not a VStructureLink is reported as
                        // not handled instead of throwing.
                        if (structureLink == null) return false;
                        SetStructureRef(structureLink);
                    }
                    break;

                default:
                    // this element does not handle the following element
                    return false;
            }
            return true;
        }

        public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            if (base.HandleString(iTagEnum, iValue))
                return true;

            switch (iTagEnum)
            {
                // KEY is stored as given, including null or an empty string.
                case VOdxTagEnum.OT_Key:
                    SetKey(iValue);
                    break;
					
				default:
                    // this element does not handle the following element
                    return false;
            }
            return true;
        }

        #endregion

        #region implemenation of IReferencable
        public VOdxElement GetOdxElement()
        {
            return this;
        }
        
        /// <summary>
        /// Registration and its counterpart are handed to the shared referencable helper so that
        /// all referencable types keep their reference lists the same way.
        /// </summary>
        public void Register(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
        }
        
        public void DeRegister(VOdxlink iOdxlinkToRegister)
        {
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
        }
        #endregion

    }
    #endregion
}
