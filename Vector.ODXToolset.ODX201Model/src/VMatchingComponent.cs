/*
 * Holds one matching component of the model: an expected string value, an optional out-parameter
 * link, and one optional reference that is either a multiple-ECU-job reference or a diag-comm
 * reference. During parsing, HandleTag and HandleString route child elements and text to the
 * setters by tag. They return false for any other tag, and HandleTag also returns false for a
 * child of the wrong type. Every setter calls OnChanged. The copy constructor clones each link
 * that is present onto the new element.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
	// Represents the Matching Component type
	[Serializable]
	public class VMatchingComponent : VOdxElement
	{
		protected VOutParamIfLink mOutParamIfSnref;
		protected string mExpectedValue;
		protected IMultipleEcuJobRefDiagCommRefChoice mpMultipleEcuJobRefDiagCommRefChoice;

		/// <summary>
		/// Creates an empty component under iOdxElement. The tag comes from the caller and the root
		/// element from the parent's root.
		/// </summary>
		public VMatchingComponent(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement. GetRootElement());
		}

		/// <summary>
		/// Copy constructor. The expected value is assigned as the same string reference, while
		/// each link that is present is cloned with this element as its new parent. Links that are
		/// absent stay null.
		/// </summary>
		public VMatchingComponent(VMatchingComponent iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			mExpectedValue = iRhs.GetExpectedValue();
			if (iRhs.HasOutParamIfSnref()) 
			{
				VOutParamIfLink link = iRhs. GetOutParamIfSnref(). Clone(this);
				mOutParamIfSnref = link;
			}
			if (iRhs.HasMultipleEcuJobRefDiagCommRefChoice()) 
			{
				IMultipleEcuJobRefDiagCommRefChoice cloned = iRhs.GetMultipleEcuJobRefDiagCommRefChoice().CloneMultipleEcuJobRefDiagCommRefChoice(this);
				mpMultipleEcuJobRefDiagCommRefChoice = cloned;
			}
		}
		public VMatchingComponent Clone(VOdxElement iParent)
		{
			return new VMatchingComponent(this, iParent);
		}

		//
		// OUT-PARAM-IF-SNREF access.
		public VOutParamIfLink GetOutParamIfSnref()
		{
			return mOutParamIfSnref;
		}

		public void SetOutParamIfSnref(VOutParamIfLink iOutParamIfSnref)
		{
			// Before replacing the link, an old link that wraps an ODX link with a resolved target
			// is detached from that target. Its entry is removed from the target's References, so
			// the target no longer lists a link this element has dropped.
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
		public IMultipleEcuJobRefDiagCommRefChoice GetMultipleEcuJobRefDiagCommRefChoice()
		{
			return mpMultipleEcuJobRefDiagCommRefChoice;
		}
		public void SetMultipleEcuJobRefDiagCommRefChoice(IMultipleEcuJobRefDiagCommRefChoice iMultipleEcuJobRefDiagCommRefChoice)
		{
			mpMultipleEcuJobRefDiagCommRefChoice= iMultipleEcuJobRefDiagCommRefChoice;
			OnChanged();
		}
		public bool HasMultipleEcuJobRefDiagCommRefChoice()
		{
			return mpMultipleEcuJobRefDiagCommRefChoice != null;
		}
		// elements' accept methods.
		//
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitMatchingComponent(this);
		}

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
            IMultipleEcuJobRefDiagCommRefChoice lMulComRef;
            VOutParamIfLink lOutparLink;
			switch (iTagEnum)
			{
				case VOdxTagEnum.OT_OutParamIfSnref:
					// A child of the wrong type under this tag is refused and nothing is stored.
					lOutparLink = iElement as VOutParamIfLink;
					if (lOutparLink == null)
						return false;
					SetOutParamIfSnref(lOutparLink);
                    break;
                // Both tags write to the same field, so the reference handled last replaces any
                // earlier one.
                case VOdxTagEnum.OT_DiagCommRef:
				case VOdxTagEnum.OT_MultipleEcuJobRef:
                    lMulComRef = iElement as IMultipleEcuJobRefDiagCommRefChoice;
					if (lMulComRef == null)
						return false;
					SetMultipleEcuJobRefDiagCommRefChoice(lMulComRef);
                    break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Only EXPECTED-VALUE text is accepted here; any other tag returns false.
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
