/*
 * Represents the physical-to-internal direction of a computation method, holding at most one
 * program code child. In edit mode, SetProgCode unregisters the old child from the root's id/ref
 * map and registers the new one around the assignment and OnChanged. Cloning deep-copies the
 * child, and the parser supplies it through HandleTag for OT_ProgCode.
 */
using System;
using System.Resources;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VCompuPhysToInternal: VOdxElement
	{
		#region Data
		protected VProgCode mProgCode; // 0...1
		#endregion

		#region member functions
		// constructor
		public VCompuPhysToInternal(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());
		}

		public VCompuPhysToInternal(VCompuPhysToInternal iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			// mProgCode
			if (iRhs.HasProgCode())
			{
				// The program code is cloned with this object as its parent rather than shared
				// with iRhs.
				VProgCode newProgCode = iRhs.GetProgCode().Clone(this);
				mProgCode = newProgCode;
			}
		}

		public VCompuPhysToInternal Clone(VOdxElement iParent)
		{
		    return new VCompuPhysToInternal(this, iParent);
		}

		// progCode
		public VProgCode GetProgCode()
		{
			return mProgCode;
		}

		public void SetProgCode(VProgCode iProgCode)
		{
			// Removal from the id map comes before the assignment so that the outgoing subtree can
			// still be visited.
			if (mProgCode != null && IsInEditMode)
				mProgCode.Accept(new IdRefMapRemover(GetRootElement()));

			mProgCode = iProgCode;
			OnChanged();
			// Passing null clears the child and skips registration.
			if (iProgCode != null && IsInEditMode)
				InvokeIdRefMapAdderAndLinkResolver(iProgCode);
		}

		public Boolean HasProgCode()
		{
			return (mProgCode != null);
		}
		#endregion

		#region VOdxElement member functions

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitCompuPhysToInternal(this);
		}

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			switch (iTagEnum)
			{
				#region OT_ProgCode
				case VOdxTagEnum.OT_ProgCode:
				{
					// Any element that is not a VProgCode makes the handler return false and
					// leaves the current child in place.
					VProgCode wVProgCode = iElement as VProgCode;
					if(null == wVProgCode)
						return false;

					SetProgCode(wVProgCode);

					break;
				}
				#endregion OT_ProgCode

				default:
					return false;
			}

			return true;
		}
		#endregion
	}
}
