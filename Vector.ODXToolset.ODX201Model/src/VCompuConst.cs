/*
 * Holds a constant for a computation as either a numeric V or a VVt child, with setters that keep
 * only one of them present at a time. SetVt clears the V flag and, in edit mode, moves id/ref
 * registration from the old VVt to the new one. SetV drops any VVt. The parser fills the object
 * through HandleTag for OT_Vt and HandleDouble for OT_V. The class also answers the
 * CompuConst/CompuRationalCoeffs choice interface as the CompuConst alternative.
 */
using System;
using System.Resources;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VCompuConst : VOdxElement, ICompuConstCompuRationalCoeffsChoice
	{
		#region Data
		/// <summary>
		/// HasVt checks mVt for null, so mHasVt is written but never read within this class.
		/// </summary>
		protected VVt mVt; // 0...1
		protected Boolean mHasVt;
		protected Boolean mHasV;
		protected Double mV; // 0...1
		#endregion

		#region member functions
		// constructor
		public VCompuConst(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());

			// init has flags
			mHasVt = false;
			mHasV = false;
		}

		/// <summary>
		/// V value and flags are copied as they stand, and the VVt is cloned with this object as
		/// its parent.
		/// </summary>
		public VCompuConst(VCompuConst iRhs, VOdxElement iParent)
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

		public VCompuConst Clone(VOdxElement iParent)
		{
		    return new VCompuConst(this, iParent);
		}

        public ICompuConstCompuRationalCoeffsChoice CloneCompuConstCompuRationalCoeffsChoice(VOdxElement iParent)
        {
            return Clone(iParent);
        }

		// vt
		public VVt GetVt()
		{
			return mVt;
		}

		/// <summary>
		/// Passing null removes the VVt and also clears the V flag, which leaves neither
		/// alternative present.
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
		public Double GetV()
		{
			return mV;
		}

		public Boolean SetV(Double iV)
		{
			// Any existing VVt is dropped, so V and Vt stay mutually exclusive; the method always
			// returns true.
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
		/// Only the flag is cleared; mV keeps its last number, which GetV still returns.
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
			visitor.VisitCompuConst(this);
		}

		public Boolean IsCompuConst()
		{
			return true;
		}

		public VCompuConst GetAsCompuConst()
		{
			return this;
		}

		public Boolean IsCompuRationalCoeffs()
		{
			return false;
		}

		public VCompuRationalCoeffs GetAsCompuRationalCoeffs()
		{
			return null;
		}

		/// <summary>
		/// Returns true only when the tag was OT_Vt and the element was a VVt.
		/// </summary>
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
