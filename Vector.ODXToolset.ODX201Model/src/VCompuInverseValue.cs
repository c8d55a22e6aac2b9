/*
 * Stores the single numeric V of an inverse value, copied on clone and set by the parser through
 * HandleDouble for OT_V. It takes no child elements, so HandleTag rejects every tag.
 */
using System;
using System.Resources;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VCompuInverseValue: VOdxElement
	{
		#region Data
		/// <summary>
		/// The field starts at 0.0 until SetV is called, and there is no flag to tell an unset
		/// value from a real zero.
		/// </summary>
		protected Double mV; // 1
		#endregion

		#region member functions
		// constructor
		public VCompuInverseValue(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());
		}

		public VCompuInverseValue(VCompuInverseValue iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			// V
			mV = iRhs.GetV();
		}

		public VCompuInverseValue Clone(VOdxElement iParent)
		{
		    return new VCompuInverseValue(this, iParent);
		}

		// v
		public Double GetV()
		{
			return mV;
		}

		public void SetV(Double iV)
		{
			mV = iV;
			OnChanged();
		}


		#endregion

		#region VOdxElement member functions

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitCompuInverseValue(this);
		}

		/// <summary>
		/// This element has no child elements, so every tag is reported as unhandled.
		/// </summary>
		public override Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			switch (iTagEnum)
			{
				default:
					return false;
			}
		}

		public override Boolean HandleDouble(VOdxTagEnum iTagEnum, double iValue)
		{
			switch (iTagEnum)
			{
				#region OT_V
				// Each OT_V value replaces the previous one; there is no accumulation.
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
