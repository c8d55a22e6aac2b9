/*
 * Models a named ECU group that holds a collection of logical-link references and an optional OID
 * string. It is filled by parsing or copied under a new parent, and the copy duplicates the link
 * collection and the OID state.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VEcuGroup : VQualified
    {
        protected VLogicalLinkLinkCollection mLogicalLinkLinkCollection;

        /// <summary>
        /// The flag, not mOid, decides whether an OID is present. SetOid(null) clears the flag, and
        /// ResetOid clears it while leaving mOid as it was.
        /// </summary>
        protected Boolean mHasOid;
        protected String mOid;

        public VEcuGroup(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mLogicalLinkLinkCollection = new VLogicalLinkLinkCollection(this);
            mHasOid = false;
        }

        public VEcuGroup(VEcuGroup iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // The logical-link collection is copied with this group as its parent.
            mLogicalLinkLinkCollection = new VLogicalLinkLinkCollection(iRhs.LogicalLinkLinkCollection(), this);
            mHasOid = iRhs.HasOid();
            mOid = iRhs.GetOid();
        }

        public VEcuGroup Clone(VOdxElement iParent)
        {
            return new VEcuGroup(this, iParent);
        }

        public VLogicalLinkLinkCollection LogicalLinkLinkCollection()
        {
            return mLogicalLinkLinkCollection;
        }

        public String GetOid()
        {
            return mOid;
        }
        public void SetOid(String iOid)
        {
            mHasOid = (iOid != null);
	        mOid = iOid;
            OnChanged();
        }
        public Boolean HasOid()
	    { 
		    return mHasOid; 
	    }
	    public void ResetOid()
	    { 
		    mHasOid = false; 
            OnChanged();
	    }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuGroup(this);
        }

        public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // Tags the base class accepts are taken first. None are added here, so any other tag
            // returns false.
            if(base.HandleTag(iTagEnum, iElement) == true)
            {
                return true;
            }
            switch (iTagEnum)
            {
                default:
                    return false;
            };
        }
    }
}
