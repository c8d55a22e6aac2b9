/*
 * Models a parameter that points at a table row through a VTableRowLink and selects which fragment
 * of that row it targets. The target defaults to endRowFragment, which ResetTarget restores.
 * Parsing reaches it through HandleTag for the row reference and through HandleUInt for the target
 * value.
 */
using System;
namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
	public class VTableEntry : VParam
	{
		public VTableEntry(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
		{
			this.SetOdxTag(iOdxTagEnum);
			this.SetRootElement(iOdxElement.GetRootElement());
			this.mTarget = VTableEntry.VRowFragment.endRowFragment;
		}

		public VTableEntry(VTableEntry iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			// The enum value is copied, and the row link is deep-cloned with the copy as its
			// owner.
			this.mTarget = iRhs.GetTarget();
			if (iRhs.HasTableRowRef())
			{
				VTableRowLink vtableRowLink = iRhs.GetTableRowRef().Clone(this);
				this.mTableRowRef = vtableRowLink;
			}
		}

		public VTableEntry Clone(VOdxElement iParent)
		{
			return new VTableEntry(this, iParent);
		}

		public override VParam CloneParam(VOdxElement iParent)
		{
			return this.Clone(iParent);
		}

		public VTableRowLink GetTableRowRef()
		{
			return this.mTableRowRef;
		}

		public void SetTableRowRef(VTableRowLink iTableRowRef)
		{
			// An old row link that is an ODX link bound to a target is first removed from that
			// target's References.
			if (this.mTableRowRef != null && this.mTableRowRef.HasLink() && this.mTableRowRef.GetLink().IsOdxlink())
			{
				VOdxlink asOdxlink = this.mTableRowRef.GetLink().GetAsOdxlink();
				if (this.mTableRowRef.GetLink().GetAsOdxlink().HasReferencable())
				{
					IReferencable referencable = this.mTableRowRef.GetLink().GetAsOdxlink().GetReferencable();
					referencable.References().Remove(asOdxlink);
				}
			}
			this.mTableRowRef = iTableRowRef;
			this.OnChanged();
		}

		public bool HasTableRowRef()
		{
			return this.mTableRowRef != null;
		}

		public VTableEntry.VRowFragment GetTarget()
		{
			return this.mTarget;
		}

		public void SetTarget(VTableEntry.VRowFragment iTarget)
		{
			this.mTarget = iTarget;
			this.OnChanged();
		}

		public void ResetTarget()
		{
			this.mTarget = VTableEntry.VRowFragment.endRowFragment;
			this.OnChanged();
		}

		public override void Accept(VParamVisitor visitor)
		{
			visitor.VisitTableEntry(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitTableEntry(this);
		}

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			if (base.HandleTag(iTagEnum, iElement))
			{
				return true;
			}
			if (iTagEnum != VOdxTagEnum.OT_TableRowRef)
			{
				return false;
			}
			VTableRowLink iVal = iElement as VTableRowLink;
			if (iVal == null)
			{
				return false;
			}
			this.SetTableRowRef(iVal);
			return true;
		}

		public override bool HandleUInt(VOdxTagEnum iTagEnum, uint iValue)
		{
			if (base.HandleUInt(iTagEnum, iValue))
			{
				return true;
			}
			if (iTagEnum != VOdxTagEnum.OT_Target)
			{
				return false;
			}
			// The number is cast straight to the enum in declaration order: 0 gives RF_Key, 1
			// gives RF_Struct, 2 gives RF_KeyAndStruct and 3 gives endRowFragment.
			this.SetTarget((VTableEntry.VRowFragment)iValue);
			return true;
		}

		protected VTableRowLink mTableRowRef;

		protected VTableEntry.VRowFragment mTarget;

		/// <summary>
		/// endRowFragment is the last member and serves as the unset value that the constructor and
		/// ResetTarget use.
		/// </summary>
		public enum VRowFragment
		{
			RF_Key,
			RF_Struct,
			RF_KeyAndStruct,
			endRowFragment
		}
	}
}
