using System;

namespace Vector.ODXToolset.ODX201Model
{
	/// <summary>
	/// Physical memory element that other elements can reference by ID; it owns its segment
	/// collection and tracks the links pointing at it.
	/// </summary>
	[Serializable()]
	public class VPhysMem : VQualified, IReferencable
	{
		public VPhysMem(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);  // Attention: Must be set first!
			SetRootElement(iOdxElement.GetRootElement());  // also MANDATORY!
			mReferences = new VOdxlinkCollection(this);
			mPhysSegmentCollection = new VPhysSegmentCollection(this);
			mHasOid = false;
		}

		/// <summary>
		/// Copy constructor: the segments are deep-cloned under the new instance, but the reference
		/// list starts empty because links register themselves again against the copy.
		/// </summary>
		public VPhysMem(VPhysMem iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			mPhysSegmentCollection = new VPhysSegmentCollection(iRhs.PhysSegmentCollection(), this);
			mId = iRhs.GetId();
			mReferences = new VOdxlinkCollection(this);
			mHasOid = iRhs.HasOid();
			mOid = iRhs.GetOid();
		}

		public VPhysMem Clone(VOdxElement iParent)
		{
			return new VPhysMem(this, iParent);
		}

		public VOdxlinkCollection References()
		{
			return mReferences;
		}

		public VPhysSegmentCollection PhysSegmentCollection()
		{
			return mPhysSegmentCollection;
		}

		public string GetOid() { return mOid; }
		public void SetOid(string iOid)
		{
			// Passing null clears the presence flag, so HasOid stays consistent with the stored
			// value.
			mHasOid = (iOid != null);
			mOid = iOid;
			OnChanged();
		}
		/// <summary>
		/// Indicates whether the associated instance has an optional OID or not.
		/// (Corresponds to OID != NULL in C++ due to C#'s lack of possible no-value)
		/// </summary>
		public bool HasOid() { return mHasOid; }
		/// <summary>
		/// Resets whether the associated model has an optional OID or not.
		/// (Corresponds to "OID=NULL" in C++ due to C#'s lack of possible no-value)
		/// </summary>
		public void ResetOid()
		{
			// Only the flag is cleared; GetOid keeps returning the old string, so callers must
			// check HasOid first.
			mHasOid = false;
			OnChanged();
		}
		public string GetId() { return mId; }
		public void SetId(string iId)
		{
			// The old ID is captured before the change so the reference registry can move its
			// entry from the old key to the new one.
			string oldId = mId;
			mId = iId;
			OnChanged();
			// This runs after OnChanged, so change listeners still see the registry under the old
			// ID.
			VReferencableImplemenation.IdHasChanged(this, oldId);
		}

		// ---start of VOdxElement specifics 
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitPhysMem(this);
		}
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			if (base.HandleTag(iTagEnum, iElement) == true)
				return true;
			return false;
		}
		public VOdxElement GetOdxElement() { return this; }
		// ---end of VOdxElement specifics 

		// ---start of VReferencable specifics 
		public void Register(VOdxlink iOdxlinkToRegister)
		{
			VReferencableImplemenation.Register(this, iOdxlinkToRegister);
		}
		public void DeRegister(VOdxlink iOdxlinkToRegister)
		{
			VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
		}
		// ---end of VReferencable specifics 

		protected VOdxlinkCollection mReferences;
		protected VPhysSegmentCollection mPhysSegmentCollection;
		protected bool mHasOid;
		protected string mOid;
		protected string mId;
	} //class VPhysMem

}
