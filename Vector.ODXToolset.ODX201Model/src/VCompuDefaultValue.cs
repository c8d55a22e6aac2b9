/*
 * Holds a default value for an internal-to-physical conversion as either a numeric V or a VVt
 * child, with setters that keep only one present. SetVt clears the V flag and, in edit mode, moves
 * id/ref registration from the old VVt to the new one. SetV drops any VVt. The parser fills it
 * through HandleTag for OT_Vt and HandleDouble for OT_V.
 */
using System;
using System.Resources;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VCompuDefaultValue : VOdxElement
	{
		#region Data
		protected VVt mVt; // 0...1
		/// <summary>
		/// HasVt checks mVt for null, so mHasVt is written here but never read.
		/// </summary>
		protected Boolean mHasVt;
		protected Boolean mHasV;
		protected double mV; // 0...1
		#endregion

		#region member functions
		// constructor
		public VCompuDefaultValue(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());

			// init has flags
			mHasVt = false;
			mHasV = false;
		}

		public VCompuDefaultValue(VCompuDefaultValue iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			// V
			mV = iRhs.GetV();
			mHasV = iRhs.HasV();
			mHasVt = iRhs.HasVt();
			if (iRhs.HasVt())
			{
				VVt newVt = iRhs.GetVt().Clone(this);
				mVt = newVt;
			}
		}

		public VCompuDefaultValue Clone(VOdxElement iParent)
		{
		    return new VCompuDefaultValue(this, iParent);
		}

		// vt
		public VVt GetVt()
		{
			return mVt;
		}

		/// <summary>
		/// The old VVt is unregistered before it is replaced and the new one registered after it is
		/// stored. A null argument clears both alternatives.
		/// </summary>
		public void SetVt(VVt iVt)
		{
			if (mVt != null && IsInEditMode)
				mVt.Accept(new IdRefMapRemover(GetRootElement()));

			ResetV();

			mVt = iVt;
			OnChanged();
			if (iVt != null && IsInEditMode)
				InvokeIdRefMapAdderAndLinkResolver(iVt);
		}

		public Boolean HasVt()
		{
			return (this.mVt != null);
		}

		// v
		public double GetV()
		{
			return mV;
		}

		public Boolean SetV(double iV)
		{
			// Any VVt is dropped first, so V and Vt do not coexist; the return value is always
			// true.
			if (HasVt() == true)
			{
				mVt = null;
				mHasVt = false;
			}

			mV = iV;
			OnChanged();
			mHasV = true;
			return true;
		}

		public Boolean HasV()
		{
			return mHasV;
		}

		/// <summary>
		/// The flag goes false but mV is kept, so GetV can still return the old number.
		/// </summary>
		public void ResetV()
		{
			mHasV = false;
			OnChanged();
		}
		#endregion

		#region VOdxElement member functions

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitCompuDefaultValue(this);
		}

		public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			switch (iTagEnum)
			{
				#region OT_Vt
				case VOdxTagEnum.OT_Vt:
				{
					VVt wVt = iElement as VVt;
					if (null == wVt)
						return false;

					SetVt(wVt);

					break;
				}
				#endregion OT_Vt

				default:
					return false;
			}

			return true;
		}

		public override Boolean HandleDouble(VOdxTagEnum iTagEnum, double iValue)
		{
			switch (iTagEnum)
			{
				#region OT_V
				case VOdxTagEnum.OT_V:
				{
					SetV(iValue);

					break;
				}
				#endregion OT_V

				default:
					return false;
			}

			return true;
		}
		#endregion
	}
}
