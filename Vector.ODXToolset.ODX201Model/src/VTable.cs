/*
 * Represents a table element that other elements can point at. It implements IReferencable by
 * keeping a collection of incoming ODX links and handing Register, DeRegister and id changes to
 * VReferencableImplemenation. It holds admin data, a key DOP reference, a row collection and four
 * optional strings (key label, struct label, oid, semantic), each paired with a has-flag. Parsing
 * reaches it through HandleTag for child elements and HandleString for label text, and both try
 * the base class first.
 */
using System;
using System.Collections.Generic;
namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
	public class VTable : VQualified, IReferencable
	{
		public VTable(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
		{
			this.SetOdxTag(iOdxTagEnum);
			this.SetRootElement(iOdxElement.GetRootElement());
			// Both collections get this table as their owner. The has-flags start false, so every
			// optional string reads as absent until it is set.
			this.mReferences = new VOdxlinkCollection(this);
			this.mRowWrapperCollection = new VRowWrapperCollection(this);
			this.mHasKeyLabel = false;
			this.mHasOid = false;
			this.mHasSemantic = false;
			this.mHasStructLabel = false;
		}

		public VTable(VTable iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			this.mKeyLabel = iRhs.GetKeyLabel();
			this.mHasKeyLabel = iRhs.HasKeyLabel();
			this.mStructLabel = iRhs.GetStructLabel();
			this.mHasStructLabel = iRhs.HasStructLabel();
			// Rows are copied through the collection's copy constructor with this table as owner.
			// References starts empty because links registered on the source do not point at the
			// copy.
			this.mRowWrapperCollection = new VRowWrapperCollection(iRhs.RowWrapperCollection(), this);
			this.mId = iRhs.GetId();
			this.mReferences = new VOdxlinkCollection(this);
			this.mHasOid = iRhs.HasOid();
			this.mOid = iRhs.GetOid();
			this.mHasSemantic = iRhs.HasSemantic();
			this.mSemantic = iRhs.GetSemantic();
			if (iRhs.HasAdminData())
			{
				VAdminData vadminData = iRhs.GetAdminData().Clone(this);
				this.mAdminData = vadminData;
			}
			if (iRhs.HasKeyDopRef())
			{
				VDataObjectPropLink vdataObjectPropLink = iRhs.GetKeyDopRef().Clone(this);
				this.mKeyDopRef = vdataObjectPropLink;
			}
		}

		public VTable Clone(VOdxElement iParent)
		{
			return new VTable(this, iParent);
		}

		public VAdminData GetAdminData()
		{
			return this.mAdminData;
		}

		public void SetAdminData(VAdminData iAdminData)
		{
			// In edit mode the old admin data's ids are first dropped from the root's id-ref map.
			// After the swap, the new subtree is added to that map and its links are resolved.
			// Outside edit mode only the field changes and OnChanged fires.
			if (this.mAdminData != null && base.IsInEditMode)
			{
				this.mAdminData.Accept(new IdRefMapRemover(this.GetRootElement()));
			}
			this.mAdminData = iAdminData;
			this.OnChanged();
			if (iAdminData != null && base.IsInEditMode)
			{
				base.InvokeIdRefMapAdderAndLinkResolver(iAdminData);
			}
		}

		public bool HasAdminData()
		{
			return this.mAdminData != null;
		}

		public VDataObjectPropLink GetKeyDopRef()
		{
			return this.mKeyDopRef;
		}

		public void SetKeyDopRef(VDataObjectPropLink iKeyDopRef)
		{
			// Before the key link is replaced, an old one that is an ODX link bound to a target is
			// removed from that target's References.
			if (this.mKeyDopRef != null && this.mKeyDopRef.HasLink() && this.mKeyDopRef.GetLink().IsOdxlink())
			{
				VOdxlink asOdxlink = this.mKeyDopRef.GetLink().GetAsOdxlink();
				if (this.mKeyDopRef.GetLink().GetAsOdxlink().HasReferencable())
				{
					IReferencable referencable = this.mKeyDopRef.GetLink().GetAsOdxlink().GetReferencable();
					referencable.References().Remove(asOdxlink);
				}
			}
			this.mKeyDopRef = iKeyDopRef;
			this.OnChanged();
		}

		public bool HasKeyDopRef()
		{
			return this.mKeyDopRef != null;
		}

		public VOdxlinkCollection References()
		{
			return this.mReferences;
		}

		public VRowWrapperCollection RowWrapperCollection()
		{
			return this.mRowWrapperCollection;
		}

		public string GetOid()
		{
			return this.mOid;
		}

		public void SetOid(string iOid)
		{
			// Passing null clears the flag as well as the value, so HasOid turns false.
			this.mHasOid = (iOid != null);
			this.mOid = iOid;
			this.OnChanged();
		}

		public bool HasOid()
		{
			return this.mHasOid;
		}

		public void ResetOid()
		{
			// Only the flag is cleared, so GetOid still returns the last value; callers should
			// test HasOid first.
			this.mHasOid = false;
			this.OnChanged();
		}

		public string GetSemantic()
		{
			return this.mSemantic;
		}

		public void SetSemantic(string iSemantic)
		{
			this.mHasSemantic = (iSemantic != null);
			this.mSemantic = iSemantic;
			this.OnChanged();
		}

		public bool HasSemantic()
		{
			return this.mHasSemantic;
		}

		public void ResetSemantic()
		{
			this.mHasSemantic = false;
			this.OnChanged();
		}

		public string GetStructLabel()
		{
			return this.mStructLabel;
		}

		public void SetStructLabel(string iStructLabel)
		{
			this.mHasStructLabel = (iStructLabel != null);
			this.mStructLabel = iStructLabel;
			this.OnChanged();
		}

		public bool HasStructLabel()
		{
			return this.mHasStructLabel;
		}

		public void ResetStructLabel()
		{
			this.mHasStructLabel = false;
			this.OnChanged();
		}

		public string GetKeyLabel()
		{
			return this.mKeyLabel;
		}

		public void SetKeyLabel(string iKeyLabel)
		{
			this.mHasKeyLabel = (iKeyLabel != null);
			this.mKeyLabel = iKeyLabel;
			this.OnChanged();
		}

		public bool HasKeyLabel()
		{
			return this.mHasKeyLabel;
		}

		public void ResetKeyLabel()
		{
			this.mHasKeyLabel = false;
			this.OnChanged();
		}

		public string GetId()
		{
			return this.mId;
		}

		public void SetId(string iId)
		{
			string oldvalue = this.mId;
			this.mId = iId;
			this.OnChanged();
			// This runs after the new id is stored and OnChanged has fired, and it receives the
			// previous id so the shared helper has both the old id and, through this object, the
			// new one.
			VReferencableImplemenation.IdHasChanged(this, oldvalue);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitTable(this);
		}

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			if (base.HandleTag(iTagEnum, iElement))
			{
				return true;
			}
			VOdxTagEnum odxTagEnum = iTagEnum;
			if (odxTagEnum != VOdxTagEnum.OT_AdminData)
			{
				if (odxTagEnum != VOdxTagEnum.OT_KeyDopRef)
				{
					// Row and row-ref tags both land in the row collection when the element
					// implements IRowWrapper; any other element type returns false.
					if (odxTagEnum == VOdxTagEnum.OT_TableRow || odxTagEnum == VOdxTagEnum.OT_TableRowRef)
					{
						IRowWrapper rowWrapper = iElement as IRowWrapper;
						if (rowWrapper == null)
						{
							return false;
						}
						this.mRowWrapperCollection.Add(rowWrapper);
					}
					else
					{
						return false;
					}
				}
				else
				{
					// This goes through SetKeyDopRef, so a previously parsed key link is
					// unregistered from its target before it is replaced.
					VDataObjectPropLink iKeyDopRef = iElement as VDataObjectPropLink;
					if (iKeyDopRef == null)
					{
						return false;
					}
					this.SetKeyDopRef(iKeyDopRef);
				}
			}
			else
			{
				VAdminData iAdminData = iElement as VAdminData;
				if (iAdminData == null)
				{
					return false;
				}
				this.SetAdminData(iAdminData);
			}
			return true;
		}

		public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
		{
			if (base.HandleString(iTagEnum, iValue))
			{
				return true;
			}
			VOdxTagEnum odxTagEnum = iTagEnum;
			// Only struct and key labels are read as text here. Other tags return false unless the
			// base class took them.
			if (odxTagEnum != VOdxTagEnum.OT_StructLabel)
			{
				if (odxTagEnum != VOdxTagEnum.OT_KeyLabel)
				{
					return false;
				}
				this.SetKeyLabel(iValue);
			}
			else
			{
				this.SetStructLabel(iValue);
			}
			return true;
		}

		public VOdxElement GetOdxElement()
		{
			return this;
		}

		public void Register(VOdxlink iOdxlinkToRegister)
		{
			VReferencableImplemenation.Register(this, iOdxlinkToRegister);
		}

		public void DeRegister(VOdxlink iOdxlinkToRegister)
		{
			VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
		}

		protected VAdminData mAdminData;

		protected VDataObjectPropLink mKeyDopRef;

		protected VOdxlinkCollection mReferences;

		protected VRowWrapperCollection mRowWrapperCollection;

		protected bool mHasKeyLabel;

		protected bool mHasOid;

		protected bool mHasSemantic;

		protected bool mHasStructLabel;

		protected string mOid;

		protected string mSemantic;

		protected string mStructLabel;

		protected string mKeyLabel;

		protected string mId;
	}
}
