/*
 * Models one flash class element that ODX links can point at. It carries an optional OID and an
 * ID, and it keeps a collection of the links that currently reference it. Register and DeRegister
 * pass the bookkeeping for that collection to VReferencableImplemenation. SetId also tells that
 * helper the previous ID, so anything indexed by the old ID can be updated. Visitors reach the
 * element through Accept.
 */
using System;

namespace Vector.ODXToolset.ODX201Model{
	[Serializable]
	public class VFlashClass : VQualified
					, IReferencable
	{
		/// <summary>
		/// Starts empty for every instance, copies included. It is filled only through Register and
		/// DeRegister.
		/// </summary>
		protected VOdxlinkCollection mReferences;

		/// <summary>
		/// Kept apart from mOid, so "has an OID" can be switched off without touching the stored
		/// string.
		/// </summary>
		protected bool mHasOid;
		protected string mOid;

		protected string mId;


		public VFlashClass(VOdxElement iOdxElement
										, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());
            
			mReferences = new VOdxlinkCollection(this);

			mHasOid = false;
		}


		/// <summary>
		/// Copies the ID and the OID state from iRhs, but gives the copy a new, empty reference
		/// collection, so links registered on iRhs are not carried over.
		/// </summary>
		public VFlashClass(VFlashClass iRhs
										, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			mId = iRhs.GetId();

			mReferences = new VOdxlinkCollection(this);

			mHasOid = iRhs.HasOid();
			mOid = iRhs.GetOid();
		}

		#region Handling of Component class member variables
		public VFlashClass Clone(VOdxElement iParent) 
		{
            return new VFlashClass(this, iParent);
		}

		public VOdxlinkCollection References()
		{
			return mReferences;
		}

		public string GetOid()
		{
			return mOid;
		}


		/// <summary>
		/// Passing null turns HasOid off; any other string, empty included, turns it on.
		/// </summary>
		public void SetOid(string iOid)
		{
			mHasOid = (null != iOid);
			mOid = iOid;
			OnChanged();
		}


		public bool HasOid()
		{
			return mHasOid;
		}


		/// <summary>
		/// Only the flag is cleared, so GetOid still returns the last value that was set.
		/// </summary>
		public void ResetOid()
		{
			mHasOid = false;
			OnChanged();
		}


		#region Handling of mId
		public string GetId()
		{
			return mId;
		}


		public void SetId(string iId)
		{
			// The previous ID is kept so that IdHasChanged below can be told what the element used
			// to be known by.
			string lOldId = mId;

			mId = iId;
			OnChanged();

            VReferencableImplemenation.IdHasChanged(this, lOldId);
        }
		#endregion
		#endregion


		#region Implementation of superclass virtual methodes
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitFlashClass(this);
		}
		#endregion


		#region Implementation of pure virtual methods
		/// <summary>
		/// Every tag goes to the base class, and its answer is returned unchanged. This element
		/// handles no child tags of its own.
		/// </summary>
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			//first check for a handler of one of our super classes
			if (base.HandleTag(iTagEnum, iElement))
			{
				return true;
			}

			return false;
		}
		#endregion


		#region IReferencable Members

		public VOdxElement GetOdxElement()
		{
			return this;
		}

		#region IReferencable Members

		public void Register(VOdxlink iOdxlinkToRegister)
		{
            VReferencableImplemenation.Register(this, iOdxlinkToRegister);
		}

		public void DeRegister(VOdxlink iOdxlinkToRegister)
		{
            VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
		}

		#endregion // IReferencable Members

		#endregion // IReferencable Members
	} // class VFlashClass
} //namespace Vector.ODXToolset.ODX201Model
