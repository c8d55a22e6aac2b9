/*
 * Holds one matching parameter: an expected string value, an optional diag-comm link and an
 * optional out-parameter link. HandleTag stores each link by its tag and HandleString stores the
 * expected value. Both return false for unknown tags, and HandleTag also returns false for a child
 * of the wrong type. Every setter calls OnChanged. Replacing either link first removes the old ODX
 * link from its resolved target's reference list, so targets do not keep entries for links this
 * element has dropped.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
	// Represents the Matching Parameter type
	[Serializable]
	public class VMatchingParameter : VOdxElement
	{
		protected VDiagCommLink mDiagCommSnref;
		protected VOutParamIfLink mOutParamIfSnref;
		protected string mExpectedValue;

		public VMatchingParameter(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement. GetRootElement());
		}

		/// <summary>
		/// Copy constructor. The string is assigned as the same reference, and each link that is
		/// present is cloned with the new element as parent. A link that is absent in the source
		/// stays null.
		/// </summary>
		public VMatchingParameter(VMatchingParameter iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			mExpectedValue = iRhs.GetExpectedValue();
			if (iRhs.HasDiagCommSnref()) 
			{
				VDiagCommLink link = iRhs.GetDiagCommSnref(). Clone(this);
				mDiagCommSnref = link;
			}
			if (iRhs.HasOutParamIfSnref()) 
			{
				VOutParamIfLink link = iRhs.GetOutParamIfSnref(). Clone(this);
				mOutParamIfSnref = link;
			}
		}
		public VMatchingParameter Clone(VOdxElement iParent)
		{
			return new VMatchingParameter(this, iParent);
		}

		//
		// DIAG-COMM-SNREF access.
		public VDiagCommLink GetDiagCommSnref()
		{
			return mDiagCommSnref;
		}

		public void SetDiagCommSnref(VDiagCommLink iDiagCommSnref)
		{
			// Detachment happens only when the old link holds an ODX link whose target is
			// resolved. Otherwise the old link is simply overwritten.
			if (mDiagCommSnref!= null && mDiagCommSnref. HasLink() && mDiagCommSnref.GetLink().IsOdxlink()) 
			{
				VOdxlink oldLink = mDiagCommSnref.GetLink().GetAsOdxlink();
				if (mDiagCommSnref.GetLink().GetAsOdxlink().HasReferencable()) 
				{
					IReferencable oldReferencable = mDiagCommSnref.GetLink().GetAsOdxlink().GetReferencable();
					oldReferencable.References().Remove(oldLink);
				}
			}
			mDiagCommSnref = iDiagCommSnref;
			OnChanged();
		}

		public bool HasDiagCommSnref()
		{
			return mDiagCommSnref != null;
		}

		//
		// EXPECTED-VALUE access.
		public string GetExpectedValue()
		{
			return mExpectedValue;
		}

		public void SetExpectedValue(string iExpectedValue)
		{
			mExpectedValue= iExpectedValue;
			OnChanged();
		}

		//
		// OUT-PARAM-IF-SNREF access.
		public VOutParamIfLink GetOutParamIfSnref()
		{
			return mOutParamIfSnref;
		}

		public void SetOutParamIfSnref(VOutParamIfLink iOutParamIfSnref)
		{
			if (mOutParamIfSnref!= null && mOutParamIfSnref. HasLink() && mOutParamIfSnref.GetLink().IsOdxlink())
			{
				VOdxlink oldLink = mOutParamIfSnref.GetLink().GetAsOdxlink();
				if (mOutParamIfSnref.GetLink().GetAsOdxlink().HasReferencable()) 
				{
					IReferencable oldReferencable = mOutParamIfSnref.GetLink().GetAsOdxlink().GetReferencable();
					oldReferencable.References().Remove(oldLink);
				}
			}
			mOutParamIfSnref = iOutParamIfSnref;
			OnChanged();
		}

		public bool HasOutParamIfSnref()
		{
			return mOutParamIfSnref != null;
		}
		// elements' accept methods.
		//
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitMatchingParameter(this);
		}

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			// Each tag is checked against its expected link type. A mismatched child is refused
			// with false instead of being stored.
			VDiagCommLink lDiagCommLink;
			VOutParamIfLink lOutparLink;
			switch (iTagEnum)
			{
				case VOdxTagEnum.OT_DiagCommSnref:
					lDiagCommLink = iElement as VDiagCommLink;
					if (lDiagCommLink == null)
						return false;
					SetDiagCommSnref(lDiagCommLink);
					break;
				case VOdxTagEnum.OT_OutParamIfSnref:
					lOutparLink = iElement as VOutParamIfLink;
					if (lOutparLink == null)
						return false;
					SetOutParamIfSnref(lOutparLink);
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// EXPECTED-VALUE is the only text this element accepts.
		/// </summary>
		public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
		{
			switch (iTagEnum)
			{
				case VOdxTagEnum.OT_ExpectedValue:
					SetExpectedValue(iValue);
					break;
				default:
					return false;
			}
			
			return true;
		}
	}
}
